using System;
using System.Windows.Forms;
using ATSIICore.Connection.Handheld;
using ATSIICore.Editors;

namespace Editors
{
	/// <summary>
	/// The editors window as ControllerIntelliTraxEditor drives it: editor panels, help, handheld
	/// state and the project template wizard.
	/// </summary>
	public interface IIntelliTraxEditorView : IWin32Window
	{
		event Action<EEditorType> EditorSelected;
		event Action HelpEvent;
		event Action HandheldConnectionEvent;
		event Action EditorsViewShown;
		event Action LaunchProjectTemplateWizard;

		Cursor Cursor { get; set; }
		bool HandheldConnected { set; }
		EConnectionType HandheldConnectionType { set; }
		bool IntelliTraxHandheldVisible { set; }
		bool ShowNonIntelliTraxHandheldButton { set; }
		bool IsProfileTargetEditorHidden { set; }
		bool ProfileTargetEditorEnabled { set; }
		bool LaunchProjectTemplateWizardVisible { set; }

		void AddControl(Control ctrl);
		void SelectControl(int iIndex);
		void CloseApplication();
	}
}
