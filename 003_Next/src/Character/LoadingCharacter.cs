/*
 * Loads a character in two stages. A lightweight dummy model is first instantiated and faded in
 * under the requesting object, and then a CharacterLoader loads the full character. When the
 * loader reports IsDone, the post-load step copies the dummy's animator controller onto the
 * character, fades the character in and the dummy out, and destroys the dummy after its fade. The
 * two public load methods chain PreloadRequest and PostloadRequest through promises. The caller
 * gets the dummy through onDummyLoaded before the real load starts.
 */
using System;
using System.Collections.Generic;
using Network;
using Bellero;
using UnityEngine;
using UnityEngine.Events;
namespace Next.Character
{
    public static class LoadingCharacter
    {
        /// <summary>
        /// Resolves with loader.Generator.GeneratedCharacter as read right after LoadAsync is
        /// called, before PostloadRequest has waited for IsDone. Unlike LoadCharacterRequest, a
        /// post-load rejection reaches no callback here.
        /// </summary>
        public static Promise<GameObject> LoadCharacterLoaderRequest(CharacterLoader loader, Information information, RuntimeAnimatorController controller, UnityAction<GameObject> onDummyLoaded = null, UnityAction<GameObject> onCharacterLoaded = null, bool isCombine = true)
        {
            return PreloadRequest(loader, information, controller).Then<GameObject>((Func<GameObject, GameObject>)((GameObject dummy) =>
            {
                if (onDummyLoaded != null)
                {
                    onDummyLoaded(dummy);
                }
                loader.LoadAsync(information, onCharacterLoaded);
                PostloadRequest(loader, dummy);
                return loader.Generator.GeneratedCharacter;
            }));
        }

        /// <summary>
        /// Same as the loader overload, except that the loader on the fetcher's game object (added
        /// when missing) is used and a load-failure callback can be passed on.
        /// </summary>
        public static Promise<GameObject> LoadCharacterRequest(MonoBehaviour fetcher, Information information, RuntimeAnimatorController controller, UnityAction<GameObject> onDummyLoaded = null, UnityAction<GameObject> onCharacterLoaded = null, UnityAction onCharacterLoadFailed = null, bool isCombine = true)
        {
            return PreloadRequest(fetcher, information, controller).Then<GameObject>((Func<GameObject, GameObject>)((GameObject dummy) =>
            {
                if (onDummyLoaded != null)
                {
                    onDummyLoaded(dummy);
                }
                CharacterLoader characterLoader = fetcher.gameObject.RequireComponent<CharacterLoader>();
                characterLoader.LoadAsync(information, onCharacterLoaded);
                // A post-load rejection, whether the dummy is gone or no character was generated,
                // calls onCharacterLoadFailed.
                PostloadRequest(characterLoader, dummy).Catch(e =>
                {
                    if (onCharacterLoadFailed != null) onCharacterLoadFailed();
                });
                return characterLoader.Generator.GeneratedCharacter;
            }));
        }

        public static Promise<GameObject> PreloadRequest(MonoBehaviour fetcher, Information info, RuntimeAnimatorController controller)
        {
            // The dummy's asset path comes from Information, and one request both loads and
            // instantiates it.
            LocalAssetRequest request;
            request = new LocalAssetRequest
            {
                Path = info.GetDummyModelPath()
            };
            return Loader.InstantiatedLoadRequest<GameObject>(request).Then<GameObject>((Func<GameObject, GameObject>)((GameObject dummy) =>
            {
                // Parenting under the fetcher and copying its layer makes the dummy move and
                // render with it. A given controller replaces the dummy's own, so the dummy must
                // then carry an Animator.
                AdjustmentExtensions.LinkObject(dummy.transform, fetcher.transform);
                NGUITools.SetChildLayer(dummy.transform, fetcher.gameObject.layer);
                if (controller != null)
                {
                    Animator component = dummy.GetComponent<Animator>();
                    component.runtimeAnimatorController = controller;
                }
                // Fade-in runs as a coroutine on the fetcher, so the promise resolves before the
                // fade finishes.
                fetcher.StartCoroutine(MaterialChanger.DummyAlphaFadeInRoutine(dummy));
                return dummy;
            }));
        }

        public static Promise<GameObject> PostloadRequest(CharacterLoader loader, GameObject dummy)
        {
            return new Promise<GameObject>((Action<Action<GameObject>, Action<Exception>>)delegate (Action<GameObject> resolve, Action<Exception> reject)
            {
                loader.StartCoroutine(PostloadRequestRoutine(loader, dummy, resolve, reject));
            });
        }

        /// <summary>
        /// Skips waiting on a loader and finishes with a character the caller already holds.
        /// </summary>
        public static Promise<GameObject> PostloadRequest(MonoBehaviour fetcher, GameObject character, GameObject dummy)
        {
            return new Promise<GameObject>((Action<Action<GameObject>, Action<Exception>>)delegate (Action<GameObject> resolve, Action<Exception> reject)
            {
                PostloadCharacter(fetcher, character, dummy, resolve, reject);
            });
        }

        /// <summary>
        /// Yields one frame at a time until the loader is done. A dummy destroyed meanwhile
        /// compares equal to null in Unity and rejects with null; a missing generated character
        /// rejects with a plain Exception.
        /// </summary>
        private static IEnumerator<GameObject> PostloadRequestRoutine(CharacterLoader loader, GameObject dummy, Action<GameObject> resolve, Action<Exception> reject)
        {
            while (!loader.IsDone)
            {
                yield return null;
            }
            if (dummy == null)
            {
                reject(null);
                yield break;
            }
            GameObject character = loader.Generator.GeneratedCharacter;
            if (character == null)
            {
                reject(new Exception());
                yield break;
            }
            PostloadCharacter(loader, character, dummy, resolve, reject);
        }

        private static void PostloadCharacter(MonoBehaviour fetcher, GameObject character, GameObject dummy, Action<GameObject> resolve, Action<Exception> reject)
        {
            if (dummy == null)
            {
                reject(null);
                return;
            }
            // The character takes over the dummy's controller, so a controller set in
            // PreloadRequest carries over; both objects need an Animator.
            character.GetComponent<Animator>().runtimeAnimatorController = dummy.GetComponent<Animator>().runtimeAnimatorController;
            fetcher.StartCoroutine(MaterialChanger.CharacterFadeInRoutine(character));
            // The dummy is destroyed only once its fade-out completes, while resolve is called
            // right after the fades start.
            fetcher.StartCoroutine(MaterialChanger.DummyAlphaFadeOutRoutine(dummy, delegate
            {
                UnityEngine.Object.Destroy(dummy);
            }));
            resolve(character);
        }
    }
}
