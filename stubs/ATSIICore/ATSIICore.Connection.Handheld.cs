// Stand-in for the maker's ATSIICore.Connection.Handheld: the handheld connection dialog, its model and launcher.
using System.Linq;
using System.Windows.Forms;
using GenericGUI;
using Handheld;
using XRite.Utility.Application;

namespace ATSIICore.Connection.Handheld
{
	public enum EConnectionType
	{
		None,
		Wired
	}

	public enum EHandheldType
	{
		ARIES,
		BELRERO_DUAL_INSTRUMENT,
		NONE
	}

	public interface IHandheldConnectionLauncher
	{
		/// <summary>
		/// Lets the user connect or disconnect the instrument, modal over the owner.
		/// </summary>
		void Launch(IWin32Window owner);
	}

	public class HandheldConnectionLauncher : IHandheldConnectionLauncher
	{
		private readonly HandheldConnectionConstructor _constructor;
		private readonly Shower _shower;

		public HandheldConnectionLauncher(HandheldConnectionConstructor constructor, Shower shower)
		{
			_constructor = constructor;
			_shower = shower;
		}

		public void Launch(IWin32Window owner)
		{
			using (Form dialog = _constructor.Construct())
			{
				dialog.ShowDialog(owner);
			}
		}
	}

	public class HandheldConnectionConstructor
	{
		private readonly HandheldConnectionModel _model;
		private readonly IHandheldDeviceManager _deviceManager;
		private readonly Shower _shower;
		private readonly HandheldCalSpaceNagShower _calSpaceNagShower;
		private readonly bool _isBelrero;

		public HandheldConnectionConstructor(HandheldConnectionModel model, IHandheldDeviceManager deviceManager, Shower shower, HandheldCalSpaceNagShower calSpaceNagShower, bool isBelrero)
		{
			_model = model;
			_deviceManager = deviceManager;
			_shower = shower;
			_calSpaceNagShower = calSpaceNagShower;
			_isBelrero = isBelrero;
		}

		/// <summary>
		/// The dialog: the port, Connect, Disconnect, Close and a status line.
		/// </summary>
		public Form Construct()
		{
			var dialog = new ConnectionDialog("Handheld connection " + _model.InstrumentName, () => _model.IsConnected ? "Connected on " + _model.Port + "." : "Not connected.");
			ComboBox port = dialog.AddField("Port", _model.Port, _model.GetPortNames());
			dialog.AddButton("Connect", () => _model.Connect(port.Text));
			dialog.AddButton("Disconnect", _model.Disconnect);
			dialog.AddButton("Close", dialog.Close);
			return dialog;
		}
	}

	/// <summary>
	/// Connects the handheld through the device manager on the port the user picks.
	/// </summary>
	public class HandheldConnectionModel
	{
		private readonly SerialPortSystemInfoDefaults _serialPorts;
		private readonly IHandheldDeviceManager _deviceManager;
		private readonly HandheldDeviceManager _handheldDeviceManager;
		private readonly SerialPortCommunicationHandler _communicationHandler;
		private readonly InstrumentOptions _instrumentOptions;
		private readonly string[] _bluetoothPorts;
		private readonly EApplicationType _applicationType;

		public HandheldConnectionModel(SerialPortSystemInfoDefaults serialPorts, IHandheldDeviceManager deviceManager, string instrumentName, HandheldDeviceManager handheldDeviceManager,
			SerialPortCommunicationHandler communicationHandler, InstrumentOptions instrumentOptions, string[] bluetoothPorts, EApplicationType applicationType)
		{
			_serialPorts = serialPorts;
			_deviceManager = deviceManager;
			InstrumentName = instrumentName;
			_handheldDeviceManager = handheldDeviceManager;
			_communicationHandler = communicationHandler;
			_instrumentOptions = instrumentOptions;
			_bluetoothPorts = bluetoothPorts;
			_applicationType = applicationType;
			Port = GetPortNames().FirstOrDefault() ?? "COM1";
		}

		public string InstrumentName { get; private set; }

		/// <summary>
		/// The port connected last, else the first port of the system.
		/// </summary>
		public string Port { get; private set; }

		public bool IsConnected
		{
			get { return _deviceManager.IsDeviceConnected; }
		}

		public string[] GetPortNames()
		{
			return _serialPorts.GetPortNames().Concat(_bluetoothPorts).ToArray();
		}

		public void Connect(string port)
		{
			_deviceManager.AddDevice(port);
			Port = port;
		}

		public void Disconnect()
		{
			_deviceManager.RemoveDevice();
		}
	}

	public class HandheldCalSpaceNagShower
	{
		private readonly ATS2IniFile _ats2IniFile;
		private readonly Shower _shower;

		public HandheldCalSpaceNagShower(ATS2IniFile ats2IniFile, Shower shower)
		{
			_ats2IniFile = ats2IniFile;
			_shower = shower;
		}
	}
}
