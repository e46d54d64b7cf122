// Stand-in for the maker's ATSIICore.Measurement.Capricorn: the Capricorn's I/O, LED and optics roles and its configurer (handed on only).
using System.Windows.Forms;
using ATSIICore.Calibration;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection.Instrument;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Jobs;
using GenericGUI;

namespace ATSIICore.Measurement.Capricorn
{
	public interface ICapricornIO
	{
	}

	public interface IInstrumentOpticsType
	{
	}

	public class CapricornLEDController : ILEDController
	{
		private readonly ICapricornIO _io;
		private readonly ICapricornCommandFactory _commandFactory;
		private readonly IErrorChecker _errorChecker;

		public CapricornLEDController(ICapricornIO io, ICapricornCommandFactory commandFactory, IErrorChecker errorChecker)
		{
			_io = io;
			_commandFactory = commandFactory;
			_errorChecker = errorChecker;
		}
	}

	public static class HandheldCapricornConfigurer
	{
		/// <summary>
		/// Routes the spot measurements of the station button to the measuring screens. The stand-in
		/// instruments have no station button, so there is nothing to route.
		/// </summary>
		public static void Configure(CapricornInstrumentConnectionWrapper connection, CapricornCommandFactory commandFactory, Form owner, ReceiverSpotMeasurementStationButtonPushed spotReceiver,
			Shower shower, bool isBelrero, CalibrationMonitor calibrationMonitor, DefaultDensityStatusContainer densityStatusContainer, ICapricornPaperInfoContainer paperInfoContainer,
			CapricornPaperInfoMonitor paperInfoMonitor, CapricornConnectionCreator connectionCreator)
		{
		}
	}
}
