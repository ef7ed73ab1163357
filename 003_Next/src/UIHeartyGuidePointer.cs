/*
 * Moves a guide pointer from one transform to another with a world-space TweenPosition. create
 * instantiates it under a parent at the local origin, matches the parent's layer and hides it
 * through StopGuide. StartGuide reads the offsets only when it starts, so SetOffset must come
 * first to affect a run. StopGuide hides the object and disables the tween until the next
 * StartGuide.
 */
using UnityEngine;
using System.Linq;

public class UIHeartyGuidePointer : MyMonoBehaviour {

	[SerializeField]
	private TweenPosition guidTweener;

	private Vector3 fromOffset = new Vector3();
	private Vector3 toOffset = new Vector3();

	public static UIHeartyGuidePointer create(GameObject item, GameObject parent) {
		var obj = PrefabFactory.create(item, "UIHeartyGuidePointer", parent, isAutoDestroy:true);
		var comp = obj.GetComponent<UIHeartyGuidePointer>();

		comp.transform.localPosition = new Vector3(0,0,0);
		// Instances begin hidden with the tween off until StartGuide is called.
		comp.StopGuide();

		NGUITools.SetChildLayer(obj.transform, parent.layer);

		return comp;
	}

	/// <summary>
	/// ガイドスタート
	/// </summary>
	public void StartGuide(Transform from, Transform to) {
		this.gameObject.SetActive(true);
		// World space is needed because the endpoints come from transform.position.
		this.guidTweener.worldSpace = true;
		this.guidTweener.from = from.position + this.fromOffset;
		this.guidTweener.to = to.position + this.toOffset;
		// Resetting first makes every run start at the from point rather than where the last run
		// stopped.
		this.guidTweener.ResetToBeginning();
		this.guidTweener.PlayForward();
	}

	/// <summary>
	/// ガイド終了
	/// </summary>
	public void StopGuide() {
		this.gameObject.SetActive(false);
		this.guidTweener.enabled = false;
	}

	/// <summary>
	/// オフセットを変更する.
	/// スタートから指定したオブジェに対してオフセットをかけたい場合.
	/// </summary>
	public void SetOffset(Vector3 fromOffset, Vector3 toOffset) {
		this.fromOffset = fromOffset;
		this.toOffset = toOffset;
	}

}
