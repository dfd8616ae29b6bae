using System;

namespace Zallevia.Scan.Net
{
	/// <summary>
	/// Used in three forms: the start event has Started set and Progress 0, the intermediate event
	/// carries only Progress, and the finish event carries Connected with Finished set.
	/// </summary>
	public class ConnectionProgressEventArgs : EventArgs
	{
		/// <summary>
		/// Gets whether this progress event was started by the ConnectionTask.
		/// </summary>
		public bool Started { get; private set; }


		/// <summary>
		/// Gets whether this progress event was finished by the ConnectionTask.
		/// </summary>
		public bool Finished { get; private set; }


		/// <summary>
		/// Gets whether the ConnectionTask. was successfully connected within the
		/// timeframe.
		/// </summary>
		public bool Connected { get; private set; }


		/// <summary>
		/// Gets the progress (0.00 to 1.00) of the ConnectionTask. in total.
		/// </summary>
		public double Progress { get; private set; }


		/// <summary>
		/// Gets or sets whether the ConnectionTask. shall go on or stop trying to connect.
		/// </summary>
		public bool Cancel { get; set; }


		/// <summary>
		/// A constructor for the Connection Progress Event Start notification.
		/// </summary>
		public ConnectionProgressEventArgs()
		{
			// Only this constructor sets Started; the other forms leave it false.
			this.Started = true;
			this.Progress = 0.0;
		}


		/// <summary>
		/// A constructor for the Connection Progress Event intermediate notification.
		/// </summary>
		/// <param name="progress"></param>
		public ConnectionProgressEventArgs(double progress)
		{
			// The value is stored as given and is not clamped to the 0 to 1 range.
			this.Progress = progress;
			this.Finished = false;
		}


		/// <summary>
		/// A constructor for the Connection Progress Event Finish notification.
		/// </summary>
		/// <param name="connected"></param>
		public ConnectionProgressEventArgs(bool connected)
		{
			// Progress stays at 0 in the finish form, so it says nothing about how far the attempt
			// got.
			this.Connected = connected;
			this.Finished = true;
		}
	}
}
