// Stand-in for the maker's XRite.ColorContainer: a named colour as the project template wizard lists it.
using System.Drawing;

namespace XRite.ColorContainer
{
	public interface IColorContainer
	{
		string Name { get; }
		Color Color { get; }
	}
}
