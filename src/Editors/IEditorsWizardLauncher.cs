using System.Windows.Forms;

namespace Editors
{
	/// <summary>
	/// Opens the project template wizard where the application supports it.
	/// </summary>
	public interface IEditorsWizardLauncher
	{
		void LaunchTutorial(IWin32Window owner);
		bool IsLaunchTutorialOnStartup();
		bool IsExitEditorsRequested();
		bool IsEditorsTutorialSupported();
	}
}
