// Stand-in for the maker's XRite.Utility stream and XML factories: open files and streams, load XML documents.
using System.IO;
using System.Xml;

namespace XRite.Utility
{
	public class StreamFactory
	{
		public Stream OpenRead(string path)
		{
			return File.OpenRead(path);
		}

		public Stream CreateMemoryStream()
		{
			return new MemoryStream();
		}
	}

	public class XmlFactory
	{
		public XmlDocument Load(Stream stream)
		{
			var document = new XmlDocument();
			document.Load(stream);
			return document;
		}
	}
}
