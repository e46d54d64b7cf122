using System.Windows.Forms;
using ATSIICore.Help;

namespace Editors
{
	/// <summary>
	/// Shows the project template wizard's help topic over the wizard.
	/// </summary>
	public class WizardHelpLauncher
	{
		private const string HelpTopic = "JTW.htm";

		public void ShowHelp(IWin32Window owner)
		{
			HelpHelper.CreateHelpEvent(GetType(), owner, HelpTopic).DisplayHelpDialog();
		}
	}
}
