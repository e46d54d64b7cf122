// Stand-in for the maker's ATSIICore.Help: creates the help events of the editors.
using System;
using System.Windows.Forms;
using XRite.Help.UI;

namespace ATSIICore.Help
{
	public static class HelpHelper
	{
		public static HelpEvent CreateHelpEvent(Type helpOwner, IWin32Window owner, string topic)
		{
			return new HelpEvent(helpOwner, owner, topic);
		}
	}
}
