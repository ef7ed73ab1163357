using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

namespace Next
{
/// <summary>
/// Per-cue settings for PlaySE; volume and pitch default to 1 so an unset entry plays unchanged.
/// </summary>
[Serializable]
public class SEData
{
	public string cueName;
	public float  delay;
	public float fadeInTime;
	public float volume = 1f;
	public float pitch = 1f;
}


/// <summary>
/// アニメーション再生中にSEを再生するサンプル
/// </summary>
[Serializable]
public class PlaySE : MonoBehaviour
{
	public SEData[] seList;

	/// <summary>
	/// OnEnable is called when the object becomes enabled and active.
	/// </summary>
	void OnEnable()
	{
		// Each entry runs in its own coroutine, so delays count from enable time independently.
		foreach (SEData se in seList)
		{
			StartCoroutine(play(se));
		}
	}

	/// <summary>
	/// OnDisable is called when the behaviour becomes disabled.
	/// </summary>
	void OnDisable()
	{
		// Disabling cancels pending delayed cues; re-enabling starts every delay again from zero.
		StopAllCoroutines();
	}

	/// <summary>
	/// 再生処理
	/// </summary>
	IEnumerator play(SEData se)
	{
		yield return new WaitForSeconds(se.delay);
		Sound.PlaySE(se.cueName, gameObject, se.fadeInTime,
			se.pitch, se.volume);

	}
}
}
