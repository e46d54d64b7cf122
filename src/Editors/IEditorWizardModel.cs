using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore.ColorLibrary;
using XRite.ColorContainer;

namespace Editors
{
	/// <summary>
	/// The project template wizard's state and rules, as EditorWizardPresenter and
	/// EditorsWizardLauncher use them.
	/// </summary>
	public interface IEditorWizardModel
	{
		EEditorWizardStep CurrentStep { get; }
		bool ExitApplicationOnExit { get; set; }
		bool LaunchWizardOnStartup { get; set; }

		void InitWizard();
		/// <summary>
		/// The presenter calls SaveProject right after this reaches Finish, and calls
		/// DecrementWizardStep if saving throws an ApplicationException.
		/// </summary>
		void IncrementWizardStep();
		void DecrementWizardStep();
		string GetTitleFor(EEditorWizardStep editorWizardStep);
		string GetInstructionsFor(EEditorWizardStep editorWizardStep);
		string GetActionTextFor(EEditorWizardStep editorWizardStep);
		string GetSecondaryActionTextFor(EEditorWizardStep editorWizardStep);

		string GetProjectTemplateName();
		bool IsProjectTemplateNameAvailable();
		bool IsProjectNameValid(string projectName);
		bool DoesProjectNameAlreadyExist(string projectName);
		void UpdateProjectName(string projectName);
		void ClearExistingProject();
		List<string> GetProjectTemplateList();
		void LoadProjectTemplate(string projectTemplateName);
		/// <summary>
		/// The message of an ApplicationException is shown to the user as an error, and the wizard
		/// stays on the step before Finish.
		/// </summary>
		void SaveProject();

		string ProjectPressName { get; set; }
		List<string> GetPressList();
		/// <summary>
		/// A null or empty name leaves the choice unchanged. The same holds for CreateColorbar and
		/// ImportColorbar.
		/// </summary>
		string CreatePress(IWin32Window owner);
		bool IsPressSelected();

		List<string> GetTargetLibraryList();
		TargetNameAndLibraryPair ProjectPaper { get; }
		TargetNameAndLibraryPair ProjectPaperBack { get; }
		void SetProjectPaper(string name, string libraryName);
		void SetProjectPaperBack(string name, string libraryName);
		List<IColorContainer> GetAvailablePapersForLibrary(string libraryName);
		/// <summary>
		/// The index is into GetTargetLibraryList. A null result leaves the choice unchanged, as it
		/// does for CreateInk.
		/// </summary>
		TargetNameAndLibraryPair CreatePaper(IWin32Window owner, int selectedPaperLibraryIndex);
		bool IsPaperSelected(bool isFront);
		bool IsPaperSelectionComplete();

		int NumberOfFrontInkwells { get; }
		int NumberOfBackInkwells { get; }
		/// <summary>
		/// A number, shown in the unit's button label.
		/// </summary>
		int GetInkUnitDescription(int inkwellIndex, bool isFront);
		/// <summary>
		/// Color.Empty draws the unit in the system control colour.
		/// </summary>
		Color GetInkColor(int inkwellIndex, bool isFront);
		TargetNameAndLibraryPair GetProjectInk(int inkIndex);
		TargetNameAndLibraryPair GetProjectInkBack(int inkIndex);
		/// <summary>
		/// A null name and library empty the unit.
		/// </summary>
		void SetProjectInk(int inkwellIndex, bool isFront, string name, string library);
		List<IColorContainer> GetTargetInksForLibrary(string library);
		TargetNameAndLibraryPair CreateInk(IWin32Window owner, int selectedTargetLibraryIndex);
		bool AreEnoughInkUnitsFilled();
		bool AreInksSelected();

		string ProjectColorbar { get; set; }
		string ProjectColorbarBack { get; set; }
		List<string> GetColorbarList();
		string CreateColorbar(IWin32Window owner);
		string ImportColorbar(IWin32Window owner);
		bool IsColorbarSelected(bool isFront);
		bool IsColorbarSelectionComplete();
	}
}
