/*
 * Copies the colour of one source sprite onto every UISprite and UILabel found on the target
 * objects each time the component is enabled, once the locked-feature widget reports IsDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next
{
	public class SyncColor : MonoBehaviour
	{
		[SerializeField] private UILockedFeature lockedFeature;

		[SerializeField]
		UISprite		src;

		[SerializeField]
		GameObject[]	dst;

		List<UISprite> spriteList;
		List<UILabel>  labelList;

		/// <summary>
		/// Components are gathered once; an object carrying both a sprite and a label goes into
		/// both lists, and objects with neither are ignored.
		/// </summary>
		void Awake()
		{
			spriteList = new List<UISprite>();
			labelList  = new List<UILabel>();

			foreach (GameObject  item in dst) {
				UISprite spr   = item.GetComponent<UISprite>();
				UILabel  label = item.GetComponent<UILabel>();

				if(spr != null){
					spriteList.Add(spr);
				}
				if(label != null){
					labelList.Add(label);
				}
			}
		}

		// DebugWindowToggleで表示/非表示切り替えするので性能対策
		void OnEnable()
		{
			StartCoroutine(setColor());
		}

		IEnumerator setColor()
		{
			// Polls every frame; if IsDone never becomes true, no colour is copied.
			while (!lockedFeature.IsDone)
			{
				yield return null;
			}

			yield return null; // 1フレーム待ってsrc.colorを更新する

			var colorData = src.color;

			foreach (UISprite spr in spriteList) {
				spr.color = colorData;
			}
			foreach (UILabel lab in labelList) {
				lab.color = colorData;
			}
		}
	}
}
