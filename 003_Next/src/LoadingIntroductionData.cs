/*
 * Holds the data for one loading-screen introduction entry, all set through serialized inspector
 * fields. Each entry has localization keys for a title and a message, an illustration texture and
 * a mask texture, a category, a sort number and a hide flag. Other code can only read these
 * values, through the property and getter methods.
 */
using UnityEngine;

namespace Next
{
	public class LoadingIntroductionData : MyMonoBehaviour
	{
		public enum LoadingIntroductionType
		{
			Character,
			Tips,
			WorldView
		}

		[SerializeField]
		private string titleLocalizeKey;

		[SerializeField]
		private string messageLocalizeKey;

		[SerializeField]
		private Texture illustTexture;

		[SerializeField]
		private Texture maskTexture;

		[SerializeField]
		private LoadingIntroductionData.LoadingIntroductionType introductionType;

		[SerializeField]
		private int sortId;

		[SerializeField]
		private bool isHide;

		public bool IsHide
		{
			get
			{
				return this.isHide;
			}
		}

		public string GetTitleLocalizeKey()
		{
			return this.titleLocalizeKey;
		}

		public string GetMessageLocalizeKey()
		{
			return this.messageLocalizeKey;
		}

		public Texture GetIllustTexture()
		{
			return this.illustTexture;
		}

		public Texture GetMaskTexture()
		{
			return this.maskTexture;
		}

		public LoadingIntroductionData.LoadingIntroductionType GetLoadingIntroductionType()
		{
			return this.introductionType;
		}

		public int GetSortId()
		{
			return this.sortId;
		}
	}
}
