// Stand-in for the maker's TarTolEditor.UI: the target editor's panel (a colour library chooser over the list of its targets) and the editor factories it is handed.
using System.Windows.Forms;
using LibraryUI;

namespace TarTolEditor.UI
{
	public class PnlTarTolLibrary : PnlLibrary
	{
		public PnlTarTolLibrary()
		{
			Libraries = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
			Controls.Add(Libraries);
		}

		public ComboBox Libraries { get; private set; }
	}

	public class TarTolTargetInkEditorFactory
	{
	}

	public class TarTolPaperEditorFactory
	{
	}

	public class PromptForSingleUnknownCalStandard
	{
		private readonly TarTolShower _shower;

		public PromptForSingleUnknownCalStandard(TarTolShower shower)
		{
			_shower = shower;
		}
	}
}
