/*
 * Holds one public int member count; its parameterless constructor is internal, not public.
 */
namespace RealtimeCommunication.Battle
{
	public class CreateRoomArgument
	{
		/// <summary>
		/// 入室できるメンバー人数
		/// </summary>
		public int MemberNumber;

		internal CreateRoomArgument()
		{
		}
	}
}
