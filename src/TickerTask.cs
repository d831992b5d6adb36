	/// <summary>
	/// Runs one timer tick: with a clock extension set, it advances key playback while playing,
	/// takes a screenshot when capture requests are pending and grabs a video frame while
	/// recording; the app canvas is repainted on every run.
	/// </summary>
	public class TickerTask
	{
		/// <summary>
		/// Creates a new timer ticker task. 
		/// </summary>
		public TickerTask()
		{
		}
		
		public void run()
		{
			if (Clock._clockExtension != null)
			{
				if (Clock._clockExtension.isPlaying())
				{
					Clock._clockExtension.tickKeys();
				}
				
				int screenCaptureRequests = Clock._clockExtension.setScreenCaptureCount();
				bool videoActive = Clock._clockExtension.isVideoCapturing();
				
				if (screenCaptureRequests > 0)
				{
					Clock._clockExtension.captureScreenImage();			
				}
				
				if (videoActive)
				{
					Clock._clockExtension.captureVideoFrame();
				}
			}
            NimbusRoot.appCanvas._repaintGraphics();
		}
		
		public void cancel()
		{
		}
	}
