// Stand-in for the maker's TarTolEditor.Data.ImportPreprocessor: the scan processors that bring old .tt target fields up to date.
using System.Xml;
using ATSIICore.Data.ImportPreprocessor;

// Old .tt files name members as older builds of the legacy types did. The mapping applied to the SOAP body:
//   ColorData:   m_darrD65Refls -> arrRefls (the reflectances); _colorimetricMeasurementCondition and
//                _densitometricMeasurementCondition -> removed (ColorData no longer carries measurement conditions);
//   TargetColor: m_standard -> removed (the target colour no longer names a standard).
// Fields not found by the FieldSearcher are left as they are.
namespace TarTolEditor.Data.ImportPreprocessor
{
	public class ColorDataScanProcessor : IScanProcessor
	{
		private readonly TargetImportBodyProcessor _bodyProcessor;
		private readonly FieldSearcher _fieldSearcher;

		public ColorDataScanProcessor(TargetImportBodyProcessor bodyProcessor, FieldSearcher fieldSearcher)
		{
			_bodyProcessor = bodyProcessor;
			_fieldSearcher = fieldSearcher;
		}

		public void Scan(XmlElement serializedObject)
		{
			if (serializedObject.LocalName != "ColorData")
			{
				return;
			}
			foreach (XmlElement field in _fieldSearcher.Find(serializedObject))
			{
				if (field.LocalName == "m_darrD65Refls")
				{
					_bodyProcessor.RenameField(field, "arrRefls");
				}
				else
				{
					_bodyProcessor.RemoveField(field);
				}
			}
		}
	}

	public class TargetColorScanProcessor : IScanProcessor
	{
		private readonly TargetImportBodyProcessor _bodyProcessor;
		private readonly FieldSearcher _fieldSearcher;

		public TargetColorScanProcessor(TargetImportBodyProcessor bodyProcessor, FieldSearcher fieldSearcher)
		{
			_bodyProcessor = bodyProcessor;
			_fieldSearcher = fieldSearcher;
		}

		public void Scan(XmlElement serializedObject)
		{
			if (serializedObject.LocalName != "TargetColor")
			{
				return;
			}
			foreach (XmlElement field in _fieldSearcher.Find(serializedObject))
			{
				_bodyProcessor.RemoveField(field);
			}
		}
	}
}
