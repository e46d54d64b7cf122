// Stand-in for the maker's TargetLibrary.Import: the MIF, CxF and XML import logics and prompts handed to the target library editor.
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using GenericGUI;
using TargetLibrary.Data;
using XRite.ColorEnumerations;
using XRite.Utility.Application;
using XRite.Utility.Cxf;
using XRite.Utility.CxF2;
using XRite.Utility.CxF3;

namespace TargetLibrary.Import
{
	public interface ILibraryImportLogic
	{
	}

	public interface IMifAndCxfTargetValidator
	{
	}

	public class PromptForUnknownCalStandard
	{
		private readonly Shower _shower;

		public PromptForUnknownCalStandard(Shower shower)
		{
			_shower = shower;
		}
	}

	public class MifAndCxfTargetValidator : IMifAndCxfTargetValidator
	{
		private readonly TargetLibraryModel _model;
		private readonly TargetImportLogic _importLogic;
		private readonly ImportTargetColorDataConverter _converter;
		private readonly ImportTargetDuplicateNameChecker _checker;

		public MifAndCxfTargetValidator(TargetLibraryModel model, TargetImportLogic importLogic, ImportTargetColorDataConverter converter, ImportTargetDuplicateNameChecker checker)
		{
			_model = model;
			_importLogic = importLogic;
			_converter = converter;
			_checker = checker;
		}
	}

	public class MifLibraryImportLogic : ILibraryImportLogic
	{
		private readonly DefaultTargetGenerator _generator;
		private readonly IMifAndCxfTargetValidator _validator;
		private readonly EIllumObs _illumObs;
		private readonly EDensityStatus _densityStatus;
		private readonly PromptForUnknownCalStandard _prompt;

		public MifLibraryImportLogic(DefaultTargetGenerator generator, IMifAndCxfTargetValidator validator, EIllumObs illumObs, EDensityStatus densityStatus, PromptForUnknownCalStandard prompt)
		{
			_generator = generator;
			_validator = validator;
			_illumObs = illumObs;
			_densityStatus = densityStatus;
			_prompt = prompt;
		}
	}

	public class CxfLibraryImportLogic : ILibraryImportLogic
	{
		private readonly DefaultTargetGenerator _generator;
		private readonly CxfParser _parser;
		private readonly CxfPaletteBuilder _paletteBuilder;
		private readonly Cxf3PaletteBuilder _cxf3PaletteBuilder;
		private readonly IMifAndCxfTargetValidator _validator;
		private readonly EIllumObs _illumObs;
		private readonly EDensityStatus _densityStatus;
		private readonly Cxf3ExactManagerImport _exactManagerImport;

		public CxfLibraryImportLogic(DefaultTargetGenerator generator, CxfParser parser, CxfPaletteBuilder paletteBuilder, Cxf3PaletteBuilder cxf3PaletteBuilder,
			IMifAndCxfTargetValidator validator, EIllumObs illumObs, EDensityStatus densityStatus, Cxf3ExactManagerImport exactManagerImport)
		{
			_generator = generator;
			_parser = parser;
			_paletteBuilder = paletteBuilder;
			_cxf3PaletteBuilder = cxf3PaletteBuilder;
			_validator = validator;
			_illumObs = illumObs;
			_densityStatus = densityStatus;
			_exactManagerImport = exactManagerImport;
		}
	}

	public class XmlLibraryImportLogic : ILibraryImportLogic
	{
		private readonly ATSIICore.Data.TargetSerializer<ATSIICore.Targets.Target[], ATSIICore.LegacyImport.Target[]> _serializer;
		private readonly TargetLibraryModel _model;
		private readonly TargetImportLogic _importLogic;
		private readonly ImportTargetColorDataConverter _converter;
		private readonly ImportTargetDuplicateNameChecker _checker;
		private readonly PromptForUnknownCalStandard _prompt;

		public XmlLibraryImportLogic(ATSIICore.Data.TargetSerializer<ATSIICore.Targets.Target[], ATSIICore.LegacyImport.Target[]> serializer, TargetLibraryModel model,
			TargetImportLogic importLogic, ImportTargetColorDataConverter converter, ImportTargetDuplicateNameChecker checker, PromptForUnknownCalStandard prompt)
		{
			_serializer = serializer;
			_model = model;
			_importLogic = importLogic;
			_converter = converter;
			_checker = checker;
			_prompt = prompt;
		}
	}

	public class TargetLibraryNamePrompter
	{
		private readonly IWin32Window _owner;
		private readonly ColorDataSourceFactory _factory;
		private readonly EIllumObs _illumObs;
		private readonly EDensityStatus _densityStatus;
		private readonly EApplicationType _applicationType;

		public TargetLibraryNamePrompter(IWin32Window owner, ColorDataSourceFactory factory, EIllumObs illumObs, EDensityStatus densityStatus, EApplicationType applicationType)
		{
			_owner = owner;
			_factory = factory;
			_illumObs = illumObs;
			_densityStatus = densityStatus;
			_applicationType = applicationType;
		}
	}

	public class TargetLibraryImporter
	{
		private readonly ILibraryImportLogic[] _importLogics;
		private readonly Shower _shower;
		private readonly IConfigurationSettings _configurationSettings;
		private readonly TargetLibraryNamePrompter _namePrompter;

		public TargetLibraryImporter(ILibraryImportLogic[] importLogics, Shower shower, IConfigurationSettings configurationSettings, TargetLibraryNamePrompter namePrompter)
		{
			_importLogics = importLogics;
			_shower = shower;
			_configurationSettings = configurationSettings;
			_namePrompter = namePrompter;
		}
	}
}
