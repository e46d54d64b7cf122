// Stand-in for the maker's XRite.UI.Enums: kinds of list box items.
namespace XRite.UI.Enums
{
	public enum EListBoxItemType
	{
		Normal
	}
}
