// Stand-in for the maker's XRite.Utility.Timers: the timers that keep an instrument connection alive (handed on only).
namespace XRite.Utility.Timers
{
	public class SynchronizedTimer
	{
		private readonly int _intervalMilliseconds;

		public SynchronizedTimer(int intervalMilliseconds)
		{
			_intervalMilliseconds = intervalMilliseconds;
		}
	}

	public class KeepAliveTimer
	{
		private readonly SynchronizedTimer _timer;

		public KeepAliveTimer(SynchronizedTimer timer)
		{
			_timer = timer;
		}
	}
}
