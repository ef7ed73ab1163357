/*
 * Fills one stamp chat view with the sender's name and the stamp texture loaded by stamp id, and
 * offsets every listed widget's depth by the parameter's draw depth.
 */
using UnityEngine;

namespace Next
{
	public class BattleStampChatEntry : MonoBehaviour
	{
		[SerializeField]
		protected UITexture RefStampTexture = null;
		[SerializeField]
		protected UILabel RefSenderName = null;
		[SerializeField]
		protected UIWidget[] RefWidgets = null;

		public void Initialize(BattleStampChatParameter SetParam)
		{
			RefSenderName.text = SetParam.SenderName;

			TextureLoader.LoadAsset(SetParam.StampId.ToString(), RefStampTexture, TextureLoader.IllustCategory.StampIcon);

			foreach (var widget in RefWidgets)
			{
				widget.depth += SetParam.DrawDepth;
			}
		}
	}
}
