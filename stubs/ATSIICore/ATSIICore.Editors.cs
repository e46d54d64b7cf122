// Stand-in for the maker's ATSIICore.Editors: editor and action identifiers, and the actions view the library editors drive.
using System;

namespace ATSIICore.Editors
{
	/// <summary>
	/// The editors in panel order.
	/// </summary>
	public enum EEditorType
	{
		ePress = 0,
		eTargetLibrary = 1,
		eTarget = 2,
		eColorbar = 3,
		eProfileTargetEditor = 4,
		eProject = 5
	}

	public enum EEditorActionType
	{
		Create,
		Rename,
		Duplicate,
		Delete,
		Edit,
		Import,
		Export
	}

	/// <summary>
	/// The shared action buttons and item count of the editors window.
	/// </summary>
	public interface IEditorActionsView
	{
		event Action<EEditorType, EEditorActionType> ActionClicked;
		void SetItemSelectionNumber(int iCurrentNumber, int iTotalNumber);
		bool CreateEnabled { set; }
		bool RenameEnabled { set; }
		bool EditEnabled { set; }
		bool DuplicateEnabled { set; }
		bool DeleteEnabled { set; }
		bool ExportEnabled { set; }
		bool ImportEnabled { set; }
		bool CreateSelected { set; }
		bool RenameSelected { set; }
		bool EditSelected { set; }
		bool DuplicateSelected { set; }
		bool DeleteSelected { set; }
		bool ExportSelected { set; }
		bool ImportSelected { set; }
	}
}
