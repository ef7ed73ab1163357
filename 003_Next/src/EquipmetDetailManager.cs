/*
 * Shows the detail screen for one equipment item. Once the master tables listed in Awake are
 * ready, setParams fills in the level, experience, stat, skill, type and rarity widgets. It then
 * starts one or two asynchronous part-model loads. Each load callback mounts its model under a
 * keyed anchor from getModelPos, points the Peering target and sets the camera. The shared peerTF
 * flags hold back rotation and touch input until every pending load has finished. Leaving through
 * the global menu first sends each dirty party to the server one at a time, then calls leave.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Bellero;
using Bellero.Yatagarasu;
using Network;
using System;
using System.Linq;
using static Constant;
using Equipment = Model.User.Equipment;
using Model.Master;
using Model;
using Next.Character;

namespace Next
{	
	/// <summary>
	/// Listener interfaces route server responses back here; only the party-character callbacks do
	/// any work.
	/// </summary>
	public class EquipmetDetailManager : OrganizeManager,
		IGetParsedEquipmentListListener,
		IGetParsedEquipmentOptionListListener,
		IGetParsedSkillListListener,
		IGetParsedEquipmentExpListListener,
		SelectPartyCharacterListener.IEventListener,
		SelectPartyListener.IEventListener,
		KeepEquipmentListener.IEventListener
	{
		/// <summary>
		/// Bone-name fragments searched for in a model's first grandchild name and appended to
		/// mount keys, so combined male and female rigs get separate anchors.
		/// </summary>
		const string MaleBoneName = "00T0";
		const string FemaleBoneName = "01T0";

		/// <summary>
		/// Two-digit rarity is appended to this prefix, e.g. rarity 3 gives "A_UI_Cmn_Rarity_03".
		/// </summary>
		string fixedstrRare = "A_UI_Cmn_Rarity_";

		/// <summary>
		/// First loader: the only model, the male one of a unisex pair, or the left twin sword.
		/// </summary>
		public CharacterPartsLoader charaPartsLoader;
		/// <summary>
		/// Second loader: the female model of a unisex pair or the right twin sword; hidden unless
		/// setParams needs it.
		/// </summary>
		public CharacterPartsLoader charaPartsLoader2;

		[Serializable]
		class EquipPos
		{
			public GameObject posGo = null;
			public string key = "";
		}
		/// <summary>
		/// Anchors searched for gendered equipment.
		/// </summary>
		[SerializeField]
		List<EquipPos> posEquip = new List<EquipPos>();
		[SerializeField]
		List<EquipPos> posEquip2 = new List<EquipPos>();
		/// <summary>
		/// Anchors searched for unisex equipment.
		/// </summary>
		[SerializeField]
		List<EquipPos> posEquip3 = new List<EquipPos>();

		[SerializeField]
		GameObject prefabAttackTimes; //!< 装備の詳細床 攻撃回数アイコンのプレハブ参照
		[SerializeField]
		UILabel lblLevel; //!< 装備の詳細床 レベル
		[SerializeField]
		UILabel lblExp; //!< 装備の詳細床 
		[SerializeField]
		UILabel lblAtk; //!< 装備の詳細床 攻撃力
		[SerializeField]
		UILabel fixlblAtk; //!< 装備の詳細床 攻撃力
		[SerializeField]
		UILabel lblEquipmentType; //!< 装備の詳細床 タイプを表示するラベル
		[SerializeField]
		UISprite sprJobType; //!< 装備の詳細床 タイプのスプライト
		[SerializeField]
		UILabel lblType; //!< 装備の詳細床 タイプの名称
		[SerializeField]
		UILabel fixlblTimes; //!< 装備の詳細床 攻撃回数
		[SerializeField]
		GameObject posTimes; //!< 装備の詳細床 攻撃回数
		[SerializeField]
		UISkillInformationItem skill; //!< スキル
		[SerializeField]
		UISprite sprEquipmentRare; //!< 装備の詳細床 レアリティのマーク
		[SerializeField]
		UILabel lblEquipmentName; //!< 装備の名前
		[SerializeField]
		UISlider slider; //!< 装備の詳細床 経験値プログレスバー
		[SerializeField]
		EquipmentKeepButton btnEquipmentKeep; //!< 装備の詳細床 鍵マーク

		/// <summary>
		/// The first OnLockButton call only sets this and sends nothing.
		/// </summary>
		bool readyFlag = false;

		/// <summary>
		/// Master record of the shown equipment, set in setParams before any model load starts and
		/// read by every positioning method.
		/// </summary>
		ParsedEquipment mEqu = null;

		/// <summary>
		/// Side index per loader passed to getModelPos: 0 picks left or male keys, 1 picks right or
		/// female keys.
		/// </summary>
		int[] targetLR = new int[] { 0, 1};
		bool[] targetTF = new bool[] { true, false };

		/// <summary>
		/// Load-complete flags per loader. They start true so an unused second loader never blocks
		/// delayOnLoad; setParams clears a flag before starting that loader.
		/// </summary>
		bool[] peerTF = new bool[] {true, true};

		[SerializeField]
		Camera Cam3d;
		[SerializeField]
		GameObject Shadow;
		[SerializeField]
		GameObject turnTable;
		[SerializeField]
		Peering peer;
		[SerializeField]
		ZoombyCam zoom;
		[SerializeField]
		GameObject goTouchCollider;

		void Awake()
		{
			// Masters the base class must have loaded before doDBMasterIsReady fires.
			NeedDBM = new eDBMatserName[] {
				eDBMatserName.Character,
				eDBMatserName.CharacterForm,
				eDBMatserName.CharacterExp,
				eDBMatserName.CharacterModel,
				eDBMatserName.CharacterSkill,
				eDBMatserName.Skill,
				eDBMatserName.Equipment,
				eDBMatserName.EquipmentExp,
				eDBMatserName.EquipmentOption,
			};

			// Model rotation stays off until delayOnLoad, after the models are mounted.
			peer.Sign = -1.0f;
			peer.enabled = false;
			zoom.bPeeringEnable = false;

			// Scales the field of view against a 1.77 reference aspect: on a 4:3 screen 1.333/1.77
			// is about 0.75, so the FOV grows about 1.33x; wider screens narrow it.
			Cam3d.fieldOfView /= (float)Screen.width/(float)Screen.height/1.77f;

			// setParams runs only once the required masters are ready, since it reads the option
			// and skill lists.
			doDBMasterIsReady = setParams;
		}

		void Start()
		{
			base.Start();

			// Coroutine run from the global menu; it flushes party changes before leaving.
			setGlobalMenuCallBack(requestSelectParty);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			// Records the scene being left so later screens can tell where they came from.
			OrganizeDataHolder.RecentlySceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
		}

		/// <summary>
		/// True when the first grandchild's name contains the male bone fragment; false when the
		/// first child has no children. The object needs at least one child.
		/// </summary>
		bool isCombinedMaleType(GameObject go)
		{
			if( go.transform.GetChild(0).childCount == 0 )
				return false;

			string str = go.transform.GetChild(0).GetChild(0).name;

			if( str.Contains(MaleBoneName) )
				return true;

			return false;
		}

		bool isCombinedFemaleType(GameObject go)
		{
			if( go.transform.GetChild(0).childCount == 0 )
				return false;

			string str = go.transform.GetChild(0).GetChild(0).name;

			if( str.Contains(FemaleBoneName) )
				return true;

			return false;
		}

		/// <summary>
		/// Builds a mount key from category, weapon type, locate point, gender and side, then
		/// returns the matching anchor, or this object if none matches. Example: a weapon with
		/// WeaponType 2 on side 1 gives "LightRight"; a unisex head at LocatePoint 1 on side 1
		/// gives "HeadFemale" plus any bone fragment.
		/// </summary>
		GameObject getModelPos(GameObject g, int lr, bool tf)
		{
			GameObject goTaget = this.gameObject;

			// The argument is overwritten, so gendered equipment is always looked up in posEquip.
			tf = true;

			string key = "";
			// Categories outside 1 to 5 leave the key empty, so only an anchor keyed "" would
			// match.
			if (mEqu.Category >= 1 && mEqu.Category <= 5)
			{
				switch (mEqu.Category - 1)
				{	//!< : 武器
					case 0:
						if (mEqu.WeaponType >= 1 && mEqu.WeaponType <= 3)
						{
							switch (mEqu.WeaponType - 1)
							{
								case 0:	//!< : 大剣
									key = "Heavy";
									break;
								case 1:	//!< : 双剣
									if (lr == 0)
										key = "LightLeft";
									if (lr == 1)
										key = "LightRight";
									break;
								case 2:	//!< : ノロイツエ
									key = "Magic";
									break;
							}
						}

						break;
					case 1:	//!< : 頭部
						if (mEqu.LocatePoint >= 1 && mEqu.LocatePoint <= 3)
						{
							switch (mEqu.LocatePoint - 1)
							{
								case 0: //!< : 　　頭
									key = "Head";
									break;
								case 1: //!< : 　　頭部
									key = "Face";
									break;
								case 2: //!< ：　 頭部
									key = "HeadLoc3";
									break;
							}
						}
						// Unisex head pieces need one anchor per body, so side and rig suffixes
						// are added.
						if (mEqu.Gender == (long)Constant.Character.EquipmentGender.Unisex)
						{
							if (lr == 0) key += "Male";
							if (lr == 1) key += "Female";
							if (isCombinedMaleType(g)) key += MaleBoneName;
							if (isCombinedFemaleType(g)) key += FemaleBoneName;
						}
						break;
					case 2:	//!< : 胴
						key = "Top";
						// A body piece gets only a gender suffix; for unisex the side decides it,
						// e.g. side 0 gives "TopMale".
						switch ((BaseModelType)mEqu.Gender)
						{
							case BaseModelType.Male:
								key += "Male";
								break;
							case BaseModelType.Female:
								key += "Female";
								break;
							case BaseModelType.Unisex:
								if (lr == 0) key += "Male";
								if (lr == 1) key += "Female";
								break;
						}
						break;
					case 3:	//!< : 腰
						key = "Bottom";
						switch ((BaseModelType)mEqu.Gender)
						{
							case BaseModelType.Male:
								key += "Male";
								break;
							case BaseModelType.Female:
								key += "Female";
								break;
							case BaseModelType.Unisex:
								if (lr == 0) key += "Male";
								if (lr == 1) key += "Female";
								break;
						}
						break;
					case 4:	//!< : 背面
						key = "Back";
						// Back locate points 3 to 6 map to AtAir, AtBack, AtBreast and AtWaist.
						// Gendered waist mounts also take the rig fragment.
						if (mEqu.Gender != (long)Constant.Character.EquipmentGender.Unisex)
						{
							if (mEqu.LocatePoint >= 3 && mEqu.LocatePoint <= 6)
							{
								switch (mEqu.LocatePoint - 3)
								{
									case 3: //!< : 腰
										key += "AtWaist";
										if (isCombinedMaleType(g)) key += MaleBoneName;
										if (isCombinedFemaleType(g)) key += FemaleBoneName;
										break;
									case 0: //!< : 天
										key += "AtAir";
										break;
									case 1: //!< : 背中
										key += "AtBack";
										break;
									case 2: //!< : 胸
										key += "AtBreast";
										break;
								}
							}
						}
						else
						{
							// For unisex back pieces every location also gets the side and rig
							// suffixes.
							if (mEqu.LocatePoint >= 3 && mEqu.LocatePoint <= 6)
							switch (mEqu.LocatePoint - 3)
							{
								case 3: //!< : 腰
									key += "AtWaist";
									break;
								case 0: //!< : 天
									key += "AtAir";
									break;
								case 1: //!< : 背中
									key += "AtBack";
									break;
								case 2: //!< : 胸
									key += "AtBreast";
									break;
							}
							if (lr == 0) key += "Male";
							if (lr == 1) key += "Female";
							if (isCombinedMaleType(g)) key += MaleBoneName;
							if (isCombinedFemaleType(g)) key += FemaleBoneName;
						}
						break;
				}
			}

			EquipPos epos = null;
			if (mEqu.Gender != (long)Constant.Character.EquipmentGender.Unisex)
			{
				if (tf)
				{
					epos = posEquip.Find((e) => { return (e.key == key); });
				}
				else
				{
					epos = posEquip2.Find((e) => { return (e.key == key); });
				}
			}
			else
			{
				epos = posEquip3.Find((e) => { return (e.key == key); });
			}

			if (epos != null)
			{
				goTaget = epos.posGo;
			}

			return goTaget;
		}

		/// <summary>
		/// Every adjust method places the camera 7.5 units back on local z. The head version also
		/// sets the range of the camera's ZoombyCam, which must be present.
		/// </summary>
		void adjustHeavy(Camera cam, GameObject target)
		{
			cam.transform.localPosition = new Vector3(0, 0, -7.5f);
		}
		void adjustLight(Camera cam, GameObject target, GameObject target2)
		{
			cam.transform.localPosition = new Vector3(0, 0, -7.5f);
		}
		void adjustMagic(Camera cam, GameObject target)
		{
			cam.transform.localPosition = new Vector3(0, 0, -7.5f);
		}
		void adjustHead(Camera cam, GameObject target)
		{
			cam.transform.localPosition = new Vector3(0, 0, -7.5f);
			cam.GetComponent<ZoombyCam>().setRange(1.0f);
		}
		void adjustTop(Camera cam, GameObject target, GameObject target2)
		{
			cam.transform.localPosition = new Vector3(0, 0, -7.5f);
		}
		void adjustBottom(Camera cam, GameObject target, GameObject target2)
		{
			cam.transform.localPosition = new Vector3(0, 0, -7.5f);
		}
		void adjustBack(Camera cam, GameObject target)
		{
			cam.transform.localPosition = new Vector3(0, 0, -7.5f);
		}

		/// <summary>
		/// Resets both loaders to their new parent's origin before the per-category camera
		/// adjustment. It runs after each load, so the second loader is reset even when inactive.
		/// </summary>
		void adjustModelAndCamera(Camera cam, GameObject target, GameObject target2)
		{
			target.transform.localPosition = Vector3.zero;
			target.transform.localRotation = Quaternion.identity;

			target2.transform.localPosition = Vector3.zero;
			target2.transform.localRotation = Quaternion.identity;

			if (mEqu.Category >= 1 && mEqu.Category <= 5)
			{
				switch (mEqu.Category - 1)
				{	//!< : 武器
					case 0:
						if (mEqu.WeaponType >= 1 && mEqu.WeaponType <= 3)
						{
							switch (mEqu.WeaponType - 1)
							{
								case 0:	//!< : 大剣
									adjustHeavy(cam, target);
									break;
								case 1:	//!< : 双剣
									adjustLight(cam, target, target2);
									break;
								case 2:	//!< : ノロイツエ
									adjustMagic(cam, target);
									break;
							}
						}
						break;
					case 1:	//!< : 頭部
						adjustHead(cam, target);
						break;
					case 2:	//!< : 胴
						adjustTop(cam, target, target2);
						break;
					case 3:	//!< : 腰
						adjustBottom(cam, target, target2);
						break;
					case 4:	//!< : 背面
						adjustBack(cam, target);
						break;
				}
			}
		}

		/// <summary>
		/// Mount callback for the first loader. Later checks override earlier ones, so a unisex
		/// item always aims the peer at the anchor's grandparent, whatever its category.
		/// </summary>
		public void afterModelLoad(GameObject go)
		{
			GameObject goTaget = getModelPos(charaPartsLoader.gameObject, targetLR[0], targetTF[0]);
			goTaget.SetActive(true);

			if (mEqu.Category == (long)Constant.EquipmentCategory.Weapon && mEqu.WeaponType == (long)Constant.WeaponType.Light)
			{
				peer.target = goTaget.transform.parent.gameObject;
				// Twin swords rotate around the axis that was Y, now used as X, and get no Y axis.
				peer.XAxis = peer.YAxis;
				peer.YAxis = null;
			}
			if (mEqu.Category == (long)Constant.EquipmentCategory.Head)
			{
				peer.target = goTaget;
			}
			if (mEqu.Category == (long)Constant.EquipmentCategory.Head && mEqu.LocatePoint == (long)Constant.HeadLocatePoint.HeadLoc3)
			{
				peer.target = goTaget.transform.parent.gameObject;
			}
			if (mEqu.Category == (long)Constant.EquipmentCategory.Body || mEqu.Category == (long)Constant.EquipmentCategory.Leg)
			{
				peer.target = goTaget.transform.parent.gameObject;
			}
			if (mEqu.Category > (long)Constant.EquipmentCategory.Leg)
			{
				peer.target = goTaget.transform.parent.gameObject;
			}
			if (mEqu.Gender == (long)Constant.Character.EquipmentGender.Unisex)
			{
				peer.target = goTaget.transform.parent.gameObject.transform.parent.gameObject;
			}
			peer.setZoomByCam(zoom);

			// The anchor's parent is activated before the loader is moved under the anchor.
			goTaget.transform.parent.gameObject.SetActive(true);
			charaPartsLoader.transform.parent = goTaget.transform;

			// Moves every loaded child object onto the 3DMain layer.
			foreach (Transform t in charaPartsLoader.transform) {
				UsefulFuncs.SetLayerRecursively(t.gameObject, LayerMask.NameToLayer("3DMain"));
			}

			// delayOnLoad is scheduled only by whichever callback completes the pair, so it runs
			// once per setup.
			peerTF[0] = true;
			if (peerTF[0] && peerTF[1])
			{
				Invoke("delayOnLoad", 0.5f);
			}

			adjustModelAndCamera(Cam3d, charaPartsLoader.gameObject, charaPartsLoader2.gameObject);
		}
		/// <summary>
		/// The second loader's mount callback mirrors afterModelLoad but leaves the peer target as
		/// the first callback set it.
		/// </summary>
		public void afterModelLoad2(GameObject go)
		{
			GameObject goTaget = getModelPos(charaPartsLoader2.gameObject, targetLR[1], targetTF[1]);
			goTaget.transform.parent.gameObject.SetActive(true);

			charaPartsLoader2.gameObject.transform.parent = goTaget.transform;

			foreach (Transform t in charaPartsLoader2.transform) {
				UsefulFuncs.SetLayerRecursively(t.gameObject, LayerMask.NameToLayer("3DMain"));
			}

			peerTF[1] = true;
			if (peerTF[0] && peerTF[1])
			{
				Invoke("delayOnLoad", 0.5f);
			}

			adjustModelAndCamera(Cam3d, charaPartsLoader.gameObject, charaPartsLoader2.gameObject);
		}

		/// <summary>
		/// Enables touch and rotation half a second after both models are mounted.
		/// </summary>
		void delayOnLoad()
		{
			goTouchCollider.SetActive(true);
			peer.enabled = true;
		}

		private void setParams()
		{
			// On the last scene the first equipment slot's info is stored; otherwise the screen's
			// saved info is restored.
			if (Navigator.IsLastScene)
			{
				StoreEquipInfo(0);
			}
			else
			{
				RestoreSelfEquipInfo();
			}

			// Bails out when a held user item is missing from the equipment list, or when there is
			// no user item but uid is nonzero. The message's OK handler moves to the next scene.
			if(( OrganizeDataHolder.equipInfo.user != null && UniqueComponent<gv>.Instance.UserData.EquipmentList.Find((Equipment eq) => { return eq.Id == OrganizeDataHolder.equipInfo.UserId; }) == null)||
			   (OrganizeDataHolder.equipInfo.user == null && OrganizeDataHolder.equipInfo.uid != 0))
			{
				UIMessageBox.Instance.Ok(string.Empty, "Label_Org_Warn_NolongerOwnEquip", "Label_MessageBox_Ok",
					(UIMessageBox.Selected selected) =>
				{
					Navigator.GoToNext();
					return;
				}
				);
				return;
			}

			Equipment equ = OrganizeDataHolder.equipInfo.user;
			// This value is replaced by a fresh model before loading.
			ParsedCharacterModel mmcm = null;
			if (OrganizeDataHolder.unitInfo != null)
			{
				mmcm = OrganizeDataHolder.unitInfo.masterModel;
			}


			// An owned item takes its master from the user record; a catalog-only entry uses the
			// master stored in the holder.
			if (equ != null)
			{
				mEqu = getParsedEquipmentMaster(equ);
			}
			else
			{
				mEqu = OrganizeDataHolder.equipInfo.masterParsed;
			}

			// レベルのセット処理
			if(equ != null)
			{
				lblLevel.text = string.Format(Localization.Get("Label_Org_LevelAndMax"), equ.Level, mEqu.MaxLevel);

				if(equ.Level == mEqu.MaxLevel)
				{
					slider.value = 1.0f;
					lblExp.text = "MAX";
				}
				else
				{
					// exp is the total experience for the next level, so the label shows what
					// remains. The bar fills by the share of the current step done: total 1000,
					// own 850, step 300 gives 150 left and 1 - 150/300 = 0.5.
					long exp = getEquipmentTotalExp(equ.Level + 1, OrganizeDataHolder.equipInfo.masterParsed.EquipmentExpGroupNo);
					lblExp.text = ( exp - equ.Exp).ToString();
					if(equ.Level < mEqu.MaxLevel)
					{
						slider.value = 1.0f - (float)(exp - equ.Exp) / (float)getEquipmentExp(equ.Level + 1, OrganizeDataHolder.equipInfo.masterParsed.EquipmentExpGroupNo);
					}
				}
			}
			else
			{
				// An unowned item with detail level 0 or below shows max stats; otherwise it shows
				// level 1 with an empty bar.
				if (OrganizeDataHolder.detailLevel <= 0)
				{
					lblLevel.text = string.Format(Localization.Get("Label_Org_LevelAndMax"), mEqu.MaxLevel, mEqu.MaxLevel);
					lblExp.text = "MAX";
					slider.value = 1.0f;
				}
				else
				{
					lblLevel.text = string.Format(Localization.Get("Label_Org_LevelAndMax"), 1, mEqu.MaxLevel);
					lblExp.text = "";
					slider.value = 0.0f;
				}
			}
            

			// スキル取得
			bool max = false;
			long level = 0;
			ParsedSkill mms = null;
			ParsedSkill mmss = null;

			ParsedEquipmentOption mmeo = masterEquipmentOptionList.Find((Model.Master.ParsedEquipmentOption eo) => {return eo.Id == mEqu.EquipmentOptionId;});

			if( mmeo != null)
			{
				if(mmeo.Id != 0)
				{
					// The holder's option is only filled in when it has none or its Id is 0, so an
					// option set earlier is kept.
					if( OrganizeDataHolder.equipInfo.masterOption == null || OrganizeDataHolder.equipInfo.masterOption.Id == 0)
					{
						OrganizeDataHolder.equipInfo.setEquipmentOption(mmeo);
					}
				}

				mms = masterSkillList.Find((ParsedSkill ms) => {return ms.Id == mmeo.SkillId;});
				// The special skill is looked up only when getInSpecialEffectID returns nonzero.
				if(getInSpecialEffectID(OrganizeDataHolder.equipInfo) != 0)
				{
					mmss = masterSkillList.Find((ParsedSkill ms) => {return ms.Id == mmeo.SpecialSkillId;});
				}
			}

			// An owned item shows its option level, flagged max when equal to the skill's
			// MaxLevel. An unowned one shows 0 at a detail level between 0 and 2, else the skill's
			// MaxLevel.
			if (mEqu.EquipmentOptionId != 0 && OrganizeDataHolder.equipInfo.masterOption != null )
			{
				if(equ != null)
				{
					level = equ.OptionLevel;
					if(equ.OptionLevel == mms.MaxLevel)
					{
						max = true;
					}
				}
				else
				{
					if(0 < OrganizeDataHolder.detailLevel && OrganizeDataHolder.detailLevel < 2)
					{
						level = 0;
					}
					else
					{
						level = mms.MaxLevel;
						max = true;
					}
				}
			}

            long backupSpecialSkillId = 0;
            // From PictorialBook the special skill is hidden. The shared option's SpecialSkillId
            // is zeroed only while SetInfo runs and restored after, so holder data is unchanged.
            if( Navigator.PreviousScene == "PictorialBook" )
            {
                mmss = null;
                if( OrganizeDataHolder.equipInfo.masterOption != null)
                {
                    backupSpecialSkillId = OrganizeDataHolder.equipInfo.masterOption.SpecialSkillId;
                    OrganizeDataHolder.equipInfo.masterOption.SpecialSkillId = 0;
                }
            }

			skill.SetSkillCategory(Constant.SkillCategory.Equipment);
			skill.DetailButtonPosition = UISkillInformationItem.DetailPositionType.Normal;
			skill.SetInfo(OrganizeDataHolder.equipInfo.masterOption, mms, mmss, level);

            if (Navigator.PreviousScene == "PictorialBook" && OrganizeDataHolder.equipInfo.masterOption != null)
            {
                OrganizeDataHolder.equipInfo.masterOption.SpecialSkillId = backupSpecialSkillId;
            }

			// スキルレベル文字点滅
			if(max)
			{
				// Relies on the skill widget's child names; picks the SkillLevel node under
				// whichever info panel is active.
				Transform tran = skill.gameObject.transform.Find("Sprite - Bg");
				Transform level_pos;
				if (tran.Find("SkillInfos").gameObject.activeSelf == true)
				{
					level_pos = tran.Find("SkillInfos").Find("Label - SkillName").Find("SkillLevel");
				}
				else
				{
					level_pos = tran.Find("SpecialSkillInfos").Find("Label - SkillName").Find("SkillLevel");
				}
				Transform sk_lv = level_pos.Find("Label - SkillLevel");
				Transform sk_max = level_pos.Find("Sprite - MAX");
				// Reuses an existing blinker so repeated setups do not stack components; it
				// alternates the level label and the MAX sprite.
				TwincleLabel tl_val = level_pos.gameObject.GetComponent<TwincleLabel>();
				if (tl_val == null)
				{
					tl_val = level_pos.gameObject.AddComponent<TwincleLabel>();
				}
				tl_val.setBlinkObject(sk_lv.gameObject, sk_max.gameObject);
				tl_val.bTwincling = true;
			}

			// 装備のタイプ情報更新処理
			lblEquipmentType.text = Localization.Get("Label_Org_Type");
			lblEquipmentType.gameObject.SetActive(true);
			sprJobType.gameObject.SetActive(true);

			// 攻撃力（と防御力）表示
			long[] targetParam = new long[3]
			{
				OrganizeDataHolder.detailLevel > 0 && OrganizeDataHolder.detailLevel < 2 ? mEqu.Hp: mEqu.MaxHp,
				OrganizeDataHolder.detailLevel > 0 && OrganizeDataHolder.detailLevel < 2 ? mEqu.Atk: mEqu.MaxAtk,
				OrganizeDataHolder.detailLevel > 0 && OrganizeDataHolder.detailLevel < 2 ? mEqu.Def: mEqu.MaxDef,
			};

			if (mEqu.Category == (long)Constant.EquipmentCategory.Weapon)
			{
				fixlblAtk.text = Localization.Get("Label_SortType_Power");
				if (equ != null)
				{
					lblAtk.text = equ.Atk.ToString();
				}
				else
				{
					lblAtk.text = targetParam[1].ToString();
				}
				// WeaponType is padded to two digits, e.g. 2 gives "A_UI_Cmn_Icon_Job_02".
				sprJobType.spriteName = "A_UI_Cmn_Icon_Job_" + StringFuncs.Right("00" + mEqu.WeaponType,2);	//!< : 武器種：LargeSword = 1, TwinSword = 2, Noroitsue = 3, Bayonet = 4, Scythe = 5

				string[] strLocatePoint = new string[5]
				{
					Localization.Get("Label_Org_Filter_LargeSword"),
					Localization.Get("Label_Org_Filter_TwinSword"),
					Localization.Get("Label_Org_Filter_Noroitsue"),
					Localization.Get("Label_Org_Filter_Bayonet"),
					Localization.Get("Label_Org_Filter_Scythe"),
				};
				// WeaponType 1 to 5 maps to indices 0 to 4.
				lblType.text = strLocatePoint[(int)( mEqu.WeaponType - 1)];

				fixlblTimes.gameObject.SetActive(true);
				fixlblTimes.text = Localization.Get("Label_Org_HitTimes");

				// Always three icons spaced 18 units apart; the first HitCount use the filled
				// sprite. HitCount 2 fills icons 0 and 1 and leaves icon 2 empty.
				for( int i = 0; i < 3; ++i)
				{
					GameObject pt = NGUITools.AddChild(posTimes, prefabAttackTimes);
					pt.transform.localPosition = new Vector3(18*i, 0, 0);
					UISprite s = pt.GetComponent<UISprite>();
					s.spriteName = "A_UI_Cｍｎ_Icon_Attack_01";
					if( i < mEqu.HitCount)
					{
						s.spriteName = "A_UI_Cｍｎ_Icon_Attack_02";
					}
				}
			}
			else
			{
				fixlblAtk.text = Localization.Get("Label_SortType_Defense");
				if(equ != null)
				{
					lblAtk.text = equ.Def.ToString();
				}
				else
				{
					lblAtk.text = targetParam[2].ToString();
				}
				// Category minus one in two digits: Head, category 2, gives "01".
				sprJobType.spriteName = "A_UI_Cmn_Icon_Equip_" + (mEqu.Category - 1).ToString("D2");	//!< : 装備品分類(武器は除く)：Head = 1, Body = 2, Leg = 3, Back = 4

				string[] strLocatePoint = new string[4]
				{
					Localization.Get("Label_Org_Head"),
					Localization.Get("Label_Org_Body"),
					Localization.Get("Label_Org_Leg"),
					Localization.Get("Label_Org_Back"),
				};
				// Category minus two indexes the names, so Head, category 2, maps to index 0.
				lblType.text = strLocatePoint[(int)( mEqu.Category - 2)];

				fixlblTimes.gameObject.SetActive(false);
				fixlblTimes.text = "";
			}
			
			sprEquipmentRare.spriteName = fixedstrRare + StringFuncs.Right("00" + mEqu.Rarity,2);	//!< : レアリティ
			lblEquipmentName.text = mEqu.Name;

			charaPartsLoader2.gameObject.SetActive(false);

			mmcm = new ParsedCharacterModel();
			if (mEqu.Category == (long)Constant.EquipmentCategory.Weapon)
			{
				// Each flag is cleared before its load starts so the callbacks can tell when all
				// pending loads are done.
				peerTF[0] = false;
				charaPartsLoader.LoadAsync(createPartsInfo(mEqu, mmcm), afterModelLoad, null);

				// Twin swords load the second blade on the right side from the second-weapon model
				// and material IDs.
				if (mEqu.WeaponType == (long)Constant.WeaponType.Light)
				{
					targetLR[1] = 1;
					targetTF[1] = true;
					peerTF[1] = false;
					charaPartsLoader2.gameObject.SetActive(true);
					PartsInformation pi = createPartsInfo(mEqu, mmcm);
					pi.ModelID = mEqu.GetSecondWeaponModelID();
					pi.MaterialID = mEqu.GetSecondWeaponMaterialID();
					charaPartsLoader2.LoadAsync(pi, afterModelLoad2, null);
				}
			}
			else
			{
	            // createPartsInfo reads BaseType when called, so switching mmcm to Female after
	            // the first load only affects the second.
	            switch ((BaseModelType)mEqu.Gender)
				{
				case BaseModelType.Male:
					mmcm.BaseType = (long)Constant.BaseModelType.Male;
					peerTF[0] = false;
	            	charaPartsLoader.LoadAsync(createPartsInfo(mEqu, mmcm), afterModelLoad, null);
					break;
				case BaseModelType.Female:
					mmcm.BaseType = (long)Constant.BaseModelType.Female;
					peerTF[0] = false;
	            	charaPartsLoader.LoadAsync(createPartsInfo(mEqu, mmcm), afterModelLoad, null);
					break;
				case BaseModelType.Unisex:
					mmcm.BaseType = (long)Constant.BaseModelType.Male;
					peerTF[0] = false;
					charaPartsLoader.LoadAsync(createPartsInfo(mEqu, mmcm), afterModelLoad, null);
					// Unisex body and leg pieces are shown on both a male and a female base.
					if (mEqu.Category == (long)Constant.EquipmentCategory.Body || mEqu.Category == (long)Constant.EquipmentCategory.Leg)
					{
						charaPartsLoader2.gameObject.SetActive(true);
						mmcm.BaseType = (long)Constant.BaseModelType.Female;
						peerTF[1] = false;
						charaPartsLoader2.LoadAsync(createPartsInfo(mEqu, mmcm), afterModelLoad2, null);
					}
					break;
				case (BaseModelType)Constant.Character.EquipmentGender.Unisex:
					mmcm.BaseType = (long)Constant.BaseModelType.Male;
					peerTF[0] = false;
					charaPartsLoader.LoadAsync(createPartsInfo(mEqu, mmcm), afterModelLoad, null);
					charaPartsLoader2.gameObject.SetActive(true);
					mmcm.BaseType = (long)Constant.BaseModelType.Female;
					peerTF[1] = false;
					charaPartsLoader2.LoadAsync(createPartsInfo(mEqu, mmcm), afterModelLoad2, null);
					break;
	            }
	        }

			// 鍵マークの表示処理
			if (equ != null)
			{
				// The lock toggle mirrors the user item's KeepFlg; nonzero means locked. Unowned
				// items hide the button.
				btnEquipmentKeep.GetComponent<UIToggle>().value = (OrganizeDataHolder.equipInfo.user.KeepFlg == 0 ? false : true);
			}
			else
			{
				btnEquipmentKeep.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Weapons always use a unisex base; a null model also falls back to unisex. ModelId is
		/// parsed with int.Parse, which throws FormatException on non-numeric text.
		/// </summary>
		Next.Character.PartsInformation createPartsInfo(Model.Master.ParsedEquipment equipmentMaster, Model.Master.ParsedCharacterModel mmcm)
		{
			Constant.EquipmentCategory category = (Constant.EquipmentCategory)equipmentMaster.Category;
			BaseModelType baseModelType = BaseModelType.Unisex;
			if (mmcm != null) {
				baseModelType = (BaseModelType)mmcm.BaseType;
			}

			if (category == Constant.EquipmentCategory.Weapon) {
				baseModelType = BaseModelType.Unisex;
			}

			PartsInformation partsInformation = PartsInformationExtensions.CreatePartsInformation(
				category,
				baseModelType,
				(BaseModelType)equipmentMaster.Gender,
				(WeaponType)equipmentMaster.WeaponType,
				int.Parse(equipmentMaster.ModelId),
				(int)equipmentMaster.MaterialId,
				Color.black);
	       return partsInformation; 
	    } 

		public void OnKeepEquipment(KeepEquipmentResponse response)
		{

		}

		public void OnKeepEquipmentFailed(string errorCode)
		{

		}

		public void OnSelectPartyCharacter(SelectPartyCharacterResponse response)
		{
			// Clearing the flag ends the wait loop in requestSelectParty for this party.
			OrganizeManager.isDirtyList[requestingNo] = false;
		}

		public void OnSelectPartyCharacterFailed(string errorCode,SelectPartyCharacterResponse response)
		{
			// The flag is cleared on failure too, so the wait loop moves on.
			OrganizeManager.isDirtyList[requestingNo] = false;
		}

		// 反映対象のパーティの選択情報を変更するAPI
		public void OnSelectParty(SelectPartyResponse response)
		{

		}

		public void OnSelectPartyFailed(string errorCode, SelectPartyResponse response)
		{

		}

		/// <summary>
		/// Runs only when isDirtyList has one entry per party slot. It sends the current party
		/// selection, then each dirty party one at a time, waiting frames until its callback clears
		/// the flag. Sends must stay sequential because requestingNo holds a single index.
		/// </summary>
		IEnumerator requestSelectParty()
		{
			if (OrganizeManager.isDirtyList.Count == UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyCount)
			{
				RequestHelper.SelectParty(this,getCurrentParty().Id.ToString());

				for (int i = 0; i < UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyCount; i++)
				{
					if (OrganizeManager.isDirtyList[i])
					{
						requestSelectParty(i);
					}
					while (OrganizeManager.isDirtyList[i])
					{
						yield return null;
					}
				}
			}

			leave();
		}

		int requestingNo;
		/// <summary>
		/// Slots 0 to 3 are always sent; slots 4 to 7 are sent as null unless isReleased reports
		/// them open.
		/// </summary>
		void requestSelectParty(int partynum)
		{
			requestingNo = partynum;
			RequestHelper.SelectPartyCharacter(this,
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].Id.ToString(),
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[0].userCharacterFormId.ToString(),
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[1].userCharacterFormId.ToString(),
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[2].userCharacterFormId.ToString(),
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[3].userCharacterFormId.ToString(),
				isReleased(4)?UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[4].userCharacterFormId.ToString():null,
				isReleased(5)?UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[5].userCharacterFormId.ToString():null,
				isReleased(6)?UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[6].userCharacterFormId.ToString():null,
				isReleased(7)?UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[7].userCharacterFormId.ToString():null,
				"1",//↑↑↑ユーザメモリに保存されているパーティ編成情報を元に
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].DefensePartyFlg.ToString()
			);
		}

		/// <summary>
		/// The first call only arms readyFlag; later calls ask the server to keep the shown
		/// equipment.
		/// </summary>
		public void OnLockButton()
		{
			if (!readyFlag)
			{
				readyFlag = true;
				return;
			}

			RequestHelper.KeepEquipment(this, OrganizeDataHolder.equipInfo.UserId.ToString());
		}
	}
}
