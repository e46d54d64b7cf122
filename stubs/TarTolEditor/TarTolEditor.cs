// Stand-in for the maker's TarTolEditor: the target editor (the target colours of one colour library at a time), its model, and the shower and ink creator it is handed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.ColorLibrary;
using ATSIICore.DefaultSettings;
using ATSIICore.Editors;
using ATSIICore.Library;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSIICore.UI;
using ATSIICore.UI.Targets;
using ColorBar;
using GenericGUI;
using Handheld;
using JobData.MeasurableJobs;
using LibraryUI;
using TarTolEditor.UI;
using TarTolEditor.View;
using XRite.ColorEnumerations;
using XRite.Help.UI;
using XRite.Utility.Application;

namespace TarTolEditor
{
	/// <summary>
	/// Lists the targets of the colour library chosen in its panel and creates papers and solid inks
	/// for the project template wizard. New targets start white (100 % at every wavelength) until edited.
	/// </summary>
	public class LibraryControllerTarTol : LibraryController, ITargetCreateLauncher
	{
		private const string DefaultLibrary = "TARGETS";
		private readonly PnlTarTolLibrary _panel;
		private readonly LibraryModelTarTol _model;
		private bool _refreshing;

		public LibraryControllerTarTol(PnlTarTolLibrary panel, IEditorActionsView actionsView, LibraryModelTarTol model, GoodItemNameInformationShower nameShower, TarTolShower shower,
			HelpEvent helpEvent, ShowerWaitDialog waitDialog, IHandheldConnectionStatus connectionStatus, InkCreator inkCreator, NameAndColorDataFactory colorDataFactory, UIFactory uiFactory,
			TargetImportLogic importLogic, EditableTargetDeterminer editableTargetDeterminer, MeasureCapricornPaperInfoLauncher paperInfoLauncher, ICapricornMeasurementMode measurementMode,
			bool isCapricorn, bool isDensityOnly, ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions,
			ImportTargetColorDataConverter importConverter, PromptForSingleUnknownCalStandard calStandardPrompt)
			: base(panel, actionsView, EEditorType.eTarget, null)
		{
			_panel = panel;
			_model = model;
			_panel.Libraries.SelectedIndexChanged += (sender, e) =>
			{
				if (!_refreshing)
				{
					ReloadSelectionList(null);
				}
			};
		}

		protected override string KindName
		{
			get { return "Target"; }
		}

		protected override string FileFilter
		{
			get { return "Target files (*.xml;*.tt)|*.xml;*.tt"; }
		}

		private string ShownLibrary
		{
			get { return (string)_panel.Libraries.SelectedItem; }
		}

		public string LaunchPaperCreateSequence(IWin32Window owner, int libraryIndex)
		{
			return LaunchCreate(owner, libraryIndex, EPatchType.Paper);
		}

		public string LaunchSolidInkCreateSequence(IWin32Window owner, int libraryIndex)
		{
			return LaunchCreate(owner, libraryIndex, EPatchType.TargetInk);
		}

		/// <summary>
		/// The targets of the library shown, after the library chooser has followed any change of the libraries.
		/// </summary>
		protected override IList<string> ListNames()
		{
			List<string> libraries = _model.ListLibraries();
			ComboBox chooser = _panel.Libraries;
			if (!libraries.SequenceEqual(chooser.Items.Cast<string>()))
			{
				int shown = libraries.IndexOf(ShownLibrary);
				_refreshing = true;
				chooser.Items.Clear();
				chooser.Items.AddRange(libraries.ToArray());
				chooser.SelectedIndex = shown >= 0 ? shown : Math.Min(0, libraries.Count - 1);
				_refreshing = false;
			}
			return ShownLibrary == null ? new List<string>() : _model.LoadLibrary(ShownLibrary).Colors.Select(c => c.Name).OrderBy(n => n).ToList();
		}

		protected override void CreateItem(string name)
		{
			Add(ShownLibrary ?? DefaultLibrary, NewColor(name, EPatchType.TargetInk));
		}

		protected override void RenameItem(string name, string newName)
		{
			ColorLibraryRecord library = _model.LoadLibrary(ShownLibrary);
			library.Find(name).Name = newName;
			_model.SaveLibrary(ShownLibrary, library);
		}

		protected override void DuplicateItem(string name, string newName)
		{
			TargetColorRecord copy = _model.LoadLibrary(ShownLibrary).Find(name);
			copy.Name = newName;
			Add(ShownLibrary, copy);
		}

		protected override void DeleteItem(string name)
		{
			ColorLibraryRecord library = _model.LoadLibrary(ShownLibrary);
			library.Colors.Remove(library.Find(name));
			_model.SaveLibrary(ShownLibrary, library);
		}

		protected override bool EditItem(string name, IWin32Window owner)
		{
			ColorLibraryRecord library = _model.LoadLibrary(ShownLibrary);
			TargetColorRecord color = library.Find(name);
			if (!ShowPropertyGrid(owner, name, color))
			{
				return false;
			}
			color.Name = name;
			_model.SaveLibrary(ShownLibrary, library);
			return true;
		}

		/// <summary>
		/// The target goes into the library of its colour group, replacing a target of the same name there.
		/// </summary>
		protected override void ImportItem(string path, string name)
		{
			string library;
			TargetColorRecord color = _model.Import(path, out library);
			color.Name = name;
			library = library ?? ShownLibrary ?? DefaultLibrary;
			Add(library, color);
			ShowLibrary(library);
		}

		protected override void ExportItem(string name, string path)
		{
			_model.Export(ShownLibrary, _model.LoadLibrary(ShownLibrary).Find(name), path);
		}

		private string LaunchCreate(IWin32Window owner, int libraryIndex, EPatchType patchType)
		{
			string library = _model.ListLibraries()[libraryIndex];
			ShowLibrary(library);
			string name = PromptName(owner, patchType == EPatchType.Paper ? "Create paper" : "Create solid ink", "");
			if (name != null)
			{
				Add(library, NewColor(name, patchType));
				ReloadSelectionList(name);
			}
			return name;
		}

		private void ShowLibrary(string library)
		{
			ListNames();
			_panel.Libraries.SelectedItem = library;
		}

		private void Add(string libraryName, TargetColorRecord color)
		{
			ColorLibraryRecord library = _model.LoadLibrary(libraryName);
			library.Colors.RemoveAll(c => c.Name == color.Name);
			library.Colors.Add(color);
			_model.SaveLibrary(libraryName, library);
		}

		private TargetColorRecord NewColor(string name, EPatchType patchType)
		{
			return new TargetColorRecord { Name = name, PatchType = patchType, IllumObs = _model.IllumObs, DensityStatus = _model.DensityStatus, Refls = Enumerable.Repeat(100d, 31).ToArray() };
		}
	}

	/// <summary>
	/// The colour libraries of the target editor, and its reading and writing of target files.
	/// </summary>
	public class LibraryModelTarTol
	{
		private readonly ColorDataSource _colorDataSource;
		private readonly ATSIICore.Data.TargetSerializer<Target, ATSIICore.LegacyImport.Target> _serializer;

		public LibraryModelTarTol(ColorDataSourceFactory colorFactory, ITargetDataSource targetDataSource, IDefaultSettingsDataSource defaultSettings, EIllumObs illumObs, EDensityStatus densityStatus,
			ATSIICore.Data.TargetSerializer<Target, ATSIICore.LegacyImport.Target> serializer, DefaultTargetGenerator defaultTargetGenerator, EApplicationType applicationType, IList<string> validSubscriptions)
		{
			_colorDataSource = colorFactory.CreateTemplateColorDataSource(illumObs, densityStatus, applicationType);
			_serializer = serializer;
			IllumObs = illumObs;
			DensityStatus = densityStatus;
		}

		/// <summary>
		/// The measurement settings new targets are made under.
		/// </summary>
		internal EIllumObs IllumObs { get; private set; }
		internal EDensityStatus DensityStatus { get; private set; }

		/// <summary>
		/// The library names sorted as the project template wizard sorts them, so its indexes match.
		/// </summary>
		internal List<string> ListLibraries()
		{
			List<string> names = _colorDataSource.ListColorGroups().Select(g => g.Name).ToList();
			names.Sort();
			return names;
		}

		internal ColorLibraryRecord LoadLibrary(string library)
		{
			return _colorDataSource.LoadLibrary(library);
		}

		internal void SaveLibrary(string library, ColorLibraryRecord record)
		{
			_colorDataSource.SaveLibrary(library, record);
		}

		/// <summary>
		/// Reads a target file, current or old (.tt) format; library is its colour group, null when it has none.
		/// </summary>
		internal TargetColorRecord Import(string path, out string library)
		{
			Target target;
			try
			{
				target = _serializer.Deserialize(path);
			}
			catch (Exception e) when (e is XmlException || e is SerializationException || e is InvalidCastException)
			{
				throw new InvalidOperationException(e.Message, e);
			}
			TargetColor color = target.TargetColor;
			library = string.IsNullOrEmpty(color.ColorGroupName) ? null : color.ColorGroupName;
			return new TargetColorRecord { Name = color.ColorName, PatchType = color.ColorType, Refls = color.ColorData.arrRefls };
		}

		internal void Export(string library, TargetColorRecord color, string path)
		{
			_serializer.Serialize(path, new Target { TargetColor = new TargetColor { ColorName = color.Name, ColorGroupName = library, ColorType = color.PatchType, ColorData = new ColorData(color.Refls) } });
		}
	}

	public class TarTolShower
	{
		private readonly Form _owner;
		private readonly TarTolTargetInkEditorFactory _inkEditorFactory;
		private readonly TarTolPaperEditorFactory _paperEditorFactory;
		private readonly FrmTargetOverprintFactory _overprintFactory;
		private readonly FrmTargetGrayBalanceFactory _grayBalanceFactory;
		private readonly HandheldEventHelper _handheldEventHelper;
		private readonly InstrumentOptions _instrumentOptions;
		private readonly ICurrentSystemCalSpaceType _currentSystemCalSpace;
		private readonly ICurrentMeasurementConditionHolder _currentMeasurementCondition;
		private readonly ATS2IniFile _ats2IniFile;

		public TarTolShower(Form owner, TarTolTargetInkEditorFactory inkEditorFactory, TarTolPaperEditorFactory paperEditorFactory, FrmTargetOverprintFactory overprintFactory,
			FrmTargetGrayBalanceFactory grayBalanceFactory, HandheldEventHelper handheldEventHelper, InstrumentOptions instrumentOptions, ICurrentSystemCalSpaceType currentSystemCalSpace,
			ICurrentMeasurementConditionHolder currentMeasurementCondition, ATS2IniFile ats2IniFile)
		{
			_owner = owner;
			_inkEditorFactory = inkEditorFactory;
			_paperEditorFactory = paperEditorFactory;
			_overprintFactory = overprintFactory;
			_grayBalanceFactory = grayBalanceFactory;
			_handheldEventHelper = handheldEventHelper;
			_instrumentOptions = instrumentOptions;
			_currentSystemCalSpace = currentSystemCalSpace;
			_currentMeasurementCondition = currentMeasurementCondition;
			_ats2IniFile = ats2IniFile;
		}
	}

	public class InkCreator
	{
		private readonly NameAndColorDataFactory _colorDataFactory;
		private readonly GoodItemNameInformationShower _nameShower;
		private readonly TargetColorUtility _targetColorUtility;
		private readonly bool _isCapricorn;
		private readonly IHandheldConnectionStatus _connectionStatus;
		private readonly ICapricornMeasurementMode _measurementMode;
		private readonly MeasureCapricornPaperInfoLauncher _paperInfoLauncher;

		public InkCreator(NameAndColorDataFactory colorDataFactory, GoodItemNameInformationShower nameShower, TargetColorUtility targetColorUtility, bool isCapricorn,
			IHandheldConnectionStatus connectionStatus, ICapricornMeasurementMode measurementMode, MeasureCapricornPaperInfoLauncher paperInfoLauncher)
		{
			_colorDataFactory = colorDataFactory;
			_nameShower = nameShower;
			_targetColorUtility = targetColorUtility;
			_isCapricorn = isCapricorn;
			_connectionStatus = connectionStatus;
			_measurementMode = measurementMode;
			_paperInfoLauncher = paperInfoLauncher;
		}
	}
}
