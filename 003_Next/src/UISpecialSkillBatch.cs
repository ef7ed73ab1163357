/*
 * Decides whether a weapon or skill icon gets a skill badge. Each SetData overload hides the
 * badge, then narrows its input to something with badge UV data. Skills are filtered directly.
 * User equipment goes through a network lookup of equipment masters, and equipment masters go
 * through a lookup of equipment options; each result is handed to the single-item SetData.
 * setupBadgeProperty nests the badge sprite under the icon texture and sizes it from the icon
 * width, with clampBadgeSize capping it in listed scenes.
 */
namespace Next
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Model;
    using Model.Master;
    using Equipment = Model.User.Equipment;
    using Bellero;
    using UnityEngine;

    /// <summary>
    /// スキル持ち武器の赤バッジ。
    /// UITextureとアタッチする。
    /// </summary>
    public partial class UISpecialSkillBatch : MonoBehaviour
    {
        public UISprite batchSprite;
        /// <summary>
        /// Both references are expected from the Inspector; if either is missing,
        /// setupBadgeProperty does nothing and returns 0.
        /// </summary>
        public UITexture iconTexture;

        /// <summary>
        /// ベースとなるアイコンサイズ。サイズ調整計算に利用する。
        /// </summary>
        private static readonly float baseIconSize = 146f;

        /// <summary>
        /// ベースとなるバッジサイズ。サイズ調整計算に利用する。
        /// </summary>
        private static readonly float baseBadgeSize = 40f;

        /// <summary>
        /// 最大バッジサイズ。サイズ調整計算に利用する。
        /// </summary>
        private static readonly float maxBadgeSize = 78f;

        /// <summary>
        /// アイコンに対しての基本サイズ。
        /// </summary>
        private static readonly float baseBadgeSizeRate = 0.274f;

        /// <summary>
        /// 装備画面で利用する場合の基本オフセット位置X。
        /// </summary>
        private static readonly float baseBadgeOffsetXAtEquip = 5f;

        /// <summary>
        /// 装備画面で利用する場合の基本オフセット位置Y。
        /// </summary>
        private static readonly float baseBadgeOffsetYAtEquip = 36f;

        /// <summary>
        /// 表示するかどうかをキャラのスキルで判定
        /// </summary>
        /// <param name="characterSkillMasters">スキルマスター</param>
        public void SetData(IEnumerable<ParsedCharacterSkill> characterSkillMasters)
        {
            // Hiding first means that empty input, or a request still in flight, leaves no stale
            // badge visible.
            SetActive(false);

            if (characterSkillMasters == null || characterSkillMasters.Count() == 0)
            {
                return;
            }

            // Takes the first skill carrying badge UV data, or null when none does.
            var skillMaster = characterSkillMasters
                .Where(x => x.badgeUV != null)
                .FirstOrDefault();

            SetData(skillMaster);
        }

        /// <summary>
        /// 表示するかどうかをキャラの装備一覧で判定
        /// </summary>
        /// <param name="userEquipments">装備一覧</param>
        public void SetData(IEnumerable<Equipment> userEquipments)
        {
            SetActive(false);

            if (userEquipments == null || userEquipments.Count() == 0)
            {
                return;
            }

            // 装備IDが含まれるIDSetを生成
            var equipmentIDSet = new HashSet<long>();
            // Only positive IDs are kept, and the set collapses duplicates, so two identical
            // weapons cause one lookup.
            foreach(var x in userEquipments.Where(x=>x.EquipmentId > 0)){
                equipmentIDSet.Add(x.EquipmentId);
            }

            // IDの存在しないリストを渡すと全リストが取得される問題を回避
            if (equipmentIDSet.Count > 0)
            {
                Network.RequestHelper.GetParsedEquipmentListVer2(
                    new Network.RequestHelper.Listeners.Equipment((a) => {
                        // The response re-enters the ParsedEquipment overload, which issues a
                        // second request for the equipment options.
                        SetData(a);
                    }),
                    equipmentIDSet);
            }
        }

        /// <summary>
        /// 表示するかどうかを装備マスターのリストで判定
        /// </summary>
        /// <param name="equipmentMasters">装備一覧</param>
        public void SetData(IEnumerable<ParsedEquipment> equipmentMasters)
        {
            SetActive(false);

            if (equipmentMasters == null || equipmentMasters.Count() == 0)
            {
                return;
            }

            // 装備IDが含まれるIDSetを生成
            var equipmentIDSet = new HashSet<long>();
            foreach (var x in equipmentMasters.Where(x=>x.EquipmentOptionId > 0)) 
            {
                equipmentIDSet.Add(x.EquipmentOptionId);
            }

            // IDの存在しないリストを渡すと全リストが取得される問題を回避
            if (equipmentIDSet.Count > 0)
            {
                // The first option with passive-skill badge UV data wins; with none,
                // FirstOrDefault passes null on.
                Network.RequestHelper.GetParsedEquipmentOptionListVer2(
                    new Network.RequestHelper.Listeners.EquipmentOption(
                        (a) => { SetData(a.Where(x => x.passiveSkillBadgeUV != null).FirstOrDefault()); }),
                    equipmentIDSet);
            }
        }

        /// <summary>
        /// スキルバッジの設定はIconTexureに依存するため
        /// スケール倍率を返す
        /// </summary>
        private float setupBadgeProperty()
        {
            if (batchSprite == null || iconTexture == null)
            {
                return 0f;
            }

            // アイコンの親にバッチスプライトをネストさせる
            if (iconTexture.gameObject != batchSprite.transform.parent.gameObject)
            {
                // The sprite is reparented only when the icon is not already its parent, so
                // repeated calls leave the hierarchy alone.
                TownUtility.ChangeParent(batchSprite.transform, iconTexture.transform);
            }

            // アイコンの大きさに応じてバッジの大きさを伸縮する
            var badgeSize = this.clampBadgeSize(iconTexture.width * UISpecialSkillBatch.baseBadgeSizeRate);
            batchSprite.width = (int)badgeSize;
            batchSprite.height = (int)badgeSize;

            // The scale is the icon width over the 146 base, so a width of 146 gives 1 and 300
            // gives about 2.05.
            return iconTexture.width / UISpecialSkillBatch.baseIconSize;
        }

        /// <summary>
        /// バッジサイズを表示画面に応じて上限を設ける
        /// </summary>
        private float clampBadgeSize(float original)
        {
            var badgeSize = original;

            // それぞれの表示で調整が必要ならこの中に記述する
            var addtionalSet = new Dictionary<string, int>(1){
                {"GashaPlay", 0}
            };

            int value;
            var sceneName = Bellero.Yatagarasu.Navigator.CurrentScene;
            // The null check matters because Dictionary.TryGetValue throws on a null key.
            if (sceneName != null && addtionalSet.TryGetValue(sceneName, out value))
            {
                switch (value)
                {
                    case 0:
                        // [上限設定]ガシャ画面
                        badgeSize = Mathf.Clamp(original, 0f, UISpecialSkillBatch.maxBadgeSize);
                        break;
                }
            }

            return badgeSize;
        }
    }
}
