// Stand-in for the maker's XRite.Utility.IniFile: plain INI files ([section] key=value) in the settings folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ATSIICore.Util;

namespace XRite.Utility.IniFile
{
	public class INIFileFactory
	{
		private readonly FileLocationHelper _fileLocationHelper;

		public INIFileFactory(FileLocationHelper fileLocationHelper)
		{
			_fileLocationHelper = fileLocationHelper;
		}

		/// <summary>
		/// The INI file of that name (e.g. "ATS2.ini") in the settings folder; it need not exist yet.
		/// </summary>
		public INIFile Create(string fileName)
		{
			return new INIFile(Path.Combine(FileLocationHelper.SettingsFolder, fileName));
		}
	}

	/// <summary>
	/// Every read goes to the file, so changes by others show at once; a missing file or key gives the default.
	/// Every write rewrites the file with the key added or replaced.
	/// </summary>
	public class INIFile
	{
		public INIFile(string path)
		{
			Path = path;
		}

		public string Path { get; private set; }

		public string GetString(string section, string key, string defaultValue)
		{
			string[] lines = ReadLines();
			int index = FindKey(lines, section, key);
			return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
		}

		public bool GetBool(string section, string key, bool defaultValue)
		{
			bool value;
			return bool.TryParse(GetString(section, key, null), out value) ? value : defaultValue;
		}

		public T GetEnum<T>(string section, string key, T defaultValue) where T : struct
		{
			T value;
			return System.Enum.TryParse(GetString(section, key, null), true, out value) ? value : defaultValue;
		}

		public void SetString(string section, string key, string value)
		{
			List<string> lines = ReadLines().ToList();
			int index = FindKey(lines.ToArray(), section, key);
			if (index >= 0)
			{
				lines[index] = key + "=" + value;
			}
			else
			{
				int header = lines.FindIndex(l => l.Trim() == "[" + section + "]");
				if (header < 0)
				{
					lines.Add("[" + section + "]");
					header = lines.Count - 1;
				}
				lines.Insert(header + 1, key + "=" + value);
			}
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
			File.WriteAllLines(Path, lines);
		}

		public void SetValue(string section, string key, object value)
		{
			SetString(section, key, value.ToString());
		}

		private string[] ReadLines()
		{
			return File.Exists(Path) ? File.ReadAllLines(Path) : new string[0];
		}

		private static int FindKey(string[] lines, string section, string key)
		{
			bool inSection = false;
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("["))
				{
					inSection = string.Equals(line, "[" + section + "]", System.StringComparison.OrdinalIgnoreCase);
				}
				else if (inSection && line.Contains("=") && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, System.StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}
	}
}
