// Stand-in for the maker's XRite.Utility.Diagnostics: one running instance per program and user.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATSIICore.Util;

namespace XRite.Utility.Diagnostics
{
	/// <summary>
	/// The first instance holds a lock on "&lt;program&gt;.lock" in the user's settings folder (a byte-range
	/// lock, which Mono enforces across processes) and watches "&lt;program&gt;.front" beside it. A later
	/// instance finds the lock taken, touches that file, so the first brings its window to the front, and exits.
	/// </summary>
	public static class UniqueAppEnforcer
	{
		private static FileStream _lock;
		private static FileSystemWatcher _watcher;

		public static void BringOtherToFrontAndExitIfNotUnique()
		{
			if (_lock != null)
			{
				return;
			}
			string name = AppDomain.CurrentDomain.FriendlyName;
			string folder = Directory.CreateDirectory(FileLocationHelper.SettingsFolder).FullName;
			var stream = new FileStream(Path.Combine(folder, name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			try
			{
				stream.Lock(0, 1);
			}
			catch (IOException)
			{
				stream.Dispose();
				File.WriteAllText(Path.Combine(folder, name + ".front"), DateTime.Now.ToString("o"));
				Environment.Exit(0);
			}
			_lock = stream;
			_watcher = new FileSystemWatcher(folder, name + ".front");
			_watcher.Created += (s, e) => BringToFront();
			_watcher.Changed += (s, e) => BringToFront();
			_watcher.EnableRaisingEvents = true;
		}

		private static void BringToFront()
		{
			Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
			if (form != null)
			{
				form.BeginInvoke((Action)(() =>
				{
					if (form.WindowState == FormWindowState.Minimized)
					{
						form.WindowState = FormWindowState.Normal;
					}
					form.Activate();
				}));
			}
		}
	}
}
