/*
 * Holds the data behind a character's affection screen and drives its status panel and item list.
 * SetLoadedHeartyObjectData must run first: it copies the loader's selected character and liking,
 * word, skill and experience tables into fields and primes the status panel. The other methods
 * read those fields. UpdateHeartyStatus re-reads the user character from the global gv user data,
 * HeartyReaction picks a reply line and voice for a used item, LoadLikingVoice loads the voices
 * for WordIdList as a coroutine, and GetReactionId maps a liking type to a reaction id.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Bellero;
using Bellero.Yatagarasu;
using Model.Master;
using BRASALIO.Sound;

namespace Next {
    public class HeartyBase : MonoBehaviour {
        [SerializeField]
        protected UIHeartyItemList		heartyItemList;
        [SerializeField]
        protected UIHeartyStatus		heartyStatus;

        protected List<ParsedCharacterLiking>			likingList;
        protected List<ParsedCharacterLikingWords>		likingWordsList;
        public	List<ParsedCharacterSkill>				characterSkillList;
        public	List<ParsedSkill>						skillList;
        public	List<long>								WordIdList;
        protected long									selectCharacterID;
        protected List<Model.OpenQuest>					openQuestList;

        /// <summary>
        /// Indexed by liking type through GetReactionId: index 0 gives 1, index 1 gives 0 and index
        /// 2 gives 2, so types 0 and 1 swap.
        /// </summary>
        protected readonly long[]	reactionIdTable = new long[] {
            1,	// normal
            0,	// hate
            2	// delight
        };

        //! ユーザーのキャラクターデータ
        public Model.User.Character				SelectUserCharacter		{ get; protected set; }
        //! キャラクターの形態データ
        public ParsedCharacterForm				SelectCharacterForm		{ get; protected set; }
        public ParsedCharacter					SelectCharacter			{ get; protected set; }


        public void SetLoadedHeartyObjectData(Next.HeartyObjectDataLoader loader) {
            this.SelectUserCharacter		= loader.selectCharater;
            this.SelectCharacterForm		= loader.selectCharacterForm;
            this.selectCharacterID			= loader.selectCharacterID;
            // The following lines dereference SelectCharacter, so the loader's characterList must
            // contain an entry whose Id equals selectCharacterID.
            this.SelectCharacter			= loader.characterList.Find(x => x.Id == selectCharacterID);
            this.heartyStatus.FriendlyExpGroupNo = this.SelectCharacter.FriendlyExpGroupNo;
            this.likingList					= loader.likingList;
            this.likingWordsList			= loader.likingWordsList;
            this.WordIdList					= loader.WordIdList;

            this.heartyStatus.SetCharacterName		(this.SelectCharacter.Name);
            this.heartyStatus.SetStartLevel			((int)loader.selectCharater.FriendlyLevel);
            // Only liking entries of type 2, the delight slot in reactionIdTable, are shown as
            // favorites.
            var favoriteList = loader.likingList.FindAll(x => x.LikingType == 2);
            this.heartyStatus.SetFavoriteInfoList	(favoriteList, loader.categoryList);
            this.heartyStatus.HeartyExpTable		= loader.friendlyExpList;
            this.skillList							= loader.skillList;
            this.characterSkillList					= loader.characterSkillList;
        }


        public void UpdateHeartyStatus() {
            //! ハーティ画面に表示すべきユーザーキャラクターの情報を更新
            this.SelectUserCharacter = UniqueComponent<gv>.Instance.UserData.CharacterList.Find(x => x.CharacterId == selectCharacterID);

            // Find yields null when the user has no character with this id; then the panel and the
            // selected id in gv keep their old values.
            if (this.SelectUserCharacter != null) {
                UniqueComponent<gv>.Instance.SelectHeartyUserCharaterId = this.SelectUserCharacter.Id;
                this.heartyStatus.SetDisplayLevel((int)this.SelectUserCharacter.FriendlyLevel);
                // The next level stops at the maximum; for example, level 5 of 10 gives 6, while
                // level 10 of 10 gives 10.
                long	_nextLevel		= this.SelectUserCharacter.FriendlyLevel + (this.SelectUserCharacter.FriendlyLevel >= this.SelectUserCharacter.MaxFriendlyLevel ? 0 : 1);
                this.heartyStatus.SetHeartyStatus(_nextLevel, this.SelectUserCharacter.FriendlyLevel, this.SelectUserCharacter);
            }
        }


        public void RefleshItemList(bool isCallGetItem = false) {
            // Either path is followed by opening the skill frame and closing the list window.
            if (isCallGetItem) {
                heartyItemList.CallGetItem();
            }
            else {
                heartyItemList.UpdateList();
            }
            heartyItemList.OpenSkillFrame();
            heartyItemList.CloseListWindow();
        }


        protected void HeartyReaction(UIHeartyItem useItem, Action<string, long, int> onReaction) {
            // An entry for the exact item wins; the category entry is looked up only when no entry
            // matches the item id.
            var reactionTarget		= likingList.Find(x => x.ItemId == useItem.ItemData.Id);
            if (reactionTarget == null) {
                reactionTarget		= likingList.Find(x => x.ItemCategoryId == useItem.ItemData.ItemCategoryId);
            }

            string	responceWord	= Localization.Get("Label_HeartyMessage_Default");
            long	likingType		= 1;
            int		voiceControlId	= BRASALIO.Sound.Constant.InvalidControlID;
            if (reactionTarget != null) {
                likingType	= reactionTarget == null ? 1 : reactionTarget.LikingType;

                // WordsList holds comma-separated word ids and one is picked at random;
                // Random.Range with int bounds excludes the upper bound, so "3,7,9" yields index
                // 0, 1 or 2. long.Parse throws on an entry that is not a number.
                if (!string.IsNullOrEmpty(reactionTarget.WordsList)) {
                    var	words			= reactionTarget.WordsList.Split(',');
                    var	selectedIndex	= UnityEngine.Random.Range(0, words.Length);
                    var wordId			= long.Parse(words[selectedIndex]);
                    var word			= likingWordsList.Find(x => x.Id == wordId);
                    // When no word matches, the default message stays and voiceControlId remains
                    // InvalidControlID.
                    if (word != null) {
                        responceWord	= word.Words;
                        var cueName		= Constant.CharacterVoice.ConvertId2CueName(word.VoiceId, Constant.CharacterVoice.Timing.Common);
                        voiceControlId	= Sound.PlayVoice(cueName);
                    }
                }
            }

            if (onReaction != null) {
                // With no liking entry, the callback receives the default message and liking type
                // 1.
                onReaction(responceWord, likingType, voiceControlId);
            }
        }


        protected IEnumerator LoadLikingVoice(Action onLoaded) {
            var	assetPathList			= new List<string>();
            // Ids with no matching word are skipped, so their voices are not loaded.
            foreach (var wordId in WordIdList) {
                var	word				= likingWordsList.Find(x => x.Id == wordId);
                if (word != null) {
                    var assetPath		= Constant.CharacterVoice.ConvertId2AssetPath(word.VoiceId);
                    assetPathList.Add(assetPath);
                }
            }

            // With no paths, Sound.Load is not called and onLoaded runs in the same frame.
            if (assetPathList.Count > 0) {
                var bankName			= Sound.Load(assetPathList.ToArray());
                // Waits one frame at a time until the bank finishes or fails; onLoaded is called
                // in both cases, so it cannot tell a load error from success.
                while (!Sound.IsLoaded(bankName) && !Sound.IsLoadError(bankName)) {
                    yield return null;
                }
            }

            if (onLoaded != null) {
                onLoaded();
            }
        }


        /// <summary>
        /// 開放済みの事前クエストがあるか調べる
        /// </summary>
        protected void ConfirmOpenCharacterQuest() {
            QuestUtils.ConfirmOpenCharacterQuest(
                openQuestList,
                null,
                (questCategoryId) => {
                    UniqueComponent<gv>.Instance.ClearQuestData();	//開放済クエスト画面で、開放クエスト一覧を再取得するためにクリア
                    UniqueComponent<gv>.Instance.IsOpenHeartyCharacterList = false;
                    Bellero.Yatagarasu.Navigator.Replace("Quest");
                    UniqueComponent<gv>.Instance.SelectQuestCategory = 2;
                    UniqueComponent<gv>.Instance.SelectQuestCategoryId = questCategoryId;
                });
        }


        protected long GetReactionId(long likingId) {
            // Clamps into the table's range, e.g. -3 becomes 0 and returns 1, while 5 becomes 2
            // and returns 2.
            likingId		= Math.Max(likingId, 0);
            likingId		= Math.Min(likingId, reactionIdTable.Length - 1);
            return reactionIdTable[likingId];
        }
    }
}
