// Stand-ins of the event arguments of the WebSocketSharp-netstandard 1.0.1 package's WebSocket
// (see WebSocket.cs for why the package is replaced), with only the members the realtime clients
// read: none on the error and close arguments.
using System;

namespace WebSocketSharp
{
	public class MessageEventArgs : EventArgs
	{
		internal MessageEventArgs(bool IsBinary, byte[] RawData)
		{
			this.IsBinary = IsBinary;
			this.RawData = RawData;
		}

		/// <summary>
		/// True for a binary message, false for a text one.
		/// </summary>
		public bool IsBinary { get; private set; }

		/// <summary>
		/// The message's bytes as received.
		/// </summary>
		public byte[] RawData { get; private set; }
	}

	public class ErrorEventArgs : EventArgs
	{
	}

	public class CloseEventArgs : EventArgs
	{
	}
}
