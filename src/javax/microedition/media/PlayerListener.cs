/*
 * Names for media player events, plus the single callback through which a player reports them.
 */
using System;

namespace javax.microedition.media
{
	public abstract class PlayerListener
	{
		public static readonly String CLOSED = "closed";
		public static readonly String DEVICE_AVAILABLE = "deviceAvailable";
		public static readonly String DEVICE_UNAVAILABLE = "deviceUnavailable";
		public static readonly String DURATION_UPDATED = "durationUpdated";
		public static readonly String END_OF_MEDIA = "endOfMedia";
		public static readonly String ERROR = "error";
		public static readonly String STARTED = "started";
		public static readonly String STOPPED = "stopped";
		public static readonly String VOLUME_CHANGED = "volumeChanged";

		/// <summary>
		/// Subclasses implement this one callback. The event names are readonly strings, so == and
		/// Equals compare evt by value.
		/// </summary>
		public abstract void playerUpdate(Player player, String evt, Object eventData);
	}
}
