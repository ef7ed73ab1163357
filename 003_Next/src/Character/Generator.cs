using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Bellero.Obmelia;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

namespace Next.Character
{
	/// <summary>
	/// Builds one character from an Information record: the body (or the combined model) and each
	/// part's model are fetched from their asset bundles, the parts are put on the body (weapons on
	/// "wep_R"/"wep_L", back and head armour on their "append_" point, the rest on the root), the
	/// colours are set on their materials, and the result is placed under the given parent. The
	/// generator is the cancellation of its own requests; a scene change cancels it
	/// (GenerateContinuator).
	/// </summary>
	public class Generator : ICancellation, IDisposable
	{
		private class Part
		{
			public string Name;
			public string Path;
			public string Point;
			public UnityAction<Material> Coloring;
		}

		public Generator(Information information)
		{
			Information = information;
		}

		public Information Information { get; set; }

		/// <summary>The character of the last build, or null while none has succeeded.</summary>
		public GameObject GeneratedCharacter { get; private set; }

		/// <summary>Why the last build failed; null after a success or a cancellation.</summary>
		public Exception Error { get; private set; }

		public bool IsCancelled { get; private set; }

		bool ICancellation.IsCancellationRequested { get { return IsCancelled; } }

		public void Cancel()
		{
			IsCancelled = true;
		}

		public void Dispose()
		{
			Cancel();
		}

		public IEnumerator GenerateAsync(Transform parent, UnityAction<GameObject> onSucceed)
		{
			IsCancelled = false;
			Error = null;
			GeneratedCharacter = null;
			GenerateContinuator.Add(this);

			var parts = GetParts(Information);
			var models = Promise.All(parts.Select(part => PartsInformation.FetchModel(part.Path, this)).ToList());
			while (models.State == PromiseStatus.Pending)
			{
				yield return null;
			}
			if (IsCancelled)
			{
				yield break;
			}
			models.Then(loaded => { Assemble(parts, loaded.ToList(), parent); }, exception => { Error = new GeneratorModelLoadException(); });
			if (GeneratedCharacter != null && onSucceed != null)
			{
				onSucceed(GeneratedCharacter);
			}
		}

		/// <summary>Places a copy of a character built before (a pooled one) under the parent.</summary>
		public IEnumerator InstantiateAsync(GameObject generatedObject, Transform parent, UnityAction<GameObject> onSucceed)
		{
			IsCancelled = false;
			Error = null;
			GeneratedCharacter = Object.Instantiate(generatedObject, parent);
			GeneratedCharacter.name = generatedObject.name;
			GeneratedCharacter.transform.localPosition = Vector3.zero;
			GeneratedCharacter.transform.localRotation = Quaternion.identity;
			if (onSucceed != null)
			{
				onSucceed(GeneratedCharacter);
			}
			yield break;
		}

		/// <summary>
		/// The first part is the root: the combined model, else the body chosen by base type and
		/// body size. A model id below 0 leaves its part out, and so does a hair hidden by the
		/// equipment; the second weapon is there for Light weapons only.
		/// </summary>
		private static List<Part> GetParts(Information info)
		{
			var parts = new List<Part>();
			Action<string, Constant.BaseModelType, int, string, UnityAction<Material>> add = (name, baseType, modelId, point, coloring) =>
			{
				if (modelId >= 0) parts.Add(new Part { Name = name, Path = PartsInformation.GetModelPath(baseType, name, modelId), Point = point, Coloring = coloring });
			};
			if (info.CombinedModelID > 0)
			{
				add("combined", info.BaseType, info.CombinedModelID, null, null);
			}
			else
			{
				add("body", info.BaseType, (int)info.BodySize, null, material => material.SetColor("_Color", info.SkinColor));
				if ((info.HideFlags & (uint)Constant.Character.EquipmentHideFlags.Hair) == 0)
				{
					add("hair", info.BaseType, info.HairModelID, null, material => material.SetColor("_Color", info.HairColor));
				}
				add("face", info.BaseType, info.FaceModelID, null, material =>
				{
					material.SetColor("_Color", info.SkinColor);
					material.SetColor("_EyeColor", info.EyeColor);
					material.SetColor("_PatternColor", info.PatternColor);
				});
				add("top", info.BaseType, info.TopArmorModelID, null, null);
				add("bottom", info.BaseType, info.BottomArmorModelID, null, null);
				add("back", info.BaseType, info.BackArmorModelID, "append_" + info.BackArmorLocatePoint.ToString("D3"), null);
				add("head", info.BaseType, info.HeadArmorModelID, "append_" + info.HeadArmorLocatePoint.ToString("D3"), null);
			}
			add("weapon", Constant.BaseModelType.Unisex, info.WeaponModelID, "wep_R", null);
			if (info.WeaponType == Constant.WeaponType.Light)
			{
				add("weapon", Constant.BaseModelType.Unisex, info.WeaponSecondModelID, "wep_L", null);
			}
			return parts;
		}

		private void Assemble(List<Part> parts, List<GameObject> models, Transform parent)
		{
			GameObject root = null;
			for (int i = 0; i < parts.Count; i++)
			{
				var instance = Object.Instantiate(models[i]);
				instance.name = parts[i].Name;
				if (root == null)
				{
					root = instance;
					root.RequireComponent<Animator>();
				}
				else
				{
					var point = root.GetComponentsInChildren<Transform>(true).FirstOrDefault(t => t.name == parts[i].Point) ?? root.transform;
					instance.transform.SetParent(point, false);
				}
				if (parts[i].Coloring != null)
				{
					MaterialChangerExtensions.ExecuteActionToMaterials(instance, parts[i].Coloring);
				}
			}
			root.transform.SetParent(parent, false);
			GeneratedCharacter = root;
		}
	}
}
