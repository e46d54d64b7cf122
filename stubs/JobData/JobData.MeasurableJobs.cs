// Stand-in for the maker's JobData.MeasurableJobs: the name and colour data factory handed to the target editor.
using ATSIICore;
using ATSIICore.Measurement.Capricorn;
using Handheld;
using TarTolEditor.Data;
using XRite.Utility.Application;

namespace JobData.MeasurableJobs
{
	public class NameAndColorDataFactoryCreator
	{
	}

	public class NameAndColorDataFactory
	{
		private readonly IHandheldConnectionStatus _connectionStatus;
		private readonly HandheldEventHelper _handheldEventHelper;
		private readonly NameAndColorDataFactoryCreator _creator;
		private readonly CapricornColorDataHelper _capricornColorDataHelper;
		private readonly IInstrumentOpticsType _opticsType;
		private readonly ATS2IniFile _ats2IniFile;
		private readonly InstrumentOptions _instrumentOptions;
		private readonly IMeasurementOptions _measurementOptions;
		private readonly ICurrentSystemCalSpaceType _currentSystemCalSpace;
		private readonly ICurrentMeasurementConditionHolder _currentMeasurementCondition;
		private readonly EApplicationType _applicationType;

		public NameAndColorDataFactory(IHandheldConnectionStatus connectionStatus, HandheldEventHelper handheldEventHelper, NameAndColorDataFactoryCreator creator,
			CapricornColorDataHelper capricornColorDataHelper, IInstrumentOpticsType opticsType, ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions,
			IMeasurementOptions measurementOptions, ICurrentSystemCalSpaceType currentSystemCalSpace, ICurrentMeasurementConditionHolder currentMeasurementCondition,
			EApplicationType applicationType)
		{
			_connectionStatus = connectionStatus;
			_handheldEventHelper = handheldEventHelper;
			_creator = creator;
			_capricornColorDataHelper = capricornColorDataHelper;
			_opticsType = opticsType;
			_ats2IniFile = ats2IniFile;
			_instrumentOptions = instrumentOptions;
			_measurementOptions = measurementOptions;
			_currentSystemCalSpace = currentSystemCalSpace;
			_currentMeasurementCondition = currentMeasurementCondition;
			_applicationType = applicationType;
		}
	}
}
