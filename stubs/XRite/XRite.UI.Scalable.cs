// Stand-in for the maker's XRite.UI.Scalable: the screen resolution the scalable forms are laid out for.
namespace XRite.UI.Scalable
{
	public static class ScreenResolution
	{
		public static int TargetScreenWidth { get; set; } = 1920;
		public static int TargetScreenHeight { get; set; } = 1080;

		/// <summary>
		/// The factor the main form was shrunk by to fit the user's screen (1 when it fits); scalable
		/// panels added to it later scale by the same factor.
		/// </summary>
		public static float ScaleFactor { get; internal set; } = 1f;
	}
}
