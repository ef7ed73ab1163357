using UnityEngine;
using BRASALIO.Sound;
using Bellero;
using Bellero.Kuzuryu;

namespace Next
{
public static class Sound
{
	/// <summary>
	/// The manager is held weakly and re-resolved through RequireComponent whenever the reference
	/// is no longer alive.
	/// </summary>
	static WeakReference<SoundManager> reference = new WeakReference<SoundManager>(null);
	/// <summary>
	/// Every facade call below goes through this getter, so the first call after the manager is
	/// gone re-fetches it.
	/// </summary>
	static SoundManager instance
	{
		get
		{
			if (!reference.IsAlive)
			{
				reference.Target = Takamagahara.gameObject.RequireComponent<SoundManager>();
			}
			return reference.Target;
		}
	}

	#region 再生
	/// <summary>
	/// XGSファイル読み込み
	/// </summary>
	/// <param name="bankName">バンク名(ファイル名を拡張子なしで指定)</param>
	/// <param name="enableCache">キャッシュ利用有無</param>
	public static bool Load(string bankName, bool enableCache = false)
	{
		return instance.Load(bankName, enableCache);
	}
	public static string Load(string[] assetBundles, int[] versions = null)
	{
		return instance.Load(assetBundles, versions);
	}

	/// <summary>
	/// XGSファイルアンロード
	/// </summary>
	/// <param name="bankName">バンク名(ファイル名を拡張子なしで指定)</param>
	public static bool Unload(string bankName)
	{
		return instance.Unload(bankName);
	}

	/// <summary>
	/// XGSファイルロード済み判定
	/// </summary>
	/// <param name="bankName">バンク名(ファイル名を拡張子なしで指定)</param>
	/// <returns>true : ロード済み</returns>
	public static bool IsLoaded(string bankName)
	{
		return instance.IsLoaded(bankName);
	}

	/// <summary>
	/// BGMロード済み判定
	/// </summary>
	/// <param name="bgmID">BGMID</param>
	/// <returns>true : ロード済み</returns>
	public static bool IsLoadedBGM(int bgmID)
	{
		return instance.IsLoadedBGM(bgmID);
	}

	/// <summary>
	/// XGSファイルロードエラー判定
	/// </summary>
	/// <param name="bankName">バンク名(ファイル名を拡張子なしで指定)</param>
	/// <returns>true : ロードエラー</returns>
	public static bool IsLoadError(string bankName)
	{
		return instance.IsLoadError(bankName);
	}

	/// <summary>
	/// ファイルロード済み判定
	/// </summary>
	/// <param name="audioClipName">ファイル名</param>
	/// <returns>true : ロード済み</returns>
	public static bool IsLoadedFile(string audioClipName)
	{
		return instance.IsLoadedAudioClip(audioClipName);
	}

	/// <summary>
	/// SE再生
	/// </summary>
	/// <param name="cueName">再生するQACEue名</param>
	/// <param name="volume">再生音量(0.0? ~ 1.0)</param>
	/// <param name="pitch">再生ピッチ(0.5 ~ 2.0)</param>
	/// <returns>コントロールID</returns>
	public static int PlaySE(string cueName, GameObject parentObj = null, float fadeInTime = 0.0f, float pitch = 1.0f, float volume = 1.0f)
	{
		// At zero SE volume nothing is started and the invalid control ID is returned, so callers
		// must handle that ID.
		if (instance.GetSEVolume() <= 0.0f)
		{
			return BRASALIO.Sound.Constant.InvalidControlID;
		}
		// Argument order differs from this method's signature: the manager takes volume, pitch,
		// fadeInTime.
		return instance.PlaySE(cueName, parentObj, volume, pitch, fadeInTime);
	}

	/// <summary>
	/// BGM再生
	/// </summary>
	/// <param name="bgmID">BGMID</param>
	/// <param name="isForceStopBGM">強制的にBGMを止めるか</param>
	/// <returns>コントロールID</returns>
	public static int PlayBGM(int bgmID, bool isForceStopBGM = false)
	{
		return instance.PlayBGM(bgmID, isForceStopBGM);
	}

	/// <summary>
	/// ジュークボックスBGM再生
	/// </summary>
	/// <param name="bgmID">BGMID</param>
	/// <returns>コントロールID</returns>
	public static int PlayJukeboxBGM(int bgmID, bool isForceStopBGM = false)
	{
		return instance.PlayJukeboxBGM(bgmID, isForceStopBGM);
	}

	/// <summary>
	/// ジュークボックスBGM停止
	/// </summary>
	/// <param name="bgmID">BGMID</param>
	public static void StopJukeboxBGM(int bgmID, Manager.FadeTimeType fadeTime = Manager.FadeTimeType.Middle)
	{
		instance.StopJukeboxBGM(bgmID, fadeTime);
	}

	/// <summary>
	/// BGMの停止
	/// </summary>
	/// <param name="bgmID">BGMID</param>
	public static void StopBGM(int bgmID, Manager.FadeTimeType fadeTime = Manager.FadeTimeType.Middle)
	{
		instance.StopBGM(bgmID, fadeTime);
	}

	/// <summary>
	/// BGM再生
	/// </summary>
	/// <param name="cueName">再生するQACEue名</param>
	/// <param name="volume">再生音量(0.0? ~ 1.0)</param>
	/// <param name="pitch">再生ピッチ(0.5 ~ 2.0)</param>
	/// <returns>コントロールID</returns>
	public static int PlayBGM(string cueName, float volume = 1.0f, float pitch = 1.0f)
	{
		// The final true is passed for every string-cue BGM here, while PlayMenuBGM passes false.
		return instance.PlayBGM(cueName, volume, pitch, false, true);
	}

	/// <summary>
	/// BGM再生
	/// </summary>
	/// <param name="cueName">再生するQACEue名</param>
	/// <param name="isForceStopBGM">強制的にBGMを止めるか</param>
	/// <returns>コントロールID</returns>
	public static int PlayBGM(string cueName, bool isForceStopBGM)
	{
		return instance.PlayBGM(cueName, 1.0f, 1.0f, isForceStopBGM, true);
	}

	/// <summary>
	/// BGM再生
	/// </summary>
	/// <param name="bgmMenu">再生するMenuBGM</param>
	/// <returns>コントロールID</returns>
	public static int PlayMenuBGM(Constant.Sound.BGMMenu bgmMenu)
	{
		return instance.PlayMenuBGM(bgmMenu);
	}

	/// <summary>
	/// ボイス再生
	/// </summary>
	/// <param name="cueName">再生するQACEue名</param>
	/// <param name="bypassFX">エフェクトバイパスする場合ON(デフォルトはOFF)</param>
	/// <param name="isForceDuckingOff">Duckingを強制的にオフにするかどうか</param>
	/// <returns>コントロールID</returns>
	public static int PlayVoice(string cueName, GameObject parentObj = null, BRASALIO.Sound.Constant.BehaviorSwitch bypassFX = BRASALIO.Sound.Constant.BehaviorSwitch.OFF,
	                            BRASALIO.Sound.Constant.BehaviorSwitch positionType = BRASALIO.Sound.Constant.BehaviorSwitch.OFF,
	                            bool isForceDuckingOff = false)
	{
		// Same zero-volume shortcut as PlaySE, applied to the voice volume.
		if (instance.GetVoiceVolume() <= 0.0f)
		{
			return BRASALIO.Sound.Constant.InvalidControlID;
		}
		return instance.PlayVoice(cueName, parentObj, bypassFX, positionType, isForceDuckingOff);
	}

	/// <summary>
	/// SE再生停止
	/// </summary>
	/// <param name="cueName">再生するQACEue名</param>
	/// <param name="fadeTime">フェード時間(FadeTimeType.Middle, FadeTimeType.Short)</param>
	public static void StopSE(string cueName = "", Manager.FadeTimeType fadeTime = Manager.FadeTimeType.Middle)
	{
		instance.StopSE(cueName, fadeTime);
	}

	public static void StopSE(string cueName, float fadeTime)
	{
		instance.StopSE(cueName, fadeTime);
	}
	
	/// <summary>
	/// BGM再生停止
	/// </summary>
	/// <param name="cueName">再生するQACEue名</param>
	/// <param name="fadeTime">フェード時間(FadeTimeType.Middle, FadeTimeType.Short)</param>
	public static void StopBGM(string cueName = "", Manager.FadeTimeType fadeTime = Manager.FadeTimeType.Middle)
	{
		instance.StopBGM(cueName, fadeTime);
	}

	/// <summary>
	/// BGM再生停止
	/// </summary>
	/// <param name="cueName">再生するQACEue名</param>
	/// <param name="fadeTime">フェード時間</param>
	public static void StopBGM(string cueName, float fadeTime)
	{
		instance.StopBGM(cueName, fadeTime);
	}


	/// <summary>
	/// ボイス再生停止
	/// </summary>
	/// <param name="cueName">再生するQACEue名</param>
	/// <param name="fadeTime">フェード時間(FadeTimeType.Middle, FadeTimeType.Short)</param>
	public static void StopVoice(string cueName = "", Manager.FadeTimeType fadeTime = Manager.FadeTimeType.Middle)
	{
		instance.StopVoice(cueName, fadeTime);
	}

	/// <summary>
	/// 全ての再生停止
	/// </summary>
	/// <param name="fadeTime">フェード時間(FadeTimeType.Middle, FadeTimeType.Short)</param>
	public static void StopAll(Manager.FadeTimeType fadeTime = Manager.FadeTimeType.Middle)
	{
		instance.StopAll(fadeTime);
	}

	/// <summary>
	/// 一時停止
	/// </summary>
	public static void Pause()
	{
		instance.Pause();
	}

	/// <summary>
	/// 再開
	/// </summary>
	public static void Resume()
	{
		instance.Resume();
	}
	#endregion

	#region 制御
	/// <summary>
	/// SEミュート
	/// </summary>
	public static void MuteSE()
	{
		instance.MuteSE();
	}

	/// <summary>
	/// BGMミュート
	/// </summary>
	public static void MuteBGM()
	{
		instance.MuteBGM();
	}

	/// <summary>
	/// ボイスミュート
	/// </summary>
	public static void MuteVoice()
	{
		instance.MuteVoice();
	}

	/// <summary>
	/// SEミュート解除
	/// </summary>
	public static void UnmuteSE()
	{
		instance.UnmuteSE();
	}

	/// <summary>
	/// BGMミュート解除
	/// </summary>
	public static void UnmuteBGM()
	{
		instance.UnmuteBGM();
	}

	/// <summary>
	/// ボイスミュート解除
	/// </summary>
	public static void UnmuteVoice()
	{
		instance.UnmuteVoice();
	}

	/// <summary>
	/// SE音量設定
	/// </summary>
	/// <param name="volume">SE音量</param>
	public static void SetSEVolume(float volume)
	{
		instance.SetSEVolume(volume);
	}

	/// <summary>
	/// BGM音量設定
	/// </summary>
	/// <param name="volume">BGM音量</param>
	public static void SetBGMVolume(float volume)
	{
		instance.SetBGMVolume(volume);
	}

	/// <summary>
	/// ボイス音量設定
	/// </summary>
	/// <param name="volume">ボイス音量</param>
	public static void SetVoiceVolume(float volume)
	{
		instance.SetVoiceVolume(volume);
	}
	#endregion

	#region バトル時　SE音量変更
	/// <summary>
	/// Raises the three battle SE buses to full volume immediately (fade time 0).
	/// </summary>
	public static void StartBattlePhase()
	{
		instance.SetBusVolume("SE_Battle", 1.0f, 0.0f);
		instance.SetBusVolume("SE_Enemy", 1.0f, 0.0f);
		instance.SetBusVolume("SE_Player", 1.0f, 0.0f);
	}
	
	/// <summary>
	/// Drops the battle SE buses to the minimum volume over 0.5 seconds; also called at startup so
	/// they begin silent.
	/// </summary>
	public static void EndBattlePhase()
	{
		instance.SetBusVolume("SE_Battle", BRASALIO.Sound.Constant.MinVolume, 0.5f);
		instance.SetBusVolume("SE_Enemy", BRASALIO.Sound.Constant.MinVolume, 0.5f);
		instance.SetBusVolume("SE_Player", BRASALIO.Sound.Constant.MinVolume, 0.5f);
	}

	#endregion

	#region 制御
	/// <summary>
	/// サウンド制御情報取得
	/// </summary>
	/// <returns>サウンド情報</returns>
	public static float GetOutputVolume(int ctrlID, Manager.Channel channel = Manager.Channel.L)
	{
		return instance.GetOutputVolume(ctrlID, channel);
	}
	#endregion

	/// <summary>
	/// サウンド情報取得
	/// </summary>
	/// <returns>サウンド情報</returns>
	public static bool IsPlaying(int ctrlID)
	{
		return instance.IsPlayingCue(ctrlID);
	}

	/// <summary>
	/// cueの長さを取得
	/// </summary>
	public static float GetBGMLength(int bgmID)
	{
		// Builds the cue name from the ID the same way PlayBGM(int) does, so the length matches
		// the cue that would play.
		return instance.GetCueLength(Constant.Sound.GenerateBGMCueNameById(bgmID));
	}
}
}
