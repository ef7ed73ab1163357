/*
 * Drives the opening-battle part of the introductory tutorial. StartTutorial chains two server
 * requests: constant properties, then a quest scene list. It stores the first scene returned and
 * starts the opening battle. CurrentDemoSceneChanged is a one-shot demo-scene handler that plays
 * the scene and sends the player to character creation when its timeline ends. The nested Listener
 * adapts the battle-end callback interface to delegates, with OnDone run after either outcome.
 */
using System;
using System.Collections.Generic;
using Next.Demos;
using Network;
using Bellero;
using static Bellero.Takamagahara;
using Bellero.Yatagarasu;
using UnityEngine;

#pragma warning disable 1591

namespace Next.Tutorial
{
    sealed partial class OpeningBattleTutorial
        : TutorialCommand
    {
        [SerializeField]
        private CharacterBalloonTextCreator characterBalloon;

        [SerializeField]
        private BattlePhaseProcedure phaseProcedure;

        [SerializeField]
        private UIPlayTween fadeTweener;

        [SerializeField]
        private GameObject[] hideInTutorialMode;

        /// <summary>戦闘で使うエフェクトの表示位置。</summary>
        static readonly Vector3[] EffectPositions
            = new[] {
                new Vector3(-1.0f, 1.5f, -10.0f),
                new Vector3(1.0f, 2.0f, -11.0f),
                new Vector3(0.0f, 0.0f, -7.0f),
            };

        /// <summary>
        /// Everything happens inside the response callbacks. The quest scene request is only sent
        /// after the constant properties arrive, and the battle only starts after the quest scenes
        /// arrive.
        /// </summary>
        public static void StartTutorial()
        {
            var listener = new RequestHelper.Listeners.ConstantProperty();
            // The property value must be a numeric string, because long.Parse throws
            // FormatException on anything else.
            listener.OnGot = (properties) => {
                const string propertyName = "TUTORIAL_QUEST_SCENE_ID_BEFORE_REGISTER";
                var targetProperty = properties.Find(x => x.Name == propertyName);
                var questSceneId = long.Parse(targetProperty.Value);
                var listenerInner = new RequestHelper.Listeners.QuestScene();
                // This callback expects at least one scene in the response, since it reads index 0
                // without checking.
                listenerInner.OnGot = (questScenes) => {
                    var selectedQuestScene = questScenes[0];
                    UniqueComponent<gv>.Instance.SelectQuestScene = selectedQuestScene;
                    BattleStartup.StartOpeningBattle();
                };
                // The request asks for exactly one id, the value parsed from the property, so the
                // first entry is the scene for that id.
                RequestHelper.GetParsedQuestSceneListVer2(listenerInner, new List<long> { questSceneId });
            };
            RequestHelper.GetParsedConstantPropertyListVer2(listener, null);
        }

        /// <summary>
        /// IsExecutable in TutorialCommand compares this value with
        /// IntroductionTutorial.CurrentTopic, so this command runs only during the OpeningBattle
        /// step.
        /// </summary>
        public override Constant.IntroductionTutorial.Topic Topic
        {
            get
            {
                return Constant.IntroductionTutorial.Topic.OpeningBattle;
            }
        }

        /// <summary>
        /// TouchEffect is switched off while the demo plays and switched back on only when its
        /// timeline finishes. Asset bundles are all unloaded before playback, and the character
        /// model preload starts alongside it.
        /// </summary>
        private static void CurrentDemoSceneChanged(DemoScene current)
        {
            UniqueComponent<TouchEffect>.Instance.EffectOff();
            assetBundles.UnloadAll();
            current.Play();
            Singleton<CCCharacterModelPreLoader, CCCharacterModelPreLoader.Traits>.Instance.PreLoadStart();

            current.FinishTimeline += () => {
                UniqueComponent<TouchEffect>.Instance.EffectOn();
                // The relocation happens in the FinishTimeline callback, so the jump to
                // CharacterCreate waits for the whole demo timeline.
                Navigator.Relocate("CharacterCreate", null);
            };

            // The handler removes itself, so later CurrentChanged events do not replay a demo or
            // attach another FinishTimeline callback.
            DemoScene.CurrentChanged -= CurrentDemoSceneChanged;
        }

        /// <summary>
        /// Each outcome callback may be null and is then skipped. OnDone runs in a finally block,
        /// so it still runs when OnSucceed or OnFailed throws.
        /// </summary>
        private sealed class Listener
            : SingleBattleEndRequestor.ISingleBattleEndEventListener
        {
            void SingleBattleEndRequestor.ISingleBattleEndEventListener.OnSucceed(SingleBattleEndRequestor.RequestData response)
            {
                try
                {
                    if (OnSucceed != null)
                    {
                        OnSucceed(response);
                    }
                }
                finally
                {
                    if (OnDone != null)
                    {
                        OnDone();
                    }
                }
            }

            void SingleBattleEndRequestor.ISingleBattleEndEventListener.OnFailed(string errorCode)
            {
                try
                {
                    if (OnFailed != null)
                    {
                        OnFailed(errorCode);
                    }
                }
                finally
                {
                    if (OnDone != null)
                    {
                        OnDone();
                    }
                }
            }

            public Action<SingleBattleEndRequestor.RequestData> OnSucceed { get; set; }

            public Action<string> OnFailed { get; set; }

            public Action OnDone { get; set; }
        }
    }
}
