// Stand-in for the maker's ATSIICore.Data: reads and writes target files (current XML format; old SOAP .tt files through the legacy reader).
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using ATSIICore.LegacyImport;

namespace ATSIICore.Data
{
	/// <summary>
	/// TTarget is ATSIICore.Targets.Target (one target) or Target[] (a library); TLegacy is the matching ATSIICore.LegacyImport type.
	/// </summary>
	public class TargetSerializer<TTarget, TLegacy>
	{
		private readonly ATSIICore.LegacyImport.TargetSerializer<TLegacy, object> _legacySerializer;

		public TargetSerializer(ATSIICore.LegacyImport.TargetSerializer<TLegacy, object> legacySerializer)
		{
			_legacySerializer = legacySerializer;
		}

		public TTarget Deserialize(string path)
		{
			if (IsSoap(path))
			{
				object legacy = _legacySerializer.Deserialize(path);
				var converter = new LegacyTypesConverter();
				var legacyTargets = legacy as ATSIICore.LegacyImport.Target[];
				return legacyTargets == null
					? (TTarget)(object)converter.ConvertLegacyTarget((ATSIICore.LegacyImport.Target)legacy)
					: (TTarget)(object)legacyTargets.Select(converter.ConvertLegacyTarget).ToArray();
			}
			using (var stream = File.OpenRead(path))
			{
				return (TTarget)new XmlSerializer(typeof(TTarget)).Deserialize(stream);
			}
		}

		public void Serialize(string path, TTarget target)
		{
			using (var stream = File.Create(path))
			{
				new XmlSerializer(typeof(TTarget)).Serialize(stream, target);
			}
		}

		private static bool IsSoap(string path)
		{
			using (var reader = XmlReader.Create(path))
			{
				reader.MoveToContent();
				return reader.LocalName == "Envelope";
			}
		}
	}
}
