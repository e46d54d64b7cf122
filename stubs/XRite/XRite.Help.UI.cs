// Stand-in for the maker's XRite.Help.UI: help display (a dialog naming the help topic).
using System;
using System.Windows.Forms;

namespace XRite.Help.UI
{
	/// <summary>
	/// The help topic of one part of the program (e.g. "TE.htm"), shown on request.
	/// </summary>
	public class HelpEvent
	{
		private readonly Type _helpOwner;
		private readonly IWin32Window _owner;
		private readonly string _topic;

		public HelpEvent(Type helpOwner, IWin32Window owner, string topic)
		{
			_helpOwner = helpOwner;
			_owner = owner;
			_topic = topic;
		}

		public void DisplayHelpDialog()
		{
			MessageBox.Show(_owner, "Help topic: " + _topic, "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	public class HelpShower
	{
		private readonly Form _owner;
		private readonly bool _isBelrero;

		public HelpShower(Form owner, bool isBelrero)
		{
			_owner = owner;
			_isBelrero = isBelrero;
		}
	}
}
