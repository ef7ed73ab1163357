/*
 * Fills one balloon entry. Initialize stores the parameter and shows either the navigation
 * character image or the character's cut-in illustration. It starts loading that texture and then
 * sets the balloon text.
 */
using UnityEngine;

namespace Next
{
	/// <summary>吹き出しテキスト: キャラクターの見た目と、テキストの管理クラス</summary>
	public class CharacterBalloonEntry : MonoBehaviour
	{
		// キャラのイラストを表示するUI
		[SerializeField]
		private UITexture RefCharacterIllust;

		// 吹き出しのテキスト
		[SerializeField]
		private UILabel RefBalloonText;

		private BalloonTextParameter param;

		[SerializeField]
		private UITexture refNaviCharaTexture;

		public void Initialize(BalloonTextParameter SetParam)
		{
			this.param = SetParam;

			// 立ち絵が指定されていない場合はナビの画像を表示
			if (this.param.CharacterId == 0L || this.param.ImageIconId == string.Empty)
			{
				this.refNaviCharaTexture.gameObject.SetActive(true);
				this.RefCharacterIllust.gameObject.SetActive(false);
				TextureLoader.LoadAsset(TextureLoader.GetNaviCharaIconImageId(), this.refNaviCharaTexture, TextureLoader.IllustCategory.CharaWholeBody);
			}
			else
			{
				this.refNaviCharaTexture.gameObject.SetActive(false);
				this.RefCharacterIllust.gameObject.SetActive(true);
				TextureLoader.LoadAsset(this.param.ImageIconId, this.RefCharacterIllust, TextureLoader.IllustCategory.CharaBattleCutin);
			}

			this.RefBalloonText.text = this.param.Text;
		}
	}
}
