using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ATSIICore.ColorLibrary;
using IntelliTraxEditors.Resources;

namespace Editors
{
	/// <summary>
	/// Runs the project template wizard: shows the model's current step in the dialog, applies the
	/// user's choices to the model and moves between the steps. Next is refused while a step is
	/// incomplete; going on to the finish step saves the template.
	/// </summary>
	public class EditorWizardPresenter
	{
		private readonly IEditorWizardModel _model;
		private readonly DlgEditorWizard _view;
		private readonly GenericGUI.Shower _shower;
		private readonly WizardHelpLauncher _helpLauncher;

		private string _loadedTemplateName;
		private int _selectedInkUnit;

		public EditorWizardPresenter(IEditorWizardModel model, DlgEditorWizard view, GenericGUI.Shower shower, WizardHelpLauncher helpLauncher)
		{
			_model = model;
			_view = view;
			_shower = shower;
			_helpLauncher = helpLauncher;

			_view.NextClicked += OnNext;
			_view.BackClicked += OnBack;
			_view.HelpClicked += () => _helpLauncher.ShowHelp(_view);
			_view.RestartClicked += OnRestart;
			_view.ExitClicked += OnExit;
			// The option list depends on the selected library, so changing the library rebuilds
			// it.
			_view.LibraryChanged += ShowOptions;
			_view.InkUnitClicked += OnInkUnitClicked;
			_view.CreateOrSelectPanel.ActionClickedEvent += OnAction;
			_view.CreateOrSelectPanel.SecondaryActionClickedEvent += OnSecondaryAction;
			_view.CreateOrSelectPanel.OptionSelectedEvent += OnOptionSelected;
			// The checkbox takes the model's value before the handler below is attached, so this
			// first set does not write back to the model.
			_view.LaunchOnStartup = _model.LaunchWizardOnStartup;
			_view.LaunchOnStartupChanged += () => _model.LaunchWizardOnStartup = _view.LaunchOnStartup;

			// Every handler is attached before the first step is shown.
			OnRestart();
		}

		private EEditorWizardStep Step
		{
			get { return _model.CurrentStep; }
		}

		private bool IsInkStep
		{
			get { return Step == EEditorWizardStep.SelectInks || Step == EEditorWizardStep.SelectInksBack; }
		}

		private bool IsLibraryStep
		{
			get { return IsInkStep || Step == EEditorWizardStep.Paper || Step == EEditorWizardStep.PaperBack; }
		}

		private void ShowStep()
		{
			_view.Title = _model.GetTitleFor(Step);
			_view.Instructions = _model.GetInstructionsFor(Step);
			_view.ShowControlsFor(Step == EEditorWizardStep.ProjectTemplate, IsLibraryStep, IsInkStep, Step == EEditorWizardStep.Finish);
			_view.BackEnabled = Step != EEditorWizardStep.ProjectTemplate;
			// The model gives the ink steps no action texts; their actions are Create and Empty.
			_view.ActionText = IsInkStep ? GetLocalizedString("Create...") : _model.GetActionTextFor(Step);
			_view.SecondaryActionText = IsInkStep ? GetLocalizedString("Empty") : _model.GetSecondaryActionTextFor(Step);
			if (Step == EEditorWizardStep.ProjectTemplate)
			{
				_view.NameText = _model.GetProjectTemplateName();
			}
			if (IsInkStep)
			{
				// Each ink step starts on the first unit. This comes before ShowLibraries and
				// ShowOptions, which read it through Chosen.
				_selectedInkUnit = 0;
			}
			if (IsLibraryStep)
			{
				// The libraries come before the options, because the options are read from the
				// selected library.
				ShowLibraries();
			}
			ShowOptions();
		}

		/// <summary>
		/// Selects the library of the current choice, else keeps the one selected, else the first.
		/// </summary>
		private void ShowLibraries()
		{
			var libraries = _model.GetTargetLibraryList();
			var chosen = Chosen();
			// Looked up before the items are replaced, because replacing them loses the current
			// selection.
			int index = libraries.IndexOf(chosen != null ? chosen.Library : _view.SelectedLibrary);
			_view.Libraries = libraries;
			// Math.Min(0, Count - 1) gives the first library, or -1 when there are none. For
			// example, 3 libraries give 0 and none give -1.
			_view.SelectedLibraryIndex = index >= 0 ? index : Math.Min(0, libraries.Count - 1);
		}

		private void ShowOptions()
		{
			var options = Options();
			var chosen = Chosen();
			_view.CreateOrSelectPanel.Options = options;
			// A choice from a library other than the one shown is not highlighted. A name missing
			// from the list gives -1, no selection.
			_view.CreateOrSelectPanel.SelectedOptionIndex = chosen != null && (chosen.Library == null || chosen.Library == _view.SelectedLibrary) ? options.IndexOf(chosen.Name) : -1;
			if (IsInkStep)
			{
				ShowInkUnits();
			}
		}

		private void ShowInkUnits()
		{
			bool isFront = Step == EEditorWizardStep.SelectInks;
			int units = isFront ? _model.NumberOfFrontInkwells : _model.NumberOfBackInkwells;
			var labels = new List<string>();
			var colors = new List<Color>();
			for (int unit = 0; unit < units; unit++)
			{
				var ink = isFront ? _model.GetProjectInk(unit) : _model.GetProjectInkBack(unit);
				// The ink's name, when the unit has one, goes on a second line of the button.
				labels.Add(string.Format(GetLocalizedString("Unit {0}"), _model.GetInkUnitDescription(unit, isFront)) + (ink == null ? "" : "\n" + ink.Name));
				colors.Add(_model.GetInkColor(unit, isFront));
			}
			_view.SetInkUnits(labels, colors, _selectedInkUnit);
		}

		private List<string> Options()
		{
			switch (Step)
			{
				case EEditorWizardStep.ProjectTemplate:
					return _model.GetProjectTemplateList();
				case EEditorWizardStep.Press:
					return _model.GetPressList();
				case EEditorWizardStep.Paper:
				case EEditorWizardStep.PaperBack:
					return _model.GetAvailablePapersForLibrary(_view.SelectedLibrary).Select(paper => paper.Name).ToList();
				case EEditorWizardStep.SelectInks:
				case EEditorWizardStep.SelectInksBack:
					// Without a selected library the ink steps offer nothing.
					return _view.SelectedLibrary == null ? new List<string>() : _model.GetTargetInksForLibrary(_view.SelectedLibrary).Select(ink => ink.Name).ToList();
				case EEditorWizardStep.Colorbar:
				case EEditorWizardStep.ColorbarBack:
					return _model.GetColorbarList();
				default:
					return new List<string>();
			}
		}

		/// <summary>
		/// The step's current choice; the library is null for names outside the colour libraries.
		/// </summary>
		private TargetNameAndLibraryPair Chosen()
		{
			switch (Step)
			{
				case EEditorWizardStep.ProjectTemplate:
					return Named(_loadedTemplateName);
				case EEditorWizardStep.Press:
					return Named(_model.ProjectPressName);
				case EEditorWizardStep.Paper:
					return _model.ProjectPaper;
				case EEditorWizardStep.PaperBack:
					return _model.ProjectPaperBack;
				case EEditorWizardStep.SelectInks:
					return _model.GetProjectInk(_selectedInkUnit);
				case EEditorWizardStep.SelectInksBack:
					return _model.GetProjectInkBack(_selectedInkUnit);
				case EEditorWizardStep.Colorbar:
					return Named(_model.ProjectColorbar);
				case EEditorWizardStep.ColorbarBack:
					return Named(_model.ProjectColorbarBack);
				default:
					return null;
			}
		}

		private static TargetNameAndLibraryPair Named(string name)
		{
			// A null or empty name means no choice.
			return string.IsNullOrEmpty(name) ? null : new TargetNameAndLibraryPair(name, null);
		}

		private void Choose(TargetNameAndLibraryPair choice)
		{
			switch (Step)
			{
				case EEditorWizardStep.ProjectTemplate:
					_model.LoadProjectTemplate(choice.Name);
					// Remembered so that AcceptName knows a template was loaded and the template
					// step can highlight it.
					_loadedTemplateName = choice.Name;
					_view.NameText = choice.Name;
					break;
				case EEditorWizardStep.Press:
					_model.ProjectPressName = choice.Name;
					break;
				case EEditorWizardStep.Paper:
					_model.SetProjectPaper(choice.Name, choice.Library);
					break;
				case EEditorWizardStep.PaperBack:
					_model.SetProjectPaperBack(choice.Name, choice.Library);
					break;
				case EEditorWizardStep.SelectInks:
				case EEditorWizardStep.SelectInksBack:
					_model.SetProjectInk(_selectedInkUnit, Step == EEditorWizardStep.SelectInks, choice.Name, choice.Library);
					break;
				case EEditorWizardStep.Colorbar:
					_model.ProjectColorbar = choice.Name;
					break;
				case EEditorWizardStep.ColorbarBack:
					_model.ProjectColorbarBack = choice.Name;
					break;
			}
		}

		private void OnOptionSelected(string option)
		{
			// Only papers and inks carry a library.
			Choose(new TargetNameAndLibraryPair(option, IsLibraryStep ? _view.SelectedLibrary : null));
			if (IsInkStep)
			{
				// Refreshes the unit buttons so the new ink's name and colour show.
				ShowInkUnits();
			}
		}

		/// <summary>
		/// Create: the editor registered for the step's kind creates the item, which becomes the
		/// choice. Papers and inks are created in the selected library.
		/// </summary>
		private void OnAction()
		{
			// Papers and inks are created by the library's index, so nothing happens without one.
			if (IsLibraryStep && _view.SelectedLibraryIndex < 0)
			{
				return;
			}
			TargetNameAndLibraryPair created;
			switch (Step)
			{
				case EEditorWizardStep.Press:
					created = Named(_model.CreatePress(_view));
					break;
				case EEditorWizardStep.Paper:
				case EEditorWizardStep.PaperBack:
					created = _model.CreatePaper(_view, _view.SelectedLibraryIndex);
					break;
				case EEditorWizardStep.SelectInks:
				case EEditorWizardStep.SelectInksBack:
					created = _model.CreateInk(_view, _view.SelectedLibraryIndex);
					break;
				default:
					// Any step not listed above creates a colour bar.
					created = Named(_model.CreateColorbar(_view));
					break;
			}
			ChooseAndShow(created);
		}

		/// <summary>
		/// Empty on the ink steps, Import on the colour bar steps.
		/// </summary>
		private void OnSecondaryAction()
		{
			if (IsInkStep)
			{
				// A null name and library empty the selected unit.
				_model.SetProjectInk(_selectedInkUnit, Step == EEditorWizardStep.SelectInks, null, null);
				ShowOptions();
				return;
			}
			ChooseAndShow(Named(_model.ImportColorbar(_view)));
		}

		private void ChooseAndShow(TargetNameAndLibraryPair choice)
		{
			if (choice == null)
			{
				return;
			}
			Choose(choice);
			if (IsLibraryStep)
			{
				// The library list follows the new choice, whose library may differ from the one
				// that was selected.
				ShowLibraries();
			}
			ShowOptions();
		}

		private void OnInkUnitClicked(int unit)
		{
			_selectedInkUnit = unit;
			// The library list follows the clicked unit's ink before its options are shown.
			ShowLibraries();
			ShowOptions();
		}

		private void OnNext()
		{
			string refusal = Step == EEditorWizardStep.ProjectTemplate ? AcceptName(_view.NameText) : RefusalOfIncompleteStep();
			if (refusal != null)
			{
				_shower.ShowMessage(refusal);
				return;
			}
			// The step advances first, because reaching Finish is what saves. An
			// ApplicationException from saving steps back to the last step and shows its message.
			_model.IncrementWizardStep();
			if (Step == EEditorWizardStep.Finish)
			{
				try
				{
					_model.SaveProject();
				}
				catch (ApplicationException exception)
				{
					_model.DecrementWizardStep();
					_shower.ShowError(exception.Message);
					return;
				}
			}
			ShowStep();
		}

		/// <summary>
		/// The current template's own name is kept. A new name must be valid and unused; it starts
		/// a new template when the current one was loaded, else it names the current one.
		/// </summary>
		private string AcceptName(string name)
		{
			// Spaces around the typed name are ignored here, so the unchanged name passes without
			// the other checks.
			if (_model.IsProjectTemplateNameAvailable() && name.Trim() == _model.GetProjectTemplateName())
			{
				return null;
			}
			if (!_model.IsProjectNameValid(name))
			{
				return GetLocalizedString("Enter a name for the project template.");
			}
			if (_model.DoesProjectNameAlreadyExist(name))
			{
				return string.Format(GetLocalizedString("A project template named '{0}' already exists. Select it in the list to edit it, or enter another name."), name.Trim());
			}
			// A new name after loading a template starts a new one rather than renaming the loaded
			// one. Forgetting the loaded name keeps later Next clicks from clearing again.
			if (_loadedTemplateName != null)
			{
				_model.ClearExistingProject();
				_loadedTemplateName = null;
			}
			_model.UpdateProjectName(name);
			return null;
		}

		/// <summary>
		/// A front step needs its own side; the last step of a kind needs both sides of a
		/// perfecting press.
		/// </summary>
		private string RefusalOfIncompleteStep()
		{
			bool isComplete;
			switch (Step)
			{
				case EEditorWizardStep.Press:
					isComplete = _model.IsPressSelected();
					break;
				case EEditorWizardStep.Paper:
					isComplete = _model.IsPaperSelected(true);
					break;
				case EEditorWizardStep.PaperBack:
					isComplete = _model.IsPaperSelectionComplete();
					break;
				case EEditorWizardStep.SelectInks:
					isComplete = _model.AreEnoughInkUnitsFilled();
					break;
				case EEditorWizardStep.SelectInksBack:
					isComplete = _model.AreInksSelected();
					break;
				case EEditorWizardStep.Colorbar:
					isComplete = _model.IsColorbarSelected(true);
					break;
				case EEditorWizardStep.ColorbarBack:
					isComplete = _model.IsColorbarSelectionComplete();
					break;
				default:
					isComplete = true;
					break;
			}
			// The refusal repeats the step's instructions.
			return isComplete ? null : string.Format(GetLocalizedString("This step is not complete. {0}"), _model.GetInstructionsFor(Step));
		}

		private void OnBack()
		{
			// Back is disabled on the first step (see ShowStep), so this does not run there.
			_model.DecrementWizardStep();
			ShowStep();
		}

		private void OnRestart()
		{
			_model.InitWizard();
			// Forgetting the loaded template makes AcceptName treat the next name as new.
			_loadedTemplateName = null;
			ShowStep();
		}

		private void OnExit()
		{
			// Set before closing, so the flag is already in place once the dialog has closed.
			_model.ExitApplicationOnExit = true;
			_view.Close();
		}

		private static string GetLocalizedString(string localizeKey)
		{
			return ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString(localizeKey);
		}
	}
}
