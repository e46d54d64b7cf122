// Stand-in for the maker's XRite.XdsIII driver: the connection to an instrument on a port (this driver finds no device).
using System;

namespace XRite.XdsIII
{
	/// <summary>
	/// A connection that has a device to talk to overrides these members.
	/// </summary>
	public class InstrumentConnection
	{
		public virtual bool IsOpen
		{
			get { return false; }
		}

		public virtual void Open(string name, uint port)
		{
			throw new InvalidOperationException(string.Format("No instrument \"{0}\" found on port {1}.", name, port));
		}

		public virtual void Close()
		{
		}

		/// <summary>
		/// The sample's reflectances in percent.
		/// </summary>
		public virtual double[] Measure(string sample)
		{
			throw new InvalidOperationException("The instrument is not connected.");
		}
	}
}
