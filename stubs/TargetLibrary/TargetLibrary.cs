// Stand-in for the maker's TargetLibrary: the target library editor (the colour libraries of the data folder), its model and its duplicating model.
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Editors;
using ATSIICore.Library.Model;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using GenericGUI;
using LibraryUI;
using TargetLibrary.Import;
using XRite.ColorEnumerations;
using XRite.Help.UI;
using XRite.Utility.Application;
using XRite.Utility.CxF3;

namespace TargetLibrary
{
	/// <summary>
	/// Lists the colour libraries; Edit shows a library's target colours, Import and Export read and write a library's record file.
	/// </summary>
	public class TargetLibraryController : LibraryController<ColorLibraryRecord>
	{
		public TargetLibraryController(PnlLibrary panel, IEditorActionsView actionsView, TargetLibraryModel model, Shower shower, HelpEvent helpEvent, UIFactory uiFactory,
			TargetLibraryImporter importer, ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions, DuplicateTargetLibraryModel duplicateModel)
			: base(panel, actionsView, EEditorType.eTargetLibrary, null, ColorDataSource.Kind, () => new ColorLibraryRecord(), null)
		{
		}

		protected override string KindName
		{
			get { return "Target library"; }
		}
	}

	public class TargetLibraryModel
	{
		private readonly ColorDataSourceFactory _colorFactory;
		private readonly ITargetDataSource _targetDataSource;
		private readonly EIllumObs _illumObs;
		private readonly EDensityStatus _densityStatus;
		private readonly ATSIICore.Data.TargetSerializer<Target[], ATSIICore.LegacyImport.Target[]> _serializer;
		private readonly IConfigurationSettings _configurationSettings;
		private readonly Cxf3PaletteBuilder _cxf3PaletteBuilder;
		private readonly TargetImportLogic _importLogic;
		private readonly EApplicationType _applicationType;
		private readonly IList<string> _validSubscriptions;

		public TargetLibraryModel(ColorDataSourceFactory colorFactory, ITargetDataSource targetDataSource, EIllumObs illumObs, EDensityStatus densityStatus,
			ATSIICore.Data.TargetSerializer<Target[], ATSIICore.LegacyImport.Target[]> serializer, IConfigurationSettings configurationSettings, Cxf3PaletteBuilder cxf3PaletteBuilder,
			TargetImportLogic importLogic, EApplicationType applicationType, IList<string> validSubscriptions)
		{
			_colorFactory = colorFactory;
			_targetDataSource = targetDataSource;
			_illumObs = illumObs;
			_densityStatus = densityStatus;
			_serializer = serializer;
			_configurationSettings = configurationSettings;
			_cxf3PaletteBuilder = cxf3PaletteBuilder;
			_importLogic = importLogic;
			_applicationType = applicationType;
			_validSubscriptions = validSubscriptions;
		}
	}

	public class DuplicateTargetLibraryModel
	{
		private readonly ITargetDataSource _targetDataSource;
		private readonly PromptForUnknownCalStandard _prompt;
		private readonly ImportTargetColorDataConverter _converter;
		private readonly StoreTargetsModel _storeTargetsModel;

		public DuplicateTargetLibraryModel(ITargetDataSource targetDataSource, PromptForUnknownCalStandard prompt, ImportTargetColorDataConverter converter, StoreTargetsModel storeTargetsModel)
		{
			_targetDataSource = targetDataSource;
			_prompt = prompt;
			_converter = converter;
			_storeTargetsModel = storeTargetsModel;
		}
	}
}
