// Stand-in for the maker's TarTolEditor.View: the overprint and gray balance target form factories handed to the target editor.
namespace TarTolEditor.View
{
	public class FrmTargetOverprintFactory
	{
	}

	public class FrmTargetGrayBalanceFactory
	{
	}
}
