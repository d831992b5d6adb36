// Stand-in for the phone OS services Microsoft.Phone.Shell and Microsoft.Phone.Tasks (absent on the desktop).
// Every run of the program is a fresh start, so Launching is raised for each handler as it is attached.
// A task's Show() prints what the phone would open.
using System;

namespace Microsoft.Phone.Shell
{
	public class LaunchingEventArgs : EventArgs { }

	public enum IdleDetectionMode { Enabled }

	public class PhoneApplicationService
	{
		public static PhoneApplicationService Current { get; } = new PhoneApplicationService();

		public event EventHandler<LaunchingEventArgs> Launching
		{
			add { value(this, new LaunchingEventArgs()); }
			remove { }
		}

		/// <summary>The desktop has no idle lock to turn on or off.</summary>
		public IdleDetectionMode ApplicationIdleDetectionMode { get; set; }
	}
}

namespace Microsoft.Phone.Tasks
{
	public enum MarketplaceContentType { Applications }

	public class WebBrowserTask
	{
		public string URL { get; set; }
		public void Show() { Console.WriteLine("Browser: would open " + URL); }
	}

	public class MarketplaceDetailTask
	{
		public MarketplaceContentType ContentType { get; set; }
		public void Show() { Console.WriteLine("Marketplace: would show this game's " + ContentType + " detail page"); }
	}
}
