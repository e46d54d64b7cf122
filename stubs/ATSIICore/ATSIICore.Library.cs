// Stand-in for the maker's ATSIICore.Library: list reloading and the creators the editors lend to the project template wizard.
using System.Windows.Forms;

namespace ATSIICore.Library
{
	public interface IReloadList
	{
		void ReloadSelectionList();
	}

	/// <summary>
	/// Creates a library item and returns its name, or null when cancelled.
	/// </summary>
	public interface ILibraryCreateLauncher
	{
		string LaunchCreateSequence(IWin32Window owner);
	}

	public interface IColorbarImportLauncher
	{
		string LaunchImportColorbarSequence(IWin32Window owner);
	}

	/// <summary>
	/// Creates a paper or a solid ink in the library at the given index of the sorted library list.
	/// </summary>
	public interface ITargetCreateLauncher
	{
		string LaunchPaperCreateSequence(IWin32Window owner, int libraryIndex);
		string LaunchSolidInkCreateSequence(IWin32Window owner, int libraryIndex);
	}

	/// <summary>
	/// Holds the editors that create items for the wizard; the editor factories fill it.
	/// </summary>
	public class LibraryCreatorLauncherContainer
	{
		public ILibraryCreateLauncher PressCreator { get; set; }
		public ILibraryCreateLauncher ColorbarCreator { get; set; }
		public IColorbarImportLauncher ColorbarImporter { get; set; }
		public ITargetCreateLauncher TargetCreator { get; set; }
	}
}
