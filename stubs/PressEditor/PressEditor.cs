// Stand-in for the maker's PressEditor: the press editor (a library list of presses) and its ink wells calculator.
using System;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Editors;
using ATSIICore.Library;
using LibraryUI;
using PressInterface;
using PressLibrary;
using PressLibrary.UI;
using Util.Units;
using XRite.Help.UI;
using XRite.Utility.IniFile;

namespace PressEditor
{
	public class InkWellsCalculator
	{
		private readonly TestableApplicationOptions _options;

		public InkWellsCalculator(TestableApplicationOptions options)
		{
			_options = options;
		}
	}

	/// <summary>
	/// Presses are created as four-unit presses printing one side. Edit keeps the units within the
	/// limits and a sheet-fed press a PressPerfected (tumbler first after half the units), any other a plain Press.
	/// </summary>
	public class PressLibraryController : LibraryController<Press>, ILibraryCreateLauncher
	{
		private readonly int _maxInkUnits;
		private readonly int _minInkUnits;

		/// <param name="maxInkUnits">The most printing units a press may have (100).</param>
		/// <param name="minInkUnits">The fewest printing units a press may have (1).</param>
		public PressLibraryController(PnlLibrary panel, IEditorActionsView actionsView, PressLibraryModel model, InkWellsCalculator inkWellsCalculator, PressLibraryShower shower, HelpEvent helpEvent,
			int maxInkUnits, int minInkUnits, int maxInkWells, int minInkWells, UnitSystem unitSystem, IConfigurationSettings configurationSettings, INIFileFactory iniFileFactory,
			ATS2IniFile iniFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions)
			: base(panel, actionsView, EEditorType.ePress, null, "Presses", () => new Press { PressType = EPressType.Other, InkUnits = 4 }, (press, name) => press.Name = name)
		{
			_maxInkUnits = maxInkUnits;
			_minInkUnits = minInkUnits;
		}

		protected override string KindName
		{
			get { return "Press"; }
		}

		public string LaunchCreateSequence(IWin32Window owner)
		{
			return LaunchCreate(owner);
		}

		protected override bool EditItem(string name, IWin32Window owner)
		{
			if (!base.EditItem(name, owner))
			{
				return false;
			}
			Press press = Load(name);
			bool sheetFed = press.PressType == EPressType.SheetFed || press.PressType == EPressType.Sheetfed_Perfected;
			var perfected = press as PressPerfected;
			Press kept = sheetFed ? new PressPerfected { TumblerLocation = perfected != null ? perfected.TumblerLocation : press.InkUnits / 2 } : new Press();
			kept.PressType = press.PressType;
			kept.InkUnits = Math.Max(_minInkUnits, Math.Min(_maxInkUnits, press.InkUnits));
			Save(name, kept);
			return true;
		}
	}
}
