// Stand-in for the maker's ATSIICore.Connection.Instrument: the Capricorn (ColorMunki) connection, its creator and its connection dialog.
using System;
using System.Windows.Forms;
using ATSIICore.CalibrationCheck;
using ATSIICore.Connection.Exact;
using ATSIICore.Connection.Handheld;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using GenericGUI;
using Handheld;
using XRite.Help.UI;
using XRite.Utility.Timers;
using XRite.XdsIII;

namespace ATSIICore.Connection.Instrument
{
	public interface IConnectionCreator
	{
		void CreateConnection(string name, uint port, ref int error);

		/// <summary>
		/// Opens the connection created last; throws with the reason when no instrument answers.
		/// </summary>
		void Connect();
	}

	public interface IDisconnectConnection
	{
		void Disconnect();
	}

	public interface IIntelliTraxConnectionModel
	{
		bool Connected { get; }
		string InstrumentName { get; set; }
		int ConnectionPort { get; set; }
		void Connect();
		void Disconnect();
		bool SetupCalibration();
		bool Calibrate();
		void MeasurePaper();
		bool CalibrationCheck(string strTargetFileSpec, ref string strReport, ref int iStatusCode);
		void TurnOffVacuum();
		string LaunchCalibrationCheckFileChooser(IWin32Window parent);
	}

	/// <summary>
	/// Serializes the calls to the instrument. The Capricorn answers through the virtual instrument while
	/// its file is in the data folder (FileLocationHelper's); otherwise the driver finds no device.
	/// </summary>
	public class ThreadSafeInstrument : InstrumentConnection
	{
		private readonly object _lock = new object();
		private readonly InstrumentOptions _instrumentOptions;
		private VirtualInstrumentConnection _virtualInstrument;

		public ThreadSafeInstrument(InstrumentOptions instrumentOptions)
		{
			_instrumentOptions = instrumentOptions;
		}

		public override bool IsOpen
		{
			get { lock (_lock) return _virtualInstrument != null; }
		}

		public override void Open(string name, uint port)
		{
			lock (_lock)
			{
				if (!VirtualInstrumentConnection.IsVirtualConnectionEnabled(null))
				{
					base.Open(name, port);
				}
				var virtualInstrument = new VirtualInstrumentConnection(null);
				virtualInstrument.Connect(port.ToString());
				_virtualInstrument = virtualInstrument;
			}
		}

		public override void Close()
		{
			lock (_lock) _virtualInstrument = null;
		}

		public override double[] Measure(string sample)
		{
			lock (_lock) return _virtualInstrument == null ? base.Measure(sample) : _virtualInstrument.Measure(sample);
		}
	}

	public class CapricornInstrumentConnectionWrapper : ICapricornIO
	{
		private readonly InstrumentOptions _instrumentOptions;
		private readonly KeepAliveTimer _keepAliveTimer;

		public CapricornInstrumentConnectionWrapper(ThreadSafeInstrument instrument, InstrumentOptions instrumentOptions, KeepAliveTimer keepAliveTimer)
		{
			Instrument = instrument;
			_instrumentOptions = instrumentOptions;
			_keepAliveTimer = keepAliveTimer;
		}

		public ThreadSafeInstrument Instrument { get; private set; }
	}

	/// <summary>
	/// Connects and disconnects the Capricorn and reports whether it is connected.
	/// </summary>
	public class CapricornConnectionCreator : IHandheldConnectionStatus, IConnectionCreator, IDisconnectConnection, IInstrumentOpticsType
	{
		private readonly CapricornInstrumentConnectionWrapper _connection;
		private readonly ReceiverUserError _errorReceiver;
		private readonly CapricornCommandFactory _commandFactory;
		private readonly SimpleResultErrorChecker _resultChecker;
		private readonly InstrumentOptions _instrumentOptions;
		private readonly IConfigurationSettings _configurationSettings;
		private string _name;
		private uint _port;

		public CapricornConnectionCreator(CapricornInstrumentConnectionWrapper connection, ReceiverUserError errorReceiver, CapricornCommandFactory commandFactory,
			SimpleResultErrorChecker resultChecker, InstrumentOptions instrumentOptions, IConfigurationSettings configurationSettings)
		{
			_connection = connection;
			_errorReceiver = errorReceiver;
			_commandFactory = commandFactory;
			_resultChecker = resultChecker;
			_instrumentOptions = instrumentOptions;
			_configurationSettings = configurationSettings;
		}

		public bool IsDeviceConnected
		{
			get { return _connection.Instrument.IsOpen; }
		}

		public EConnectionType GetConnectionType()
		{
			return IsDeviceConnected ? EConnectionType.Wired : EConnectionType.None;
		}

		/// <summary>
		/// Closes any open connection and keeps the instrument that Connect opens. Keeping it cannot
		/// fail, so error is left as given.
		/// </summary>
		public void CreateConnection(string name, uint port, ref int error)
		{
			_connection.Instrument.Close();
			_name = name;
			_port = port;
		}

		public void Connect()
		{
			_connection.Instrument.Open(_name, _port);
		}

		public void Disconnect()
		{
			_connection.Instrument.Close();
		}
	}

	public class IntelliTraxConnectionConstructor
	{
		private readonly IIntelliTraxConnectionModel _model;
		private readonly Shower _shower;
		private readonly CalibrationCheckReportGenerator _reportGenerator;
		private readonly HelpShower _helpShower;
		private readonly ILEDController _ledController;
		private readonly GenericStationButtonReceiverContainer _stationButtons;
		private readonly PressToolOptionsFromIniFile _pressToolOptions;

		public IntelliTraxConnectionConstructor(IIntelliTraxConnectionModel model, Shower shower, CalibrationCheckReportGenerator reportGenerator, HelpShower helpShower,
			ILEDController ledController, GenericStationButtonReceiverContainer stationButtons, PressToolOptionsFromIniFile pressToolOptions)
		{
			_model = model;
			_shower = shower;
			_reportGenerator = reportGenerator;
			_helpShower = helpShower;
			_ledController = ledController;
			_stationButtons = stationButtons;
			_pressToolOptions = pressToolOptions;
		}

		/// <summary>
		/// The dialog: name and port, Connect (with them), Disconnect, Calibrate, Measure paper, Close.
		/// </summary>
		public Form Construct()
		{
			var dialog = new ConnectionDialog("Instrument connection", () => _model.Connected ? "Connected." : "Not connected.");
			ComboBox name = dialog.AddField("Name", _model.InstrumentName);
			ComboBox port = dialog.AddField("Port", _model.ConnectionPort.ToString());
			dialog.AddButton("Connect", () =>
			{
				_model.InstrumentName = name.Text;
				_model.ConnectionPort = int.Parse(port.Text);
				_model.Connect();
			});
			dialog.AddButton("Disconnect", _model.Disconnect);
			dialog.AddButton("Calibrate", () =>
			{
				if (!_model.SetupCalibration() || !_model.Calibrate())
				{
					throw new InvalidOperationException("The instrument could not be calibrated: is it connected?");
				}
			});
			dialog.AddButton("Measure paper", _model.MeasurePaper);
			dialog.AddButton("Close", dialog.Close);
			return dialog;
		}
	}

	public class CapricornHandheldConnectionLauncher : IHandheldConnectionLauncher
	{
		private readonly IntelliTraxConnectionConstructor _constructor;

		public CapricornHandheldConnectionLauncher(IntelliTraxConnectionConstructor constructor)
		{
			_constructor = constructor;
		}

		public void Launch(IWin32Window owner)
		{
			using (Form dialog = _constructor.Construct())
			{
				dialog.ShowDialog(owner);
			}
		}
	}
}
