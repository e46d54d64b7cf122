/*
 * Supplies one shared resource bundle whose string location is the fixed
 * Editors.IntelliTraxEditorsStrings name returned to the base class.
 */
using XRite.Localization;

namespace IntelliTraxEditors.Resources
{
	public class ResourceBundleIntelliTraxEditors : ResourceBundle
	{
		private static ResourceBundleIntelliTraxEditors m_resourceBundle = null;
		private const string RESX_LOCATION = @"Editors.IntelliTraxEditorsStrings";

		private ResourceBundleIntelliTraxEditors()
		{
		}

		/// <summary>
		/// Creates the instance on the first call and returns that same object afterwards; the
		/// private constructor stops other code from making more.
		/// </summary>
		internal static ResourceBundle GetResourceBundleIntelliTraxEditors()
		{
			if(null == m_resourceBundle)
			{
				m_resourceBundle = new ResourceBundleIntelliTraxEditors();
			}

			return m_resourceBundle;
		}

		protected override string GetResXStringLocation()
		{
			return (RESX_LOCATION);
		}
	}
}
