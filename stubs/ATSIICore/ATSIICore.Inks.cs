// Stand-in for the maker's ATSIICore.Inks: an ink as the project template wizard draws it.
using System.Drawing;

namespace ATSIICore.Inks
{
	public class Ink
	{
		private readonly Color _color;

		public Ink(Color color)
		{
			_color = color;
		}

		public Color GetColor()
		{
			return _color;
		}
	}
}
