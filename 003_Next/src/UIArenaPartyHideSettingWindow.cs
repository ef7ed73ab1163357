/*
 * Lets the player mark up to two defence-party members as hidden and choose whether name and rank
 * are hidden, then sends those choices to the server when the popup closes. Open stores a close
 * callback, rebuilds the thumbnails from the stored hide entry and fetches form and skill data for
 * the party before showing the popup. Each thumbnail passes its clicks to ChangeHideState, which
 * enforces the limit and flips that thumbnail's flag. OnClickClose closes the popup and calls
 * RequestHideState, which joins the thumbnail flags into a comma list; the success callback then
 * runs the stored close action.
 */
namespace Next
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Model;
    using Model.Master;
    using Network;
    using UnityEngine;
    using GameManager = global::gv;

    /// <summary>
    /// 【真・闘技場】【G10】非表示設定ウィンドウクラス.
    /// </summary>
    public class UIArenaPartyHideSettingWindow : UIPopupBase, ChangeHideStatusListener.IEventListener
    {
        /// <summary>
        /// 最大非表示数.
        /// </summary>
        public const int MaxHideCount = 2;

        /// <summary>
        /// ユニットサムネイルリスト.
        /// </summary>
        [SerializeField]
        private List<UIArenaPartyThumbnail> unitThumbnails;

        /// <summary>
        /// 開閉トグル.
        /// </summary>
        [SerializeField]
        private UIOnOffToggle hideStatusToggle;

        /// <summary>
        /// 閉じる際の処理.
        /// </summary>
        private Action onClose = null;

        /// <summary>
        /// 表示処理.
        /// </summary>
        public override void Setup()
        {
            // Only the first hide entry is read. The toggle is on unless both the name and rank
            // flags equal 1; for example, flags 1 and 0 leave it on. With an empty list the toggle
            // keeps its current value.
            if (0 < UniqueComponent<GameManager>.Instance.UserData.ArenaHideList.Count)
            {
                this.hideStatusToggle.Value = !(
                    (1 == UniqueComponent<GameManager>.Instance.UserData.ArenaHideList[0].UserNameHideFlg) &&
                    (1 == UniqueComponent<GameManager>.Instance.UserData.ArenaHideList[0].UserRankHideFlg));
            }
        }

        /// <summary>
        /// 開始処理.
        /// </summary>
        private void Start()
        {
            // Each thumbnail gets this window here, so thumbnail clicks reach ChangeHideState only
            // after Start has run; before that, OnClickThumbnail does nothing.
            this.hideStatusToggle.OnToggle = this.OnToggleHideStatus;
            this.unitThumbnails.ForEach(x => x.SetManager(this));
        }

        /// <summary>
        /// 開く.
        /// </summary>
        /// <param name="onClose">閉じた時の処理.</param>
        public void Open(Action onClose)
        {
            // The callback is kept until OnChangeHideStatus or RequestHideState runs it; calling
            // Open again replaces it.
            this.onClose = onClose;
            this.UpdateUnitThumbnails();
            this.PopupOpen();
        }

        /// <summary>
        /// UIハイド設定更新.
        /// </summary>
        public void UpdateUnitThumbnails()
        {
            // The defence party is the first party whose DefensePartyFlg is 1; with none, the
            // thumbnails are left as they are and nothing is fetched.
            var defParty = UniqueComponent<GameManager>.Instance.UserData.PartyList.Find(x => x.DefensePartyFlg == 1);
            if (null != defParty)
            {
                var idList = new List<long>();
                foreach (var userChara in defParty.CharacterList)
                {
                    // Each member is mapped through CharacterFormList to its form ID; members with
                    // no matching form are skipped, so idList can be shorter than the party.
                    var userUnit = UniqueComponent<GameManager>.Instance.UserData.CharacterFormList.Find(x => x.Id == userChara.userCharacterFormId);
                    if (null != userUnit)
                    {
                        idList.Add(userUnit.CharacterFormId);
                    }
                }

                // With no stored hide entry yet, no flags are read and every thumbnail keeps its
                // current state.
                var isHide = (0 < UniqueComponent<GameManager>.Instance.UserData.ArenaHideList.Count)
                    ? UniqueComponent<GameManager>.Instance.UserData.ArenaHideList[0].PartyMenberHideFlg.Split(',')
                    : new string[0];
                // Flags map to thumbnails by index: "0,1,1" shows the first and hides the second
                // and third, while thumbnails past the end of the list keep their IsHide value.
                // Every thumbnail has its icon and skill badge switched off whatever its flag.
                for (int i = 0; i < this.unitThumbnails.Count; ++i)
                {
                    if (i < isHide.Length)
                    {
                        this.unitThumbnails[i].IsHide = (isHide[i] == "1");
                    }

                    this.unitThumbnails[i].SetIconVisibility(false);
                    this.unitThumbnails[i].SetSpecialSkillIconState(false);
                }

                // The skill fetch is nested inside the form fetch's continuation because it needs
                // characterFormList, so it starts only after the forms arrive.
                Promisify
                    .Fetch<ParsedCharacterForm>(onGot =>
                    {
                        RequestHelper.GetParsedCharacterFormListVer2(
                            new RequestHelper.Listeners.CharacterForm(onGot),
                            idList,
                            new RequestOption[] { new RequestOption.EnableInvisibleFilter() });
                    })
                    .Then(characterFormList =>
                    {
                        // With an empty idList the skill request is skipped and no skill badge is
                        // shown.
                        if (0 < idList.Count)
                        {
                            // 必殺スキルを持つキャラクターのID
                            List<long> specialHartySkillUserCharacterIdList = UniqueComponent<GameManager>.Instance.UserData.SkillList.
                                Where(skill => skill.SpecialSkillId != (long)Constant.SpecialSkillCategory.Normal && skill.SkillCategory == (int)Constant.SkillCategory.Haty).
                                Select(skill => skill.UserCharacterId).ToList();

                            // 必殺スキルを持つユーザーキャラクター一覧から、キャラクターのmID取得
                            var characterIdList = new List<string>();
                            // A character's ID is added once per matching entry in the
                            // special-skill list, so a character holding two such skills appears
                            // twice.
                            UniqueComponent<GameManager>.Instance.UserData.CharacterList.ForEach(character => characterIdList.AddRange(specialHartySkillUserCharacterIdList.Where(specialSkill => specialSkill == character.Id).Select(_ => character.CharacterId.ToString())));

                            Promisify
                                .Fetch<ParsedCharacterSkill>(onGotSkill =>
                                {
                                    RequestHelper.GetParsedCharacterSkillList(
                                        new RequestHelper.Listeners.CharacterSkill(onGotSkill),
                                        idList.ConvertAll(x => x.ToString()),
                                        characterIdList);
                                })
                                .Then(skillList =>
                                {
                                    // Only the first member with a position above zero is checked,
                                    // and only thumbnail 0 can get the badge; both lookups must
                                    // match, one by form ID and one by the form's character ID.
                                    var userChara = defParty.CharacterList.Find(x => 0 < x.position);
                                    var userUnit = UniqueComponent<GameManager>.Instance.UserData.CharacterFormList.Find(x => x.Id == userChara.userCharacterFormId);
                                    var form = characterFormList.Find(x => x.Id == userUnit.CharacterFormId);

                                    // 必殺スキル持ち判定
                                    if (skillList.Find(x => x.CharacterFormId == userUnit.CharacterFormId) != null &&
                                        skillList.Find(x => x.CharacterId == form.CharacterId) != null)
                                    {
                                        this.unitThumbnails[0].SetSpecialSkillIconState(true);
                                    }

                                    return skillList;
                                });
                        }

                        return characterFormList;
                    });
            }
        }

        /// <summary>
        /// 非表示データ要求.
        /// </summary>
        public void RequestHideState()
        {
            var defParty = UniqueComponent<GameManager>.Instance.UserData.PartyList.Find(x => x.DefensePartyFlg == 1);
            // With no defence party there is nothing to hide, so nothing is sent and the popup is
            // done at once.
            if (null == defParty)
            {
                if (this.onClose != null)
                {
                    this.onClose();
                }

                return;
            }

            var positionList = new List<string>();
            // Flags follow thumbnail list order, the same order UpdateUnitThumbnails reads them
            // back in; hidden, shown, hidden gives "1,0,1".
            this.unitThumbnails.ForEach(x => positionList.Add((x.IsHide) ? "1" : "0"));
            string parytMemberHideFlg = string.Join(",", positionList.ToArray());

            // The toggle sets the name and rank flags together: on sends "0" for both, off sends
            // "1" for both. The result arrives at OnChangeHideStatus or OnChangeHideStatusFailed
            // on this window.
            RequestHelper.ChangeHideStatus(
                this,
                defParty.Id.ToString(),
                parytMemberHideFlg,
                (this.hideStatusToggle.Value) ? "0" : "1",
                (this.hideStatusToggle.Value) ? "0" : "1",
                new RequestOption[] { new RequestOption.EnableFilter() });
        }

        /// <summary>
        /// ハイド状態変更
        /// </summary>
        /// <param name="thumbnail">変更対象のサムネイル</param>
        public void ChangeHideState(UIArenaPartyThumbnail thumbnail)
        {
            // サムネイルの非表示数
            int hideCount = 0;

            // ユニットサムネイル分回して非表示数を取得
            this.unitThumbnails.ForEach(x => hideCount += (x.IsHide) ? 1 : 0);

            // Un-hiding is always allowed, but a new hide is refused once two thumbnails are
            // hidden; with two hidden, clicking a third shows the warning and leaves it shown.
            if (!thumbnail.IsHide && (2 <= hideCount))
            {
                UIMessageBox.Instance.Ok(
                    string.Empty,
                    "Label_ArenaParty_HideSetting_Warning_01",
                    "Label_MessageBox_Ok");
                return;
            }

            // Setting IsHide also switches the thumbnail's mask objects, so the display follows
            // the new state at once.
            thumbnail.IsHide = !thumbnail.IsHide;
        }

        /// <summary>
        /// トグル時の処理.
        /// </summary>
        /// <param name="isOn">オンかどうか.</param>
        public void OnToggleHideStatus(bool isOn)
        {
        }

        /// <summary>
        /// 閉じるボタンを押した際の処理.
        /// </summary>
        public void OnClickClose()
        {
            // The popup closes before the request; onClose runs only on a successful response
            // (or at once when there is no defence party), never on failure.
            this.PopupClose();

            this.RequestHideState();
        }

        /// <summary>
        /// 非表示設定リクエスト結果.
        /// </summary>
        /// <param name="response">レスポンスType.</param>
        public void OnChangeHideStatus(ChangeHideStatusResponse response)
        {
            if (this.onClose != null)
            {
                this.onClose();
            }
        }

        /// <summary>
        /// 非表示設定リクエスト失敗.
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="response">レスポンスType.</param>
        public void OnChangeHideStatusFailed(string errorCode, ChangeHideStatusResponse response)
        {
        }
    }
}
