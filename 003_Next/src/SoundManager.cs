using UnityEngine;
using BRASALIO.Sound;
using Bellero;

namespace Next
{
/// <summary>
/// Adds ID-based BGM helpers on top of Manager; IDs are turned into cue names by Constant.Sound.
/// </summary>
public class SoundManager : Manager
{
	/// <summary>
	/// ジュークボックスBGM再生
	/// </summary>
	/// <param name="bgmID">BGMID</param>
	/// <returns>コントロールID</returns>
	public int PlayJukeboxBGM(int bgmID, bool isForceStopBGM = false)
	{
		return PlayBGM(Constant.Sound.GenerateJukeboxBGMCueNameById(bgmID), 1.0f, 1.0f, isForceStopBGM, true);	
	}

	/// <summary>
	/// BGM再生
	/// </summary>
	/// <param name="bgmID">BGMID</param>
	/// <returns>コントロールID</returns>
	public int PlayBGM(int bgmID, bool isForceStopBGM = false)
	{
		return PlayBGM(Constant.Sound.GenerateBGMCueNameById(bgmID), 1.0f, 1.0f, isForceStopBGM, true);
	}

	/// <summary>
	/// ジュークボックスBGM停止
	/// </summary>
	/// <param name="bgmID">BGMID</param>
	public void StopJukeboxBGM(int bgmID, Manager.FadeTimeType fadeTime = Manager.FadeTimeType.Middle)
	{
		StopBGM(Constant.Sound.GenerateJukeboxBGMCueNameById(bgmID), fadeTime);
	}

	/// <summary>
	/// BGM停止
	/// </summary>
	/// <param name="bgmID">BGMID</param>
	public void StopBGM(int bgmID, Manager.FadeTimeType fadeTime = Manager.FadeTimeType.Middle)
	{
		StopBGM(Constant.Sound.GenerateBGMCueNameById(bgmID), fadeTime);
	}


	/// <summary>
	/// BGMロード済み判定
	/// </summary>
    /// <param name="bgmID">BGMID</param>
	/// <returns>true : ロード済み</returns>
    public bool IsLoadedBGM( int bgmID )
    {
        //特別な判定
        if (bgmID == 0)
        {
            // ID 0 is checked as a loaded audio clip by fixed name instead of by file path.
            return IsLoadedAudioClip("bgm_0000000");
        }
        return IsLoadedFile(Constant.Sound.GenerateBGMPathById(bgmID));
    }

	/// <summary>
	/// BGM再生
	/// </summary>
	/// <param name="bgmMenu">再生するMenuBGM</param>
	/// <returns>コントロールID</returns>
	public int PlayMenuBGM(Constant.Sound.BGMMenu bgmMenu)
	{
		// The enum value indexes BGMMenuCueName, so enum order must match that array.
		return PlayBGM(Constant.Sound.BGMMenuCueName[(int)bgmMenu], 1.0f, 1.0f, false, false);
	}
}
}
