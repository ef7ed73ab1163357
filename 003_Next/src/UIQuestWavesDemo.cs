/*
 * Plays a quest wave's story script on a theater while the gv instance is in wave-demo mode, then
 * moves on to the QuestDemo screen. Start looks for a story wave and starts playback. Update
 * deactivates this object once the theater object is inactive. OnDisable then navigates unless the
 * quest's Category is 6, first marking the demo queue ended when no story wave was found.
 */
namespace Next
{
	using System.Collections;
	using Network;
	using Model;
	using UnityEngine;

	using Next.TheaterScript;
	using Bellero.Yatagarasu;

	public class UIQuestWavesDemo :MonoBehaviour
	{


		[SerializeField]
		TheaterScript.Theater theater;

		bool haveStoryWave;


		void Start()
		{
			if(!needProcess())
			{
				gameObject.SetActive(false);
				return;
			}
			// The index is passed by ref, so the call may update it before it selects the wave's
			// Story.
			haveStoryWave = UniqueComponent<gv>.Instance.GetHaveStoryWaveIndex(ref UniqueComponent<gv>.Instance.wavesDemoIndex);
			if(haveStoryWave)
			{
				theater.gameObject.SetActive(true);
				StartCoroutine(Start2DDemo(theater,UniqueComponent<gv>.Instance.SelectQuestWaveList[UniqueComponent<gv>.Instance.wavesDemoIndex].Story));
			}
			else
			{
				gameObject.SetActive(false);
			}
		}

		void Update()
		{
			if(!theater.gameObject.activeSelf)
			{
				gameObject.SetActive(false);
			}
		}

		void OnDisable()
		{

			if(!needProcess()) return;
			if( UniqueComponent<gv>.Instance.SelectQuestData.Category != 6)
			{
				if(!haveStoryWave)
				{
					UniqueComponent<gv>.Instance.questDemoMode = gv.QuestDemoMode.QuequeDemoEnd;
				}
				Navigator.Navigate ("QuestDemo");
			}
		}

		//----------------------------如果有剪景则播放剪景---------------------------
		static IEnumerator Start2DDemo(TheaterScript.Theater theater,string script)
		{
			theater.Compile(script);
			theater.CreateAssetBundleCache();
			while (theater.IsCaching)
				yield return null;
			theater.Run();
		}

		bool needProcess()
		{
			return UniqueComponent<gv>.Instance.questDemoMode == gv.QuestDemoMode.QuequeWaveDemo;
		}

	}
}
