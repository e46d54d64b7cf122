// Stand-in for the maker's XRite.Localization: localized strings read from a named string table embedded in the program.
using System.Resources;

namespace XRite.Localization
{
	/// <summary>
	/// Reads strings from the .resources named by GetResXStringLocation in the assembly of the
	/// derived bundle. A key with no entry comes back as itself.
	/// </summary>
	public abstract class ResourceBundle
	{
		private ResourceManager _resources;

		protected abstract string GetResXStringLocation();

		public string GetString(string key)
		{
			if (_resources == null)
			{
				_resources = new ResourceManager(GetResXStringLocation(), GetType().Assembly);
			}
			return _resources.GetString(key) ?? key;
		}
	}
}
