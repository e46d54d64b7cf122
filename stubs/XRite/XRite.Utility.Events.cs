// Stand-in for the maker's XRite.Utility events: plain event delegates, their raisers and calls marshalled to a control's thread.
using System.Windows.Forms;

namespace XRite.Utility
{
	public delegate void GenericEventHandler();

	public delegate void GenericEventWithStringHandler(string value);

	public static class GenericEventHandlerHelper
	{
		public static void FireEvent(GenericEventHandler handler)
		{
			if (handler != null)
			{
				handler();
			}
		}
	}

	public static class GenericEventWithStringHandlerHelper
	{
		public static void FireEvent(GenericEventWithStringHandler handler, string value)
		{
			if (handler != null)
			{
				handler(value);
			}
		}
	}

	public static class SynchronizedInvokeHelper
	{
		/// <summary>
		/// Runs the method on the thread that created the control: through Invoke when called from
		/// another thread, directly otherwise.
		/// </summary>
		public static void ExecuteOnCreateThread(Control control, MethodInvoker method)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(method);
			}
			else
			{
				method();
			}
		}
	}
}
