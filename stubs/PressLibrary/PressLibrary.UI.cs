// Stand-in for the maker's PressLibrary.UI: the press editor's dialog shower (built and handed on only).
using System.Windows.Forms;

namespace PressLibrary.UI
{
	public class PressLibraryShower
	{
		private readonly IWin32Window _owner;

		public PressLibraryShower(IWin32Window owner)
		{
			_owner = owner;
		}
	}
}
