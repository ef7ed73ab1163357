using RealtimeCommunication.MessageModels;

namespace RealtimeCommunication
{
	/// <summary>
	/// Reads on the wire messages that the clients share.
	/// </summary>
	public static class MessageExtension
	{
		public static bool IsSuccess(this SvResultCode Result)
		{
			return Result == SvResultCode.SvResultCodeSuccess;
		}

		/// <summary>
		/// The type code a root carries when its payload is this message.
		/// </summary>
		public static ClTypeCode GetMessageType(this ClAuthenticate Message)
		{
			return ClTypeCode.ClTypeCodeAuthenticate;
		}
	}
}
