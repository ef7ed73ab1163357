using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using UnityEngine;
using UnityEngine.Events;

namespace Next.Character
{
	/// <summary>
	/// Fades a character in or out over its materials' starting state (MaterialFadeReference):
	/// character shaders through "_Transparency", other shaders through the main colour's alpha.
	/// </summary>
	public static class MaterialFade
	{
		/// <summary>Waits until the character is shown (active in the hierarchy), then fades it in.</summary>
		public static IEnumerator CharacterFadeInOnVisibleRoutine(GameObject target, float duration)
		{
			while (target != null && !target.activeInHierarchy)
			{
				yield return null;
			}
			for (var routine = FadeRoutine(target, duration, 0f, 1f); routine.MoveNext();)
			{
				yield return null;
			}
		}

		public static IEnumerator CharacterFadeOutRoutine(GameObject target, UnityAction onFinished = null, float duration = 0.5f)
		{
			for (var routine = FadeRoutine(target, duration, 1f, 0f); routine.MoveNext();)
			{
				yield return null;
			}
			if (onFinished != null)
			{
				onFinished();
			}
		}

		/// <summary>The materials of the renderers under the object (inactive ones too when asked).</summary>
		public static IEnumerable<Material> GetMaterials(this GameObject target, bool includeInactive)
		{
			return target.GetComponentsInChildren<Renderer>(includeInactive).SelectMany(renderer => renderer.materials).ToList();
		}

		private static IEnumerator FadeRoutine(GameObject target, float duration, float from, float to)
		{
			if (target == null)
			{
				yield break;
			}
			var reference = target.RequireComponent<MaterialFadeReference>();
			reference.Initialize();
			for (var time = 0f; time < duration && target != null; time += Time.deltaTime)
			{
				SetRate(reference, Mathf.Lerp(from, to, time / duration));
				yield return null;
			}
			if (target != null)
			{
				SetRate(reference, to);
			}
		}

		private static void SetRate(MaterialFadeReference reference, float rate)
		{
			var instances = reference.instances.ToList();
			var materials = reference.materials.ToList();
			for (int i = 0; i < materials.Count; i++)
			{
				if (instances[i].fadeType == MaterialFadeType.Transparency)
				{
					materials[i].SetFloat("_Transparency", instances[i].alphaValue * rate);
				}
				else
				{
					var color = materials[i].GetColor(Constant.Shader.MainColorPropertyID);
					color.a = instances[i].alphaValue * rate;
					materials[i].SetColor(Constant.Shader.MainColorPropertyID, color);
				}
			}
		}
	}
}
