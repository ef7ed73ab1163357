/*
 * Shows a series of OK message boxes telling the player that received things overflowed their
 * capacity or were truncated, then runs onFinish. Open builds an instance, fills its fields and
 * starts the notice routine on Utils.CoroutinesProcessor, wrapped by MonitoringAlive. Gift notices
 * come first when sendGiftBoxFlg is 1, then truncation notices when truncationFlg is 1. Each box
 * blocks the routine through a shared wait flag that its OK callback clears, so the boxes appear
 * one at a time.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using static Constant;

namespace Next
{
	public	class	UIThingsOverflow
	{
		long truncationFlg;
		List<Model.Truncation> truncationList;
		long sendGiftBoxFlg;
		List<Model.GiftBox> sendGiftBoxList;
		System.Action onFinish;

		public static void Open(long truncationFlg, List<Model.Truncation> truncationList, long sendGiftBoxFlg, List<Model.GiftBox> sendGiftBoxList, System.Action onFinish)
		{
			UIThingsOverflow obj = new UIThingsOverflow();
			obj.truncationFlg = truncationFlg;
			obj.truncationList = truncationList;
			obj.sendGiftBoxFlg = sendGiftBoxFlg;
			obj.sendGiftBoxList = sendGiftBoxList;
			obj.onFinish = onFinish;
			obj.Execute();
		}

		/// <summary>
		/// This overload leaves sendGiftBoxFlg at 0, so only the truncation notices can appear.
		/// </summary>
		public static void Open(long truncationFlg, List<Model.Truncation> truncationList, System.Action onFinish)
		{
			UIThingsOverflow obj = new UIThingsOverflow();
			obj.truncationFlg = truncationFlg;
			obj.truncationList = truncationList;
			obj.onFinish = onFinish;
			obj.Execute();
		}

		private void Execute()
		{
			// The routine is driven by the shared coroutine processor rather than by a
			// MonoBehaviour, since this class is not a component.
			Utils.CoroutinesProcessor.Add(MonitoringAlive(overflowNoticeRoutine(() => { onFinish(); })));
		}

		private IEnumerator overflowNoticeRoutine(System.Action onEnd)
		{
			bool wait = false;

			if (sendGiftBoxFlg == 1)
			{
				if (sendGiftBoxList == null || sendGiftBoxList.Count == 0)
				{
					wait = true;
					UIMessageBox.Instance.Ok(string.Empty, "Label_Possession_OverFlow", string.Format("Label_MessageBox_Ok"), (selected) =>
						{
							wait = false;
						}
					);
					// Yields one frame at a time until the box's callback clears wait.
					while (wait)
					{
						yield return null;
					}
				}
				else
				{
					// ThingsOverflow表示用
					Dictionary<long, Model.GiftBox> displayItems = new Dictionary<long, Model.GiftBox>();
					// Only the first gift of each Type is kept, so three equipment gifts produce a
					// single equipment notice.
					foreach (var item in sendGiftBoxList)
					{
						if (!displayItems.ContainsKey(item.Type))
						{
							displayItems.Add(item.Type, item);
						}
					}

					foreach (var item in displayItems)
					{
						wait = true;
						string message = "Label_Possession_OverFlow";
						// Characters, equipment and items get their own message keys; any other
						// type keeps the generic overflow message.
						switch ((ObjectType)item.Value.Type)
						{
						case ObjectType.TYPE_CHARACTER:
							message = "Label_Possession_OverFlow_Characters";
							break;
						case ObjectType.TYPE_EQUIPMENT:
							message = "Label_Possession_OverFlow_Equipment";
							break;
						case ObjectType.TYPE_ITEM:
							message = "Label_Popup_OverFlow_Item";
							break;
						}
						UIMessageBox.Instance.Ok(string.Empty, message, string.Format("Label_MessageBox_Ok"), (selected) => { wait = false; });
						while (wait)
						{
							yield return null;
						}
					}
				}
			}
			if (truncationFlg == 1)
			{
				if (truncationList == null || truncationList.Count == 0)
				{
					wait = true;
					UIMessageBox.Instance.Ok(string.Empty, "Label_Popup_ThingsOverflow_Truncation_Message", string.Format("Label_MessageBox_Ok"), (selected) =>
						{
							wait = false;
						}
					);
					while (wait)
					{
						yield return null;
					}
				}
				else
				{
					// One box is shown per truncation entry, titled with that entry's item name.
					foreach (var data in truncationList)
					{
						wait = true;

						UIMessageBox.Instance.Ok(
							Localization.Format("Label_Popup_ThingsOverflow_Truncation_Title", MenuHelper.GetItemName(data.Type)),
							"Label_Popup_ThingsOverflow_Truncation_Message",
							string.Format("Label_MessageBox_Ok"),
							(selected) => { wait = false; }
						);

						while (wait)
						{
							yield return null;
						}
					}
				}
			}

			// onFinish runs only after every box has been dismissed.
			if (onFinish != null)
			{
				onFinish();
			}
		}

		IEnumerator MonitoringAlive(IEnumerator Coroutine)
		{
			// Steps the inner routine and passes each yielded value through, checking this against
			// null before and after each step. If the inner enumerator implements IDisposable, it
			// is disposed when the loop ends.
			using (Coroutine as IDisposable)
			{
				if (this == null) yield break;
				while (Coroutine.MoveNext())
				{
					yield return Coroutine.Current;
					if (this == null) yield break;
				}
			}
		}
	}
}
