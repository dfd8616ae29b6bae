/*
 * Declares a connectable channel contract that exposes a byte stream once connected.
 */
namespace Syritia.CommonRemoting {
	using System;
	using System.IO;
	using System.ComponentModel;

	[EditorBrowsable(EditorBrowsableState.Never)]
	public interface ICommunicationChannel {
		Boolean Connect(Boolean throwException);
		void Disconnect();
		Stream GetCommunicationStream();
	}
}
