/*
 * Serves the connection model by delegating each call to an injected collaborator. The instrument
 * name and port are stored in InstrumentOptions and read back when connecting. Connection state
 * comes from the status object rather than being tracked here. Calibration setup and calibration
 * pass straight through. Calibration check, vacuum control and the check-file chooser do no work
 * and return fixed results. Paper measurement switches the measurement mode only for the length of
 * the launch and then restores the earlier mode.
 */
using System;
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Measurement;
using XRite.XdsIII;
using ATSIICore.Util;
using Handheld;
using ATSIICore.Connection.Instrument;

namespace IntelliTraxEditors
{
    public class SimpleCapricornConnectionModel : IIntelliTraxConnectionModel
    {
        readonly IConnectionCreator _connection;
        readonly IDisconnectConnection _disconnect;
        readonly ICalibrate _calibrate;
        readonly InstrumentConnection _buttonAccess;
        readonly ISimpleStationButtonPushedEnabler _buttonManager;
        readonly InstrumentOptions _instrument;
        readonly IHandheldConnectionStatus _connectionStatus;
        private readonly ICapricornMeasurementMode _measurementMode;
        private readonly MeasureCapricornPaperInfoLauncher _measureCapricornPaperInfoLauncher;
        readonly IHandheldDeviceManager _manager;

        public SimpleCapricornConnectionModel(
            IConnectionCreator connection,
            IDisconnectConnection disconnect,
            ICalibrate calibrate,
            IHandheldDeviceManager manager,
            InstrumentConnection buttonAccess,
            ISimpleStationButtonPushedEnabler buttonManager,
            InstrumentOptions instrument,
            IHandheldConnectionStatus connectionStatus,
            ICapricornMeasurementMode measurementMode,
            MeasureCapricornPaperInfoLauncher measureCapricornPaperInfoLauncher)
        {
            _connection = connection;
            _disconnect = disconnect;
            _calibrate = calibrate;
            _manager = manager;
            _buttonAccess = buttonAccess;
            _buttonManager = buttonManager;
            _instrument = instrument;
            _connectionStatus = connectionStatus;
            _measurementMode = measurementMode;
            _measureCapricornPaperInfoLauncher = measureCapricornPaperInfoLauncher;
        }

        public bool Connected
        {
            get { return _connectionStatus.IsDeviceConnected; }
        }

        public string InstrumentName
        {
            get
            {
                return _instrument.GetCapricornName() ;
            }
            set
            {
                _instrument.SetCapricornInstrumentName(value);
            }
        }

        public int ConnectionPort
        {
            get
            {
                // Convert.ToInt32 turns whatever GetCapricornPort returns into an int, so a stored
                // value that cannot convert makes this getter throw.
                return Convert.ToInt32(_instrument.GetCapricornPort());
            }
            set
            {
                _instrument.SetCapricornPort(value);
            }
        }

        /// <summary>
        /// Connects to the instrument named by InstrumentName on ConnectionPort; throws when none answers.
        /// </summary>
        public void Connect()
        {
            // Reads InstrumentName and ConnectionPort, so both should be set first. The port is
            // cast to uint unchecked, so -1 would arrive as 4294967295.
            int error = 0;
            _connection.CreateConnection(InstrumentName, (uint)ConnectionPort, ref error);
            // Connect is called on the same creator only after CreateConnection has set up the
            // connection.
            _connection.Connect();
        }

        public void Disconnect()
        {
            _disconnect.Disconnect();
        }

        public bool SetupCalibration()
        {
            return _calibrate.SetupCalibration();
        }

        public bool Calibrate()
        {
            return _calibrate.Calibrate();
        }

        public bool CalibrationCheck(string strTargetFileSpec, ref string strReport, ref int iStatusCode)
        {
            // Always returns true without reading the file spec, and leaves strReport and
            // iStatusCode exactly as the caller passed them.
            return true;
        }

        /// <summary>
        /// Not supported on capricorn
        /// </summary>
        public void TurnOffVacuum()
        {}

        /// <summary>
        /// Not supported on capricor, because Capricorn does not have an accessible
        /// Check Calibration button
        /// </summary>
        public string LaunchCalibrationCheckFileChooser(System.Windows.Forms.IWin32Window parent)
        {
            return ("");
        }

        /// <summary>
        /// Measure paper with Capricorn.
        /// </summary>
        public void MeasurePaper()
        {
            // The earlier mode is saved here and restored in finally, so it comes back even when
            // the launch throws.
            EStationButtonMode previousMode = _measurementMode.StationButtonMode;
            try
            {
                //'4Color' instead of 'PressIn' to avoid Capricorn re-initialize
                _measurementMode.StationButtonMode= EStationButtonMode.FourColor;    

                _measureCapricornPaperInfoLauncher.Launch();
            }
            finally
            {
                _measurementMode.StationButtonMode = previousMode;
            }
        }
    }
}
