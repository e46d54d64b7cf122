// Stand-in for the maker's ATSIICore.Icons: the program's icons, drawn in code.
using System.Drawing;

namespace ATSIICore.Icons
{
	public class IconFactory
	{
		public Icon GetEditorsIcon()
		{
			using (var bitmap = new Bitmap(32, 32))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.Clear(Color.SteelBlue);
					graphics.FillRectangle(Brushes.White, 8, 8, 16, 16);
				}
				return Icon.FromHandle(bitmap.GetHicon());
			}
		}
	}
}
