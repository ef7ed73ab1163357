/*
 * Plays the serialized menu BGM once navigation loading ends: Start runs as a coroutine that
 * checks Navigation.IsLoading each frame and then calls Play.
 */
using UnityEngine;
using System.Collections;
using BRASALIO.Sound;
using Bellero;
using Next;

using BGMMenu = Constant.Sound.BGMMenu;

namespace Next
{
public class MenuBGMController : MonoBehaviour
{
	[SerializeField]
	BGMMenu currentBGM;
	private IEnumerator Start ()
	{
		while( Next.Navigation.Navigation.IsLoading )
		{
			yield return null;
		}
		Play();
	}

	public void Play()
	{
		// PlayMenuBGM picks the cue from BGMMenuCueName by the enum's integer value.
		Takamagahara.gameObject.RequireComponent<SoundManager>().PlayMenuBGM( currentBGM );
	}

	public void Stop()
	{
	}

	public void Change(BGMMenu bgmMenu)
	{
		Takamagahara.gameObject.RequireComponent<SoundManager>().StopBGM(string.Empty, Manager.FadeTimeType.Short);
	}

	private void OnApplicationPause(bool pause)
	{
		if (!pause)
		{
		}
	}
}
}
//EOF
