// Stand-in for the maker's ATSIICore.Data.ImportPreprocessor: rewrites the SOAP body of an old target file to the current legacy member names.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using XRite.Utility;

namespace ATSIICore.Data.ImportPreprocessor
{
	public interface ITargetImportPreProcessor
	{
		/// <summary>The file's SOAP XML with its body rewritten, positioned at its start.</summary>
		Stream Process(string path);
	}

	/// <summary>
	/// Looks at one serialized object (an element of the SOAP body) and has its out-of-date fields rewritten.
	/// </summary>
	public interface IScanProcessor
	{
		void Scan(XmlElement serializedObject);
	}

	public class TargetImportPreProcessor : ITargetImportPreProcessor
	{
		private readonly XmlFactory _xmlFactory;
		private readonly StreamFactory _streamFactory;
		private readonly IScanProcessor[] _scanProcessors;
		private readonly TargetImportBodyProcessor _bodyProcessor;

		public TargetImportPreProcessor(XmlFactory xmlFactory, StreamFactory streamFactory, IScanProcessor[] scanProcessors, TargetImportBodyProcessor bodyProcessor)
		{
			_xmlFactory = xmlFactory;
			_streamFactory = streamFactory;
			_scanProcessors = scanProcessors;
			_bodyProcessor = bodyProcessor;
		}

		public Stream Process(string path)
		{
			XmlDocument document;
			using (Stream file = _streamFactory.OpenRead(path))
			{
				document = _xmlFactory.Load(file);
			}
			foreach (XmlElement serializedObject in _bodyProcessor.GetObjects(document))
			{
				foreach (IScanProcessor scanProcessor in _scanProcessors)
				{
					scanProcessor.Scan(serializedObject);
				}
			}
			Stream result = _streamFactory.CreateMemoryStream();
			document.Save(result);
			result.Position = 0;
			return result;
		}
	}

	/// <summary>
	/// Edits the SOAP body: lists its serialized objects, renames or removes their field elements.
	/// </summary>
	public class TargetImportBodyProcessor
	{
		public List<XmlElement> GetObjects(XmlDocument document)
		{
			XmlElement body = document.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
			return body.ChildNodes.OfType<XmlElement>().ToList();
		}

		public void RenameField(XmlElement field, string newName)
		{
			XmlElement renamed = field.OwnerDocument.CreateElement(newName);
			foreach (XmlAttribute attribute in field.Attributes.Cast<XmlAttribute>().ToList())
			{
				renamed.Attributes.Append(attribute);
			}
			while (field.HasChildNodes)
			{
				renamed.AppendChild(field.FirstChild);
			}
			field.ParentNode.ReplaceChild(renamed, field);
		}

		public void RemoveField(XmlElement field)
		{
			field.ParentNode.RemoveChild(field);
		}
	}

	/// <summary>
	/// Finds the field elements of a serialized object that have one of the given names.
	/// </summary>
	public class FieldSearcher
	{
		private readonly string[] _fieldNames;

		public FieldSearcher(string[] fieldNames)
		{
			_fieldNames = fieldNames;
		}

		public List<XmlElement> Find(XmlElement serializedObject)
		{
			return serializedObject.ChildNodes.OfType<XmlElement>().Where(e => _fieldNames.Contains(e.LocalName)).ToList();
		}
	}
}
