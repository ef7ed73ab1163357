/*
 * Starts loading the base sound banks as soon as the object wakes, and offers coroutines that wait
 * on groups of banks. Awake registers an AudioAssetBundleLoader with the loader and requests four
 * banks with caching on. LoadCommonAssetBundle requests the asset-bundle banks and adds the
 * tutorial bank while the introduction tutorial is unfinished. The IsLoaded coroutines poll the
 * same SoundManager each frame.
 */
using Bellero;
using UnityEngine;
using BRASALIO.Sound;
using System.Collections;
using Bellero.Obmelia;
using Bellero.Kuzuryu;
using System.Collections.Generic;

namespace Next
{
public class SoundInitializer : MonoBehaviour
{
	private SoundManager NWSnd;

	// Use this for initialization
	void Awake()
	{
		//SoundMangerの取得
		NWSnd = Takamagahara.gameObject.RequireComponent<SoundManager>();
		Loader.Instance.AssetBundleLoader = new AudioAssetBundleLoader<AssetBundleSetting>();


		List<string> LoadBankList = new List<string>();
		LoadBankList.Add("Startup");
		LoadBankList.Add("Common");
		LoadBankList.Add("Town");
		LoadBankList.Add("Battle");

		foreach( var bank in LoadBankList )
		{
			//XGSファイルのロード
			NWSnd.Load(bank, true);
		}
	}

	// Use this for initialization
	void Start ()
	{
		// EndBattlePhase lowers the three battle SE buses to the minimum volume over 0.5 seconds,
		// so they stay low until StartBattlePhase raises them.
		Sound.EndBattlePhase();
	}

	public IEnumerator IsLoadedCommonData()
	{
		List<string> bankList = new List<string>();
		bankList.Add("Startup");
		bankList.Add("Common");

		foreach( string bank in bankList )
		{
			// A bank that failed to load also counts as finished, so the end of this coroutine
			// does not mean every bank loaded. The banks are awaited one after another.
			while(!NWSnd.IsLoaded(bank) && !NWSnd.IsLoadError(bank))
			{
				yield return null;
			}
		}
	}

	/// <summary>
	/// 共通音声アセットのロード
	/// </summary>
	public void LoadCommonAssetBundle()
	{
		List<string> LoadBankList = new List<string>();
		LoadBankList.Add("CommonAB");
		LoadBankList.Add("BattleAB");
		LoadBankList.Add("TownAB");
		LoadBankList.Add("SpecialPresentAB");

		if (!Tutorial.IntroductionTutorial.IsFinished)
		{
			LoadBankList.Add("Tutorial");
		}

		foreach( string bank in LoadBankList )
		{
			//アセットバンドルのロード
			NWSnd.Load(bank, true);
		}
    }

	public IEnumerator IsLoadedCommonAssetBundle()
	{
		List<string> bankList = new List<string>();
		bankList.Add("CommonAB");

		// Once the tutorial is finished, only CommonAB is awaited. BattleAB and SpecialPresentAB
		// are never awaited here.
		if (!Tutorial.IntroductionTutorial.IsFinished)
		{
			bankList.Add("Tutorial");
			bankList.Add("TownAB");
		}

		foreach( string bank in bankList )
		{
			while(!NWSnd.IsLoaded(bank) && !NWSnd.IsLoadError(bank))
			{
				yield return null;
			}
		}
	}

}
}
