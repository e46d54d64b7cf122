// Stand-in for the maker's TarTolEditor.Data: the Capricorn colour data helper handed to the name and colour data factory.
namespace TarTolEditor.Data
{
	public class CapricornColorDataHelper
	{
	}
}
