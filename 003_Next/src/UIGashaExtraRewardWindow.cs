/*
 * Popup that shows a gacha's guaranteed-reward entries. Open records the finish callback, writes
 * the header text from the first entry, starts the master-data loader and shows the window. When
 * the loader finishes, OnLoadComplete copies its lists into the public fields and passes the
 * reward list to UpdateReward. Close runs the finish callback and then closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using Model;
using Model.Master;
using System;

namespace Next
{
	/// <summary>
	/// ガチャ確定枠アニメーション用クラス
	/// </summary>
	public partial class UIGashaExtraRewardWindow : UIPopupBase
	{
		[SerializeField]
		UIGashaExtraRewardItem gashaExtra = null;
		[SerializeField]
		UILabel messageLabel = null;
		[SerializeField]
		UIGrid listParent = null;
		[SerializeField]
		GameObject effectParent = null;
		[SerializeField]
		GameObject refGetEffect = null;
		
		public List<Model.Master.ParsedItem> ItemList;
		public List<Model.Master.ParsedEquipment> EquipmentList;
		public List<Model.Master.ParsedEquipmentOption> EquipmentOptionList;
		public List<Model.Master.ParsedCharacterForm> UnitList;
		public List<Model.Master.ParsedCharacterSkill> CharacterSkillList;
		public List<Model.Master.ParsedTitle> TitleList;
		public List<Model.Master.ParsedChatStamp> StampList;
		public List<Model.Master.ParsedEventPoint> PointList;

		private Action onFinish = null;
		GameObject getEffectInstance;

		/// <summary>
		/// Points to the single active window, set in Setup.
		/// </summary>
		public static UIGashaExtraRewardWindow Instance {get;private set;}
		
		public override void Setup()
		{
			Instance = GetComponent<UIGashaExtraRewardWindow>();
		}

		public void Open(List<GashaExtraRewardData> list, Action onFinish)
		{
			// Close calls this without a null check, so Open must have run before Close.
			this.onFinish = onFinish;
			gashaExtra.Initialize();
			UpdateRewardName(list);
			GashaExtraRewardObjectDataLoader.LoadObjectData(list, OnLoadComplete);
			activate(true);
		}
		private void createGetEffect()
		{
			// Destroying the previous instance keeps only one effect in play.
			if (getEffectInstance != null)
			{
				Destroy (getEffectInstance);
			}
			getEffectInstance = PrefabFactory.create(refGetEffect, "OpenEffect", effectParent);
			NGUITools.SetLayer(getEffectInstance, LayerMask.NameToLayer("2DForeground"));
			getEffectInstance.transform.localPosition = Vector3.zero;
			// Euler angles of Vector3.left*90 give a rotation of -90 degrees about the x axis.
			getEffectInstance.transform.localRotation = Quaternion.Euler(Vector3.left*90f);
		}

		public void OnLoadComplete(GashaExtraRewardObjectDataLoader loader)
		{
			ItemList = loader.ItemList;
			EquipmentList = loader.EquipmentList;
			EquipmentOptionList = loader.EquipmentOptionList;
			UnitList = loader.UnitList;
			CharacterSkillList = loader.CharacterSkillList;
			TitleList = loader.TitleList;
			StampList = loader.StampList;
			PointList = loader.PointList;
			UpdateReward(loader.GashaExtraRewardList);
		}

		public void UpdateRewardName(List<GashaExtraRewardData> list)
		{
			// The loop breaks after its first pass, so only the first caption is used. An empty
			// list leaves the label unchanged.
			for (var i = 0; i < list.Count; ++i)
			{
				messageLabel.text = Localization.Format("Label_Gasha_Get_ExtraReward", list[i].Caption);
				break;
			}
		}

		public void Close()
		{
			onFinish();
			PopupClose();
		}

		public override void OnBackButtonPressed()
		{
			Close();
		}
	}
}
