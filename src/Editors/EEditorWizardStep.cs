/*
 * Lists the editor wizard's steps, with separate front and back variants.
 */
namespace Editors
{
    public enum EEditorWizardStep
    {
        ProjectTemplate,
        Press,
        Paper,
        PaperBack,
        SelectInks,
        SelectInksBack,
        Colorbar,
        ColorbarBack,
        Finish
    }
}
