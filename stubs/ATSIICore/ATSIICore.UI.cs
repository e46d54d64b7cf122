// Stand-in for the maker's ATSIICore.UI: the item name checker handed to the target editor.
using TarTolEditor;

namespace ATSIICore.UI
{
	public class GoodItemNameInformationShower
	{
		private readonly LibraryModelTarTol _model;
		private readonly TarTolShower _shower;

		public GoodItemNameInformationShower(LibraryModelTarTol model, TarTolShower shower)
		{
			_model = model;
			_shower = shower;
		}
	}
}
