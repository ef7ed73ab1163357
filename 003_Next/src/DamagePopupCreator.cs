/*
 * Damage numbers are queued as DamagePopupInfo entries and shown one per screen spot at a time.
 * CreateDamagePopup picks a template by damage type and specific flag, then adds the entry to a
 * reserve list. Every frame, Update moves reserved entries into the drawing list, unless an entry
 * already drawn sits at the same position. A drawn entry locks its spot for DrawLockTime seconds,
 * and when the lock runs out it leaves the drawing list so the next queued popup for that spot can
 * appear. Each Awake overwrites Instance, so it points at the most recently awakened creator.
 */
using Next.BattleViewUtility;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    public class DamagePopupCreator : MonoBehaviour
    {
        /// <summary>
        /// Entries waiting to be shown; an entry stays here until it has been created, because
        /// creation sets its lock and that is what the RemoveAll below tests.
        /// </summary>
        private List<DamagePopupInfo> damagePopupReserve = new List<DamagePopupInfo>();
        /// <summary>
        /// Entries already shown whose spot is still locked; only their lock timers are tracked
        /// here, and the popup objects they made are not touched by this class.
        /// </summary>
        private List<DamagePopupInfo> damagePopupDrawing = new List<DamagePopupInfo>();

        public static DamagePopupCreator Instance { get; protected set; }

        [SerializeField]
        private GameObject RefDamagePopUpObj = null;

        [SerializeField]
        private GameObject RefBigDamagePopUpObj = null;

        [SerializeField]
        private GameObject RefSpecificDamagePopUpObj = null;


        //**************************************************
        //関数リスト

        private void Awake()
        {
            Instance = this;
            // Created by code, the creator makes the popup templates its prefab would hold (blank
            // placeholders: the art is not shipped).
            ChildObjects.FindOrCreate<UiDamagePopup>(this, ref RefDamagePopUpObj, "DamagePopUp");
            ChildObjects.FindOrCreate<UiDamagePopup>(this, ref RefBigDamagePopUpObj, "BigDamagePopUp");
            ChildObjects.FindOrCreate<UiDamagePopup>(this, ref RefSpecificDamagePopUpObj, "SpecificDamagePopUp");
        }

        private void Update()
        {
            DrawReserveEnchantLabel();
        }

        /// <summary>
        /// 予約しているダメージポップアップの表示
        /// </summary>
        private void DrawReserveEnchantLabel()
        {
            //例約の表示
            foreach (var damagePopup in damagePopupReserve)
            {
                //すでに表示されているなら飛ばし
                if (damagePopupDrawing.Find(a => damagePopup.IsSamePlace(a)) != null)
                {
                    continue;
                }

                // Creating the popup sets the entry's lock, so the RemoveAll below drops it from
                // the reserve, while an entry skipped by the continue keeps a zero timer and waits
                // for a later frame. Example: three hits at one spot in one frame appear at about
                // 0, 0.3 and 0.6 seconds.
                damagePopup.CreateDamagePopup();
                damagePopupDrawing.Add(damagePopup);
            }

            //ロック解除されたら予約リストから消去
            damagePopupReserve.RemoveAll(en => en.IsDrawLock);

            // Ticking runs in the same frame as creation, so a new entry already loses that
            // frame's deltaTime from its 0.3 second lock.
            foreach (var damagePopup in damagePopupDrawing)
            {
                damagePopup.Update();
            }

            //ロックを解除してから廃棄
            damagePopupDrawing.RemoveAll(en => !en.IsDrawLock);
        }

        /// <summary>
        /// Holds the parameters of one queued popup plus its spot lock timer; drawLockTime starts
        /// at zero, so the entry reads as unlocked until CreateDamagePopup runs.
        /// </summary>
        public class DamagePopupInfo
        {
            GameObject prefab;
            Vector3 position;
            Transform parent;
            int damage;
            Constant.ElementAdvantageType advantage;
            Constant.DamageType setType;
            bool isSpecificDamage;

            //表示ロックタイム
            static readonly float DrawLockTime = 0.3f;
            float drawLockTime;
            /// <summary>
            /// False before creation (timer zero) and after expiry; the creator relies on this to
            /// tell waiting entries from shown ones.
            /// </summary>
            public bool IsDrawLock
            {
                get { return drawLockTime > 0; }
            }

            public Vector3 Position
            {
                get { return position; }
            }

            /// <summary>
            /// ほぼ同じ位置かのチェック。
            /// </summary>
            public bool IsSamePlace(DamagePopupInfo Opposite)
            {
                // Compares the other entry's position with this one through IsEquarlPosition;
                // which entries count as the same spot depends entirely on that comparison.
                return Opposite.Position.IsEquarlPosition(this.position);
            }

            /// <summary>
            /// パラメータのセットし初期化を行う。
            /// </summary>
            public void Initialize(GameObject SetPrefab, Vector3 SetPos, Transform SetParent, int Damage, Constant.ElementAdvantageType Advantage, Constant.DamageType SetType, bool IsSpecificDamage)
            {
                this.prefab = SetPrefab;
                this.position = SetPos;
                this.parent = SetParent;
                this.damage = Damage;
                this.advantage = Advantage;
                this.setType = SetType;
                this.isSpecificDamage = IsSpecificDamage;
            }

            public void Update()
            {
                if (IsDrawLock)
                {
                    // Counts down by frame time; the timer may end slightly below zero, which
                    // still reads as unlocked.
                    drawLockTime -= Time.deltaTime;
                }
            }

            /// <summary>
            /// ダメージのポップアップを作成する。
            /// </summary>
            public void CreateDamagePopup()
            {
                var obj = CreateDamagePopup(damage, advantage, setType);
                obj.transform.parent = parent;
                // The local position under the parent is the world position projected through the
                // battle 3D camera, plus the popup's own two offsets; the lock starts only after
                // the popup exists.
                obj.transform.localPosition = BattleUtility.GetPositionToScreen(BattleUtility.Instance.Battle3DMainCamera, position) + obj.GetOffset() + obj.GetOffsetToNumCenter();
                obj.transform.localScale = Vector3.one;
                drawLockTime = DrawLockTime;
            }

            private UiDamagePopup CreateDamagePopup(int damage, Constant.ElementAdvantageType advantage, Constant.DamageType setType)
            {
                // Instantiates the template chosen at queue time; the template must carry a
                // UiDamagePopup, since every styling call below goes through it.
                var damagePopupObj = GameObject.Instantiate(prefab);
                var script = damagePopupObj.GetComponent<UiDamagePopup>();
        
                // Colour and scale depend on the damage sign first, then the type. Example: damage
                // -50 of type Poizon falls to the outer else branch and gets recover colour with
                // no element advantage.
                if (damage >= 0)
                {
                    // Poison keeps the element advantage but passes false for the specific flag,
                    // then overlays the poison colour.
                    if (setType == Constant.DamageType.Poizon)
                    {
                        script.SetAdvantageColor(advantage, false);
                        script.SetAdvantageScale(advantage, false);
                        script.SetPoizonColor();
                    }
                    else if (setType == Constant.DamageType.Recover)
                    {
                        script.SetAdvantageColor(Constant.ElementAdvantageType.None, isSpecificDamage);
                        script.SetAdvantageScale(Constant.ElementAdvantageType.None, isSpecificDamage);
                        script.SetRecoverColor();
                    }
                    else if (setType == Constant.DamageType.OtherPlayerAttack)
                    {
                        script.SetAdvantageColor(advantage, isSpecificDamage);
                        script.SetAdvantageScale(advantage, isSpecificDamage);
                        script.SetOtherPlayerAttackColor();
                    }
                    else if (setType == Constant.DamageType.BigDamageToParty || setType == Constant.DamageType.BigDamageToUnit)
                    {
                        // Big damage uses advantage styling only when the damage is specific;
                        // otherwise colour and scale come from the damage type itself.
                        if (isSpecificDamage)
                        {
                            script.SetAdvantageColor(advantage, isSpecificDamage);
                            script.SetAdvantageScale(advantage, isSpecificDamage);
                        }
                        else
                        {
                            script.SetDamageTypeColor(setType);
                            script.SetDamageTypeScale(setType);
                        }
                    }
                    else
                    {
                        script.SetAdvantageColor(advantage, isSpecificDamage);
                        script.SetAdvantageScale(advantage, isSpecificDamage);
                    }
                }
                else
                {
                    script.SetAdvantageColor(Constant.ElementAdvantageType.None, isSpecificDamage);
                    script.SetAdvantageScale(Constant.ElementAdvantageType.None, isSpecificDamage);
                    script.SetRecoverColor();
                }
        
                // The number is set from the raw damage, sign included.
                script.SetDamageNum(damage, isSpecificDamage);

                damagePopupObj.transform.parent = parent;
                // Depth is read from the parent's UIWidget, so the parent must carry one.
                script.SetDepth(parent.GetComponent<UIWidget>().depth);

                return script;
            }
        }

        /// <summary>
        /// ダメージポップアップを生成する。
        /// </summary>
        public void CreateDamagePopup(Vector3 Position, int Damage, Constant.ElementAdvantageType Advantage, Constant.DamageType Type, bool IsSpecificDamage)
        {
            DamagePopupInfo info = new DamagePopupInfo();
            // Specific damage uses the specific template whatever its type; otherwise
            // GetDamagePopupPrefab chooses, and the creator's own transform becomes the parent.
            info.Initialize(IsSpecificDamage ? RefSpecificDamagePopUpObj : GetDamagePopupPrefab(Type), Position, transform, Damage, Advantage, Type, IsSpecificDamage);
            damagePopupReserve.Add(info);
        }

        GameObject GetDamagePopupPrefab(Constant.DamageType Type)
        {
            // Only the two big-damage types choose the big template; every other type, Recover and
            // Poizon included, uses the normal one.
            var IsBig = Type == Constant.DamageType.BigDamageToParty || Type == Constant.DamageType.BigDamageToUnit;
            return IsBig ? RefBigDamagePopUpObj : RefDamagePopUpObj;
        }
    }
}
