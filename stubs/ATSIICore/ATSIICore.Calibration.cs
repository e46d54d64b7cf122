// Stand-in for the maker's ATSIICore.Calibration: calibrating the Capricorn, and the check before a measurement that it is calibrated.
using System;
using System.Windows.Forms;
using ATSIICore.Connection.Instrument;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Measurement;
using ATSIICore.Util;
using GenericGUI;

namespace ATSIICore.Calibration
{
	/// <summary>
	/// The Capricorn calibrates on its own tile: it needs only to be connected.
	/// </summary>
	public class CapricornCalibrate : ICalibrate
	{
		private readonly CapricornInstrumentConnectionWrapper _connection;
		private readonly CapricornInstrumentConnectionWrapper _statusConnection;
		private readonly ReceiverUserError _errorReceiver;
		private readonly SimpleResultErrorChecker _resultChecker;
		private readonly ReceiverUserError _userError;
		private readonly CommandEncoderFactory _commandEncoderFactory;
		private readonly TestableDateTime _dateTime;
		private readonly ApplicationLoader _applicationLoader;
		private bool _calibrated;

		public CapricornCalibrate(CapricornInstrumentConnectionWrapper connection, CapricornInstrumentConnectionWrapper statusConnection, ReceiverUserError errorReceiver,
			SimpleResultErrorChecker resultChecker, ReceiverUserError userError, CommandEncoderFactory commandEncoderFactory, TestableDateTime dateTime, ApplicationLoader applicationLoader)
		{
			_connection = connection;
			_statusConnection = statusConnection;
			_errorReceiver = errorReceiver;
			_resultChecker = resultChecker;
			_userError = userError;
			_commandEncoderFactory = commandEncoderFactory;
			_dateTime = dateTime;
			_applicationLoader = applicationLoader;
		}

		/// <summary>
		/// Calibrated, and still connected since.
		/// </summary>
		public bool IsCalibrated
		{
			get { return _calibrated && _connection.Instrument.IsOpen; }
		}

		public bool SetupCalibration()
		{
			return _connection.Instrument.IsOpen;
		}

		public bool Calibrate()
		{
			_calibrated = _connection.Instrument.IsOpen;
			return _calibrated;
		}
	}

	/// <summary>
	/// Asks whether to calibrate now.
	/// </summary>
	public class NeedToCalibrateDialogShower
	{
		private readonly ShowerWaitDialog _waitDialog;
		private readonly bool _isBelrero;

		public NeedToCalibrateDialogShower(ShowerWaitDialog waitDialog, bool isBelrero)
		{
			_waitDialog = waitDialog;
			_isBelrero = isBelrero;
		}

		public bool Show()
		{
			return MessageBox.Show("The instrument must be calibrated before measuring. Put it on its calibration tile, then press OK.", "Calibration",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;
		}
	}

	public class CalibrationMonitor
	{
		private readonly CapricornCalibrate _calibrate;
		private readonly CapricornConnectionCreator _connectionCreator;
		private readonly ShowerWaitDialog _waitDialog;
		private readonly bool _isBelrero;
		private readonly ILEDController _ledController;
		private readonly GenericStationButtonReceiverContainer _stationButtons;
		private readonly PressToolOptionsFromIniFile _pressToolOptions;
		private readonly NeedToCalibrateDialogShower _needToCalibrateDialogShower;

		public CalibrationMonitor(CapricornCalibrate calibrate, CapricornConnectionCreator connectionCreator, ShowerWaitDialog waitDialog, bool isBelrero, ILEDController ledController,
			GenericStationButtonReceiverContainer stationButtons, PressToolOptionsFromIniFile pressToolOptions, NeedToCalibrateDialogShower needToCalibrateDialogShower)
		{
			_calibrate = calibrate;
			_connectionCreator = connectionCreator;
			_waitDialog = waitDialog;
			_isBelrero = isBelrero;
			_ledController = ledController;
			_stationButtons = stationButtons;
			_pressToolOptions = pressToolOptions;
			_needToCalibrateDialogShower = needToCalibrateDialogShower;
		}

		/// <summary>
		/// Before a measurement: an uncalibrated instrument is calibrated if the user agrees. False when
		/// the user declines; throws when calibrating fails.
		/// </summary>
		public bool EnsureCalibrated()
		{
			if (_calibrate.IsCalibrated)
			{
				return true;
			}
			if (!_needToCalibrateDialogShower.Show())
			{
				return false;
			}
			if (!_calibrate.SetupCalibration() || !_calibrate.Calibrate())
			{
				throw new InvalidOperationException("The instrument could not be calibrated: is it connected?");
			}
			return true;
		}
	}
}
