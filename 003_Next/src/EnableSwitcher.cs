using UnityEngine;


namespace Next
{
/// <summary>
/// Methods meant to be wired to UI or event notifications to toggle this object.
/// </summary>
public class EnableSwitcher : MonoBehaviour {	

	/// <summary>
	/// 通知を受け取ったらオブジェクトの有効設定を反転させる。
	/// </summary>
	public void OnSwitch()
	{
		gameObject.SetActive(!gameObject.activeSelf);
	}

	/// <summary>
	/// 通知を受け取ったら、自分自身のオブジェクトを非有効化する。
	/// </summary>
	public void OnDeactive()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// 通知を受け取ったら、自分自身のオブジェクトを有効化する。
	/// </summary>
	public void OnActive()
	{
		gameObject.SetActive(true);
	}
}
}
