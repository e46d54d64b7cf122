// Stand-in for the maker's ATSIICore.Connection.Exact: the handheld's serial connection (no device here) and the virtual instrument.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ATSIICore.Util;

namespace ATSIICore.Connection.Exact
{
	public interface IInstrumentConnectionAries
	{
		bool IsConnected { get; }

		/// <summary>
		/// Throws with the reason when no instrument answers on the port.
		/// </summary>
		void Connect(string port);
		void Disconnect();
	}

	/// <summary>
	/// The handheld on a serial port. This stand-in has no serial driver, so it never finds a device.
	/// </summary>
	public class InstrumentConnectionAries : IInstrumentConnectionAries
	{
		public bool IsConnected
		{
			get { return false; }
		}

		public void Connect(string port)
		{
			throw new InvalidOperationException(string.Format("No instrument found on port {0}.", port));
		}

		public void Disconnect()
		{
		}
	}

	/// <summary>
	/// The virtual instrument, enabled by the file VirtualInstrument.txt in the data folder. It connects on
	/// any port while that file exists and answers each measurement from it. The file is plain text, one
	/// sample a line: the sample's name, a colon, then its reflectances in percent separated by spaces,
	/// e.g. 400 to 700 nm in 10 nm steps: "PAPER: 82 83.5 85 ...". Lines without a colon and lines
	/// starting with '#' are skipped. The paper measurement reads the sample PAPER.
	/// </summary>
	public class VirtualInstrumentConnection : IInstrumentConnectionAries
	{
		public const string FileName = "VirtualInstrument.txt";

		public VirtualInstrumentConnection(FileLocationHelper fileLocationHelper)
		{
		}

		public bool IsConnected { get; private set; }

		private static string FilePath
		{
			get { return Path.Combine(FileLocationHelper.DataFolder, FileName); }
		}

		public static bool IsVirtualConnectionEnabled(FileLocationHelper fileLocationHelper)
		{
			return File.Exists(FilePath);
		}

		public void Connect(string port)
		{
			if (!File.Exists(FilePath))
			{
				throw new InvalidOperationException(string.Format("No virtual instrument: {0} is missing.", FilePath));
			}
			IsConnected = true;
		}

		public void Disconnect()
		{
			IsConnected = false;
		}

		public double[] Measure(string sample)
		{
			if (!IsConnected)
			{
				throw new InvalidOperationException("The instrument is not connected.");
			}
			foreach (string line in File.ReadAllLines(FilePath).Where(l => !l.StartsWith("#")))
			{
				string[] parts = line.Split(':');
				if (parts.Length == 2 && parts[0].Trim() == sample)
				{
					return parts[1].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
				}
			}
			throw new InvalidOperationException(string.Format("The virtual instrument has no {0} measurement in {1}.", sample, FilePath));
		}
	}
}
