// Stand-in for the maker's XRite.UI: the product font choices of the scalable controls.
using System.Drawing;

namespace XRite.UI
{
	public enum EFontSize
	{
		Medium,
		Large
	}

	public enum EFontStyle
	{
		Regular,
		Bold
	}

	public enum EFontType
	{
		Normal,
		Regular
	}

	/// <summary>
	/// Builds the font a control gets for its XRite font settings: sans serif, Medium 10pt, Large 12pt
	/// (both font types look alike here).
	/// </summary>
	internal static class XRiteFont
	{
		internal static Font Create(EFontSize size, EFontStyle style)
		{
			return new Font(FontFamily.GenericSansSerif, size == EFontSize.Large ? 12f : 10f,
				style == EFontStyle.Bold ? FontStyle.Bold : FontStyle.Regular);
		}
	}
}
