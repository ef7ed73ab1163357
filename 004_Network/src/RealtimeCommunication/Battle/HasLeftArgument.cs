/*
 * Carries one public long user id field; its constructor is internal.
 */
namespace RealtimeCommunication.Battle
{
	public class HasLeftArgument
	{
		/// <summary>
		/// 退出ユーザーId
		/// </summary>
		public long UserId;

		internal HasLeftArgument()
		{
		}
	}
}
