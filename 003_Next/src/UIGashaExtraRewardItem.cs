/*
 * Drives one row of extra gacha rewards built from parallel lists of name labels, thumbnails and
 * special-skill icons, all addressed by the same index. Initialize hides every element, and each
 * Set*Data method fills one thumbnail and shows it. SetData stores a reward's data per index.
 * UpdateRewardName then shows a name label for each stored reward, built from that thumbnail's
 * GiftName and the stored type and count.
 */
using System.Collections.Generic;
using Model;
using Model.Master;
using UnityEngine;

namespace Next
{
    public class UIGashaExtraRewardItem : MyMonoBehaviour
    {
        [SerializeField]
        private List<UILabel> rewardNameLabelList;
        [SerializeField]
        private List<UIUnitThumbnail> thumbnailList;
        [SerializeField]
        private List<GameObject> specialSkillIconList;

        /// <summary>
        /// Reward type and count per index, read by UpdateRewardName. Initialize does not clear
        /// this list.
        /// </summary>
        private readonly List<GashaExtraRewardData> gashaExtraRewardList = new List<GashaExtraRewardData>();

        public void Initialize()
        {
            foreach (UILabel r in rewardNameLabelList)
            {
                // Labels stay hidden until UpdateRewardName shows one for each stored reward.
                r.gameObject.SetActive(false);
            }

            foreach (UIUnitThumbnail item in thumbnailList)
            {
                item.gameObject.SetActive(false);
            }

            foreach (GameObject item in specialSkillIconList)
            {
                // Special-skill icons stay hidden until SetSpecialSkillIconState turns them on.
                item.SetActive(false);
            }
        }

        public void SetData(int index, GashaExtraRewardData data)
        {
            // An index at or past the end appends, so index 5 on a list of 2 lands at position 2.
            // A smaller index replaces the entry already there.
            if (index >= gashaExtraRewardList.Count)
            {
                gashaExtraRewardList.Add(data);
            }
            else
            {
                gashaExtraRewardList[index] = data;
            }
        }

        // 後々の為に、それぞれの報酬を表示できるようにしておく
        /// <summary>
        /// アイテムデータの登録
        /// </summary>
        /// <param name="index">設定テイオックス</param>
        /// <param name="data">表示データ</param>
        public void SetItemData(int index, ParsedItem data)
        {
            // Each setter in this group fills the thumbnail at index and then shows it. index must
            // be inside thumbnailList.
            thumbnailList[index].SetItemData(data);
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// 装備データの登録
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        /// <param name="data">表示データ</param>
        public void SetEquipmentData(int index, ParsedEquipment data)
        {
            thumbnailList[index].SetEquipmentData(data);
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// ユニットデータの登録
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        /// <param name="data">表示データ</param>
        public void SetUnitData(int index, ParsedCharacterForm data)
        {
            thumbnailList[index].SetUnitData(data);
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// 現金をセットする
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        public void SetMoneyData(int index)
        {
            thumbnailList[index].SetMoneyData();
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// フレンドマイルをセットする
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        public void SetFrienPointData(int index)
        {
            thumbnailList[index].SetFriendPointData();
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// コインをセットする
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        public void SetCoinData(int index)
        {
            thumbnailList[index].SetCoinData();
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// アリーナメダルをセットする
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        public void SetArenaMedalData(int index)
        {
            thumbnailList[index].SetArenaMedalData();
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// マスタ情報のタイトルをセットする
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        public void SetTitleData(int index,ParsedTitle data)
        {
            thumbnailList[index].SetTitleData(data);
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// マスタ情報のチャットスタンプをセットする
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        public void SetStampData(int index, ParsedChatStamp data)
        {
            thumbnailList[index].SetStampData(data);
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// イベントポイントをセットする
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        /// <param name="data">表示データ</param>
        public void SetEventPointData(int index, ParsedEventPoint data)
        {
            thumbnailList[index].SetEventPointData(data);
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// 魂の欠片をセットする
        /// </summary>
        /// <param name="index">設定ﾃｲｵｯｸｽ</param>
        public void SetSoulPieceData(int index)
        {
            thumbnailList[index].SetSoulPieceData();
            thumbnailList[index].gameObject.SetActive(true);
        }

        /// <summary>
        /// 武器のカケラをセットする
        /// </summary>
        /// <param name="index">設定テイオックス</param>
        public void SetArmPieceData(int index)
        {
            thumbnailList[index].SetArmPieceData();
            thumbnailList[index].gameObject.SetActive(true);
        }        
        
        /// <summary>
        /// サムネイルのActive状態を制御する
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isActive"></param>
        public void SetThumbnailState(int index, bool isActive)
        {
            // Shows or hides a thumbnail without changing its content, unlike the setters above.
            thumbnailList[index].gameObject.SetActive(isActive);
        }

        /// <summary>
        /// 特殊能力所持モチーフImageの表示切替
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="isActive">表示Flg</param>
        public void SetSpecialSkillIconState(int index, bool isActive)
        {
            // Indexed separately from the thumbnails. index must be inside specialSkillIconList.
            specialSkillIconList[index].SetActive(isActive);
        }

        public void UpdateRewardName()
        {
            // Loops over stored rewards, not over labels, so rewardNameLabelList and thumbnailList
            // need at least as many entries as SetData has stored.
            for (int i = 0; i < gashaExtraRewardList.Count; i++)
            {
                rewardNameLabelList[i].gameObject.SetActive(true);
                // Combines the GiftName of the thumbnail at the same index with the stored
                // reward's type and count through MenuHelper.GetItemCountText.
                rewardNameLabelList[i].text = MenuHelper.GetItemCountText(thumbnailList[i].GiftName, gashaExtraRewardList[i].Type, gashaExtraRewardList[i].Count);
            }
        }
    }
}
