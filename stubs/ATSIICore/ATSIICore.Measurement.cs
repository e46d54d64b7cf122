// Stand-in for the maker's ATSIICore.Measurement: the instrument's station button modes and receivers, calibration and LED roles.
using ATSIICore.CapricornPaperInfo;
using XRite.Utility;

namespace ATSIICore.Measurement
{
	public enum EStationButtonMode
	{
		PressIn,
		FourColor
	}

	public interface ICalibrate
	{
		bool SetupCalibration();
		bool Calibrate();
	}

	public interface ISimpleStationButtonPushedEnabler
	{
	}

	public interface ILEDController
	{
	}

	public class IntelliTraxLEDController : ILEDController
	{
	}

	public class ReceiverSpotMeasurementStationButtonPushed
	{
		private readonly IConfigurationSettings _configurationSettings;

		public ReceiverSpotMeasurementStationButtonPushed(IConfigurationSettings configurationSettings)
		{
			_configurationSettings = configurationSettings;
		}
	}

	/// <summary>
	/// Keeps the listeners of the paper-measurement station button; the stand-in instruments have no
	/// button, so nothing calls them.
	/// </summary>
	public class ReceiverPaperMeasurementStationButtonPushed
	{
		private readonly IConfigurationSettings _configurationSettings;
		private GenericEventHandler _listeners;

		public ReceiverPaperMeasurementStationButtonPushed(IConfigurationSettings configurationSettings)
		{
			_configurationSettings = configurationSettings;
		}

		public void AddStationButtonListener(GenericEventHandler listener)
		{
			_listeners += listener;
		}
	}

	/// <summary>
	/// The station button receivers and the mode the station button measures in.
	/// </summary>
	public class GenericStationButtonReceiverContainer : ISimpleStationButtonPushedEnabler, ICapricornMeasurementMode
	{
		private readonly ReceiverSpotMeasurementStationButtonPushed _spotReceiver;
		private readonly ReceiverPaperMeasurementStationButtonPushed _paperReceiver;

		public GenericStationButtonReceiverContainer(ReceiverSpotMeasurementStationButtonPushed spotReceiver, ReceiverPaperMeasurementStationButtonPushed paperReceiver)
		{
			_spotReceiver = spotReceiver;
			_paperReceiver = paperReceiver;
		}

		public EStationButtonMode StationButtonMode { get; set; }
	}
}
