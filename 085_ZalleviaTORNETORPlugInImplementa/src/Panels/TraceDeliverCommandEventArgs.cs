using System;
using System.Windows.Forms;

using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels {
	/// <summary>
	/// <see cref="CommandEventArgs"/> class which can transport the trace data.
	/// </summary>
	public class TraceDeliverCommandEventArgs : CommandEventArgs {
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceDeliverCommandEventArgs"/> class.
        /// </summary>
        /// <param name="traceData"><see cref="Array"/> of integers representing the trace data.</param>
        /// <param name="tornetorForm">The container control.</param>
        public TraceDeliverCommandEventArgs(int[,] traceData, Form tornetorForm) 
			: base(null) {
			// The array is kept by reference; consumers index it as [channel, sample] with 2
			// channels and 256 samples.
			TraceData = traceData;
			TornetorForm = tornetorForm;
		}

		/// <summary>
		/// Returns the trace data.
		/// </summary>
		/// <remarks> The dimensions of this 2D-<see cref="Array"/> are: [Channel Count = 2, Data Count = 256].</remarks>
		public int[,] TraceData { get; }

		/// <summary>
		/// Gets the parent window of the trace control.
		/// </summary>
		public Form TornetorForm { get; }
	}
}
