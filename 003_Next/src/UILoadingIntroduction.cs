/*
 * One loading-screen card. Create instantiates the item prefab under the parent through
 * PrefabFactory, finds the card component inside it, zeroes that component's local position and
 * fills it in. SetIntroductionData sets the localized title and message and the masked
 * illustration. SwapObject exchanges two cards between their parents.
 */
using UnityEngine;

namespace Next
{
	public class UILoadingIntroduction : MyMonoBehaviour
	{
		#region SerializeField

		[SerializeField] UILabel titleLabel;
		[SerializeField] UILabel messageLabel;
		[SerializeField] UITexture illustTexture;

		#endregion
		
		#region private member
		
		#endregion

		#region MonoBehaviour  
		

		#endregion
		
		#region publicメソッド
		public static UILoadingIntroduction Create(GameObject item, GameObject parent, LoadingIntroductionData data)
		{
			GameObject obj = PrefabFactory.create(item, "UILoadingIntroduction", parent, true);
			// The card component may sit below the created root; its parent is the slot that
			// UILoadingDemo records and SwapObject exchanges between.
			UILoadingIntroduction introductionUI = obj.GetComponentInChildren<UILoadingIntroduction>();
			introductionUI.transform.localPosition = new Vector3(0, 0, 0);
			introductionUI.SetIntroductionData(data);
			return introductionUI;
		}
		
		public void SetIntroductionData(LoadingIntroductionData data)
		{
			titleLabel.text = Localization.Get(data.GetTitleLocalizeKey());
			messageLabel.text = Localization.Get(data.GetMessageLocalizeKey());
			
			Next.TextureLoader.SetAlphaMaskTexture(
				illustTexture, data.GetIllustTexture(), data.GetMaskTexture(),
				Next.TextureLoader.IllustCategory.CharaWholeBody);
		}
		
		public void SwapObject(UILoadingIntroduction obj)
		{
			var cur = gameObject.transform.parent;
			var swap = obj.gameObject.transform.parent;

			// SetParent keeps world positions by default, so both local positions are zeroed
			// afterwards to snap each card into its new slot.
			gameObject.transform.SetParent(swap);
			obj.gameObject.transform.SetParent(cur);
			
			gameObject.transform.localPosition = Vector3.zero;
			obj.transform.localPosition = Vector3.zero;
		}

		#endregion
	}
}
