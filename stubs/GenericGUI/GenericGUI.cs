// Stand-in for the maker's GenericGUI: message, question and error dialogs, and the wait dialog's owner.
using System;
using System.Windows.Forms;

namespace GenericGUI
{
	/// <summary>
	/// Plain message boxes over the owner window.
	/// </summary>
	public class Shower
	{
		private const string Caption = "Editors";

		public Shower(IWin32Window owner)
		{
			Owner = owner;
		}

		public IWin32Window Owner { get; set; }

		public void ShowMessage(string message)
		{
			MessageBox.Show(Owner, message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void ShowError(string message)
		{
			MessageBox.Show(Owner, message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public bool AskYesNo(string question)
		{
			return MessageBox.Show(Owner, question, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>
		/// The critical-error box; the exception goes to the error output.
		/// </summary>
		public static void PopupErrorMessageBox(string message, Exception exception)
		{
			Console.Error.WriteLine(exception);
			MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	/// <summary>
	/// The wait dialog shown over the owner during long work (only built and handed on here).
	/// </summary>
	public class ShowerWaitDialog
	{
		private readonly Form _owner;

		public ShowerWaitDialog(Form owner)
		{
			_owner = owner;
		}
	}
}
