/*
 * Reports, as an extension on Engine, whether the cue control block found for a control ID is in
 * the Preplay or Playing state; any other state, or no block at all, gives false.
 */
using UnityEngine;
using BRASALIO.Sound;

namespace BRASALIO.Workaround
{
	public static class SoundExtensions
	{
		public static bool	IsPlaying(this Engine engine, int controlID)
		{
			CueControlBlock block = CueControlBlockManager.GetControlBlock(controlID);
			if (block != null)
			{
				// 予約済みブロックか、再生中ブロックの場合、再生中とみなす
				return (block.m_State == CueControlBlock.State.Preplay) ||  // 予約済み
					(block.m_State == CueControlBlock.State.Playing);  // 再生中
			}

			// 制御ブロックが存在しない　＝　再生中の音声は存在しない、のでfalse
			return false;
		}
	}
}
