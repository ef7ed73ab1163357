/*
 * Starts model loading for battle characters and collects the animation ids those models need.
 * Skill lists become id dictionaries that callers pass to the player and enemy generators. Those
 * generators hand off to CharacterModelFetcher or EnemyModelFetcher and run the callback when the
 * fetch resolves. The lobby-user variant instead builds a MultiBattleCharacterLoader and runs its
 * load coroutine on the parent CharacterCtrl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Bellero;
using Next.Character;
using Next.LGTM;
using static Constant.Character;

namespace Next
{
    /// <summary>
    /// キャラクターのモデルを生成するためのクラスです.
    /// </summary>
    public static class CharacterModelGenerator
    {
        /// <summary>
        /// スキル情報からアニメーションの名前を辞書として取り出す.
        /// </summary>
        public static Dictionary<string, string> GetSkillAnimationIdsDictionary(BattleDataSkill targetActiveSkill)
        {
            // The list holds the skill itself, then its special, before-counter and after-counter
            // skills when each is present, so their animations are gathered together.
            var skillList = new List<BattleDataSkill>();
            skillList.Add(targetActiveSkill);
            if (targetActiveSkill.SpecialSkill != null)
                skillList.Add(targetActiveSkill.SpecialSkill.SpecialSkillData);
            if (targetActiveSkill.BeforeCounterSkillData != null)
                skillList.Add(targetActiveSkill.BeforeCounterSkillData);
            if (targetActiveSkill.AfterCounterSkillData != null)
                skillList.Add(targetActiveSkill.AfterCounterSkillData);

            return GetSkillAnimationIdsDictionary(skillList);
        }

        public static Dictionary<string, string> GetSkillAnimationIdsDictionary(List<BattleDataSkill> skills)
        {
            var dictionary = new Dictionary<string, string>();

            // スキル一覧からIDを出し,辞書に加える.
            foreach (var skill in skills)
            {
                // Each id maps to itself and a repeated id is kept once; for example, skills with
                // ids a, b, a yield two entries.
                if (dictionary.ContainsKey(skill.AnimId))
                    continue;
                dictionary.Add(skill.AnimId, skill.AnimId);
            }

            return dictionary;
        }

        public static void Generate(GameObject rootObj, Information information, Constant.BaseModelType baseType, Constant.WeaponType weaponType, long controllerId, Dictionary<string, string> animIds, bool isPooling, bool isPlayerSide, Action onFinished)
        {
            // On success onFinished runs before the fetched model is passed along the chain, and
            // any failure is handed to BattleStartup.OnError.
            CharacterModelFetcher.Fetch(rootObj, information, baseType, weaponType, controllerId, animIds, isPooling, isPlayerSide, false).Then<GameObject>(result =>
                {
                    if (onFinished != null)
                        onFinished();
                return result;
                }).Catch<GameObject>(onError =>
                {
                    BattleStartup.OnError(onError);
                });
        }

        public static void Generate(GameObject rootObj, Information information, Constant.BaseModelType baseType, Constant.WeaponType weaponType, long controllerId, Dictionary<string, string> animIds,
            bool isPlayerSide, Action onFinished)
        {
            // isPlayerSide is passed as both isPooling and isPlayerSide, so pooling follows the
            // side.
            Generate(rootObj, information, baseType, weaponType, controllerId, animIds, isPlayerSide, isPlayerSide, onFinished);
        }

        public static System.Collections.IEnumerator Generate(GameObject rootObj, RealtimeCommunication.Battle.IBattleLobbyUserData userData, Action<GameObject> onFinished)
        {
            var loader = rootObj.AddComponent<MultiBattleCharacterLoader>();
            // The lobby user must be in PartyStatusList, since the Find result is dereferenced
            // directly.
            var characterForm = MultiBattleParty.Instance.PartyStatusList.Find(x => x.UserId == userData.UserId).PlayerCharacterForm;

            string[] paths = {
                AnimationInformationExtensions.GetAnimatorControllerPath(Constant.Character.AnimationCategory.Battle, (Constant.BaseModelType)userData.BaseType, (Constant.WeaponType)characterForm.WeaponType, 0) 
            };

            loader.Initialize(paths);
            // onFinished is both registered with the loader and called with rootObj from the load
            // completion callback.
            loader.AddOnSucceedModelLoad(onFinished);
            // rootObj or one of its parents must carry a CharacterCtrl. This enumerator ends at
            // once, and the loading continues in that component's coroutine.
            var ctrl = rootObj.GetComponentInParent<CharacterCtrl>();
            ctrl.StartCoroutine(loader.LoadCharacterModelOnMultiBattle(rootObj, userData, () =>
                {
                    onFinished(rootObj);
                }));
            yield break;
        }

        public static void GenerateEnemy(GameObject rootObj, Constant.BaseModelType baseType, Constant.WeaponType weaponType, string modelId, int materialId, string controllerId, Dictionary<string, string> animIds, Action onFinished)
        {
            var convertId = ModelLoader.ConvertPrefabName(modelId);
            // The converted model id and controllerId must parse as longs or long.Parse throws. No
            // Catch is attached here, unlike the player overload.
            EnemyModelFetcher.Fetch(rootObj.transform, baseType, weaponType, long.Parse(convertId), materialId, long.Parse(controllerId), animIds).Then<GameObject>(result =>
                    {
                        if (onFinished != null)
                            onFinished();
                    return result;
                    });
        }
    }
}
