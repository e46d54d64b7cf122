// Stand-in for the maker's ATSIICore.Targets helpers: the target data source and the default target, import and edit helpers the editors are handed.
using ATSIICore.DefaultSettings;
using ATSIICore.TargetTolerance;
using XRite.ColorEnumerations;
using XRite.Utility.Application;

namespace ATSIICore.Targets
{
	public interface ITargetDataSource
	{
	}

	public class TargetDataSourceFactory
	{
		public ITargetDataSource CreateTemplateTargetDataSource(EDeltaECalculation deltaECalculation, EIllumObs illumObs, EDensityStatus densityStatus, IValidPrintContrast validPrintContrast, EApplicationType applicationType)
		{
			return new TemplateTargetDataSource(deltaECalculation, illumObs, densityStatus, validPrintContrast, applicationType);
		}
	}

	internal class TemplateTargetDataSource : ITargetDataSource
	{
		private readonly EDeltaECalculation _deltaECalculation;
		private readonly EIllumObs _illumObs;
		private readonly EDensityStatus _densityStatus;
		private readonly IValidPrintContrast _validPrintContrast;
		private readonly EApplicationType _applicationType;

		public TemplateTargetDataSource(EDeltaECalculation deltaECalculation, EIllumObs illumObs, EDensityStatus densityStatus, IValidPrintContrast validPrintContrast, EApplicationType applicationType)
		{
			_deltaECalculation = deltaECalculation;
			_illumObs = illumObs;
			_densityStatus = densityStatus;
			_validPrintContrast = validPrintContrast;
			_applicationType = applicationType;
		}
	}

	public class EditableTargetDeterminer
	{
		private readonly bool _isEditable;

		public EditableTargetDeterminer(bool isEditable)
		{
			_isEditable = isEditable;
		}
	}

	public class DefaultTargetFactory
	{
		private readonly IDBDefaultSettingsDataSource _defaultSettings;
		private readonly IValidPrintContrast _validPrintContrast;

		public DefaultTargetFactory(IDBDefaultSettingsDataSource defaultSettings, IValidPrintContrast validPrintContrast)
		{
			_defaultSettings = defaultSettings;
			_validPrintContrast = validPrintContrast;
		}
	}

	public class DefaultTargetGenerator
	{
		private readonly DefaultTargetFactory _factory;
		private readonly TarTolTargetCalculator _calculator;

		public DefaultTargetGenerator(DefaultTargetFactory factory, TarTolTargetCalculator calculator)
		{
			_factory = factory;
			_calculator = calculator;
		}
	}

	public class TargetImportLogic
	{
		private readonly IConfigurationSettings _configurationSettings;

		public TargetImportLogic(IConfigurationSettings configurationSettings)
		{
			_configurationSettings = configurationSettings;
		}
	}
}
