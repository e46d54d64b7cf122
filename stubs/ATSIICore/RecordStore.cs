// Stand-in for the maker's databases: one XML file per record in a folder of the data folder, seeded from the program's Data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ATSIICore.Util
{
	/// <summary>
	/// The records of one kind (e.g. "Presses") as &lt;DataFolder&gt;/&lt;kind&gt;/&lt;name&gt;.xml. When that folder
	/// does not exist yet, the seed records shipped in &lt;program folder&gt;/Data/&lt;kind&gt; are copied in.
	/// </summary>
	internal class RecordStore
	{
		private const string Extension = ".xml";

		public RecordStore(string kind)
		{
			Folder = Path.Combine(FileLocationHelper.DataFolder, kind);
			if (!Directory.Exists(Folder))
			{
				Directory.CreateDirectory(Folder);
				string seed = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), kind);
				if (Directory.Exists(seed))
				{
					foreach (string file in Directory.GetFiles(seed, "*" + Extension))
					{
						File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
					}
				}
			}
		}

		public string Folder { get; private set; }

		public List<string> ListNames()
		{
			return Directory.GetFiles(Folder, "*" + Extension).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
		}

		public bool Exists(string name)
		{
			return File.Exists(PathOf(name));
		}

		public string PathOf(string name)
		{
			return Path.Combine(Folder, name + Extension);
		}

		/// <summary>
		/// The record, or default(T) when there is none of that name.
		/// </summary>
		public T Load<T>(string name)
		{
			if (!Exists(name))
			{
				return default(T);
			}
			using (var stream = File.OpenRead(PathOf(name)))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
			}
		}

		public void Save<T>(string name, T record)
		{
			using (var stream = File.Create(PathOf(name)))
			{
				new XmlSerializer(typeof(T)).Serialize(stream, record);
			}
		}

		public void Delete(string name)
		{
			File.Delete(PathOf(name));
		}
	}
}
