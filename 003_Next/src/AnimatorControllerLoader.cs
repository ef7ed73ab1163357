/*
 * Loads a battle RuntimeAnimatorController from an asset bundle and passes it to a callback. The
 * typed overloads build the bundle name with GetPath and funnel into the path-based Load. The
 * two-argument form of that Load routes errors to BattleStartup.OnError. Load wraps the fetch in a
 * promise started as a coroutine, and a second coroutine then hands the result to onFinished.
 */
using UnityEngine;
using System;
using System.Collections;
using Bellero;

namespace Next
{
	public class AnimatorControllerLoader : MonoBehaviour
	{
		/// <summary>
		/// Each number is zero-padded, so base type 1, controller 23 and weapon 4 give
		/// ctr_battle_01_0023_04_00; wider values keep all their digits.
		/// </summary>
		static readonly string BattleAnimCtrlPath = "AnimationController/Battle/ctr_battle_{0:D2}_{1:D4}_{2:D2}_00";

		public string GetPath(Constant.BaseModelType baseType, long controllerId, Constant.WeaponType weaponType)
		{
			return string.Format(BattleAnimCtrlPath, (int)baseType, (int)controllerId, (int)weaponType);
		}

		public void Load(Constant.BaseModelType baseType, long controllerId, Constant.WeaponType weaponType, Action<RuntimeAnimatorController> onFinished)
		{
			Load(GetPath(baseType, controllerId, weaponType), onFinished);
		}

		public void Load(Constant.BaseModelType baseType, long controllerId, Constant.WeaponType weaponType, Action<RuntimeAnimatorController> onFinished, Action<Exception> onError)
		{
			Load(GetPath(baseType, controllerId, weaponType), onFinished, onError);
		}

		public void Load(string path, Action<RuntimeAnimatorController> onFinished)
		{
			Load(path, onFinished, (e) => {
					BattleStartup.OnError(e);
				});
		}

		public void Load(string path, Action<RuntimeAnimatorController> onFinished, Action<Exception> onError)
		{
			LoadAnimatorController<RuntimeAnimatorController>(path)
				.Then((RuntimeAnimatorController ctrl) => {
				return StartCoroutine(LoadWaitRoutine(ctrl, onFinished));
			})
				.Catch((e) => {
				onError(e);
			});
		}

		Bellero.Promise<T> LoadAnimatorController<T>(string path) where T : RuntimeAnimatorController
		{
			return new Bellero.Promise<T>((act, error) => {
				StartCoroutine(LoadAnimatorControllerRoutin(path, act, error));
			});
		}

		IEnumerator LoadWaitRoutine(RuntimeAnimatorController ctrl, Action<RuntimeAnimatorController> onFinished)
		{
			// This yields one frame per pass until ctrl is non-null, so a non-null controller
			// reaches onFinished within the StartCoroutine call itself.
			while (ctrl == null) {
				yield return null;
			}
			if (onFinished != null) {
				onFinished(ctrl);
			}
		}

		IEnumerator LoadAnimatorControllerRoutin<T>(string path, Action<T> resolve, Action<Exception> reject)
			where T: RuntimeAnimatorController
		{
			Bellero.Takamagahara.assets.Fetch<T>(new AssetRequest {
					AssetBundleName = path
				})
				.Then(resolve)
				.Catch((e) => {
				reject(e);
			});
			// The coroutine ends at once, and completion arrives only through the Fetch callbacks.
			yield break;
		}
	}
}
