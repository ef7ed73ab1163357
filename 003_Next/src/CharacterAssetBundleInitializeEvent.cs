/*
 * Preloads battle illustration asset bundles, then runs a completion callback. The coroutine
 * collects the party units, plus the assistant in single battles, and starts four loads per
 * character through the two static helpers. Each successful load counts down a shared captured
 * counter. Once the counter reaches zero, it also loads the navigation character's whole-body art
 * if the introduction tutorial is finished.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using Bellero;

namespace Next {
    public sealed class CharacterAssetBundleInitializeEvent {

        /// <summary>
        /// Must be driven as a coroutine; onFinished runs once, after every awaited load has
        /// reported success.
        /// </summary>
        public static IEnumerator InitializeCharacterAssetBundles (Action onFinished = null) {

            List<CharacterCtrl> characters = new List<CharacterCtrl>();
            characters.AddRange (BattleParty.Instance.Units);

            // The assistant is added only in single battles where one was selected.
            if ((BattleOptionSetting.Instance.BattleType == Constant.BattleType.Single) && (UniqueComponent<gv>.Instance.SelectAssistant != null)) {
                PlayerCtrl assist = SingleBattleParty.Instance.AssistantUnit;
                characters.Add (assist);
            }
            // With three party units and an assistant, loadCount starts at 16, and each successful
            // load subtracts one.
            var loadCount = characters.Count * 4;
            for (int i = 0; i < characters.Count; i++) {
                var character = characters[i];
                // Loading needs the character's Status, so this yields frame by frame until the
                // unit exists and is initialised.
                while (character == null || character.Status == null) {
                    yield return null;
                }
                // Every callback decrements the same captured loadCount, which starts at the full
                // total, so early callbacks cannot reach zero before all loads are issued.
                LoadAssetBundleTexture (character.Status.IconImageId, TextureLoader.IllustCategory.CharaBattleCutin, () => {
                    loadCount--;
                });
                LoadAssetBundleAlphaMask (character.Status.IconImageId, TextureLoader.IllustCategory.CharaBattleCutin, () => {
                    loadCount--;
                });
                LoadAssetBundleTexture (character.Status.IconImageId, TextureLoader.IllustCategory.CharaBattleThumbnail, () => {
                    loadCount--;
                });
                LoadAssetBundleAlphaMask (character.Status.IconImageId, TextureLoader.IllustCategory.CharaBattleThumbnail, () => {
                    loadCount--;
                });
            }
            while (loadCount > 0) {
                yield return null;
            }

            // After the introduction tutorial, two more loads are awaited; otherwise onFinished
            // fires straight away.
            if (Next.Tutorial.IntroductionTutorial.IsFinished) {
                var isLoadedIcon = false;
                var isLoadedAlphaMask = false;

                var fileName = TextureLoader.GetAssetPath (TextureLoader.GetNaviCharaIconImageId (), TextureLoader.IllustCategory.CharaWholeBody);
                TextureLoader.LoadAsset (fileName).Then (tex => {
                    isLoadedIcon = true;
                    return tex;
                }).Catch (e => {
                    BattleStartup.OnError (e);
                });

                fileName = TextureLoader.GetAssetAlphaMaskPath (TextureLoader.GetNaviCharaIconImageId (), TextureLoader.IllustCategory.CharaWholeBody);
                TextureLoader.LoadAsset (fileName).Then (tex => {
                    isLoadedAlphaMask = true;
                    return tex;
                }).Catch (e => {
                    BattleStartup.OnError (e);
                });

                // Each flag is set only by its own load's success handler.
                while (!isLoadedIcon || !isLoadedAlphaMask) {
                    yield return null;
                }

                if (onFinished != null) {
                    onFinished ();
                }

            } else {
                if (onFinished != null) {
                    onFinished ();
                }
            }
        }

        // キャラクター、顔アイコン、バトルイラスト非透過用
        public static void LoadAssetBundleTexture (string iconImageId, TextureLoader.IllustCategory Category, Action onFinished) {
            // Resolves the opaque image path for the category and calls onFinished only on a
            // successful load; errors go to BattleStartup.OnError.
            var fileName = TextureLoader.GetAssetPath (iconImageId, Category);
            TextureLoader.LoadAsset (fileName).Then (tex => {
                onFinished ();
                return tex;
            }).Catch (e => {
                BattleStartup.OnError (e);
            });
        }

        // キャラクター、顔アイコン、バトルイラストのアルファマスク用
        public static void LoadAssetBundleAlphaMask (string iconImageId, TextureLoader.IllustCategory Category, Action onFinished) {
            // Same flow as LoadAssetBundleTexture, but for the category's alpha mask path.
            var fileName = TextureLoader.GetAssetAlphaMaskPath (iconImageId, Category);
            TextureLoader.LoadAsset (fileName).Then (tex => {
                onFinished ();
                return tex;
            }).Catch (e => {
                BattleStartup.OnError (e);
            });
        }
    }
};
