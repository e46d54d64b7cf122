// Stand-in for the maker's Handheld library: the one device manager that connects the handheld instrument and reports its state.
using ATSIICore;
using ATSIICore.Connection;
using ATSIICore.Connection.Exact;
using ATSIICore.Connection.Handheld;

namespace Handheld
{
	public interface IHandheldConnectionStatus
	{
		bool IsDeviceConnected { get; }
		EConnectionType GetConnectionType();
	}

	public interface IHandheldDeviceManager : IHandheldConnectionStatus
	{
		/// <summary>
		/// Connects the handheld on the port; throws with the reason when no instrument answers.
		/// </summary>
		void AddDevice(string port);
		void RemoveDevice();
	}

	/// <summary>
	/// Connects through the instrument connection the application registered with HandheldDeviceFactory
	/// before Initialize.
	/// </summary>
	public class HandheldDeviceManager : IHandheldDeviceManager
	{
		private static readonly HandheldDeviceManager _instance = new HandheldDeviceManager();
		private InstrumentOptions _instrumentOptions;
		private ICurrentSystemCalSpaceType _currentSystemCalSpace;
		private IInstrumentConnectionAries _connection;

		public static HandheldDeviceManager GetInstance()
		{
			return _instance;
		}

		/// <summary>
		/// Ports that lead to Bluetooth handhelds: this stand-in has no Bluetooth stack, so none.
		/// </summary>
		public string[] BluetoothSystemInfo
		{
			get { return new string[0]; }
		}

		public bool IsDeviceConnected
		{
			get { return _connection != null && _connection.IsConnected; }
		}

		public void SetInstrumentOptions(InstrumentOptions instrumentOptions)
		{
			_instrumentOptions = instrumentOptions;
		}

		public void SetCurrentSystemHolders(ICurrentSystemCalSpaceType currentSystemCalSpace)
		{
			_currentSystemCalSpace = currentSystemCalSpace;
		}

		public void Initialize()
		{
			_connection = HandheldDeviceFactory.HandheldDeviceAries;
		}

		public bool IsHandheldEnabled()
		{
			return _instrumentOptions.GetHandheldModel() != EHandheldType.NONE;
		}

		public EConnectionType GetConnectionType()
		{
			return IsDeviceConnected ? EConnectionType.Wired : EConnectionType.None;
		}

		public void AddDevice(string port)
		{
			_connection.Connect(port);
		}

		public void RemoveDevice()
		{
			_connection.Disconnect();
		}
	}

	public class HandheldDeviceManagerInstanceGetter
	{
	}

	public class VirtualHandheldHelperFactory
	{
	}

	public class HandheldEventHelper
	{
		private readonly HandheldDeviceManagerInstanceGetter _instanceGetter;
		private readonly VirtualHandheldHelperFactory _virtualHelperFactory;

		public HandheldEventHelper(HandheldDeviceManagerInstanceGetter instanceGetter, VirtualHandheldHelperFactory virtualHelperFactory)
		{
			_instanceGetter = instanceGetter;
			_virtualHelperFactory = virtualHelperFactory;
		}
	}
}
