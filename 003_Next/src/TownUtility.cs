using System;
using System.Collections.Generic;
using Bellero;
using Model.Master;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Helpers shared by the town, the home and the menus: distances, parenting, colours, labels,
	/// tweens and particles of a hierarchy, and the names of town characters ("type_id").
	/// </summary>
	public static class TownUtility
	{
		/// <summary>Town character kinds; the value is the Type a TownCharAdd command carries.</summary>
		public enum TownCharacterType
		{
			PLAYER = 0,
			Unit = 1,
		}

		/// <summary>True when b is within dist of a.</summary>
		public static bool Near(Vector3 a, Vector3 b, float dist)
		{
			return (a - b).sqrMagnitude <= dist * dist;
		}

		/// <summary>The colour of the master colour row with this id; white when there is none.</summary>
		public static Color GetColor(List<ParsedColorCategory> colorList, long id)
		{
			var color = colorList == null ? null : colorList.Find(x => x.Id == id);
			if (color == null)
			{
				return Color.white;
			}
			return new Color(color.Red / 255f, color.Green / 255f, color.Blue / 255f, color.Alpha / 255f);
		}

		/// <summary>Puts child under parent, keeping its local position, rotation and scale.</summary>
		public static void ChangeParent(Transform child, Transform parent)
		{
			child.SetParent(parent, false);
		}

		/// <summary>Plays every tween of the hierarchy from its start.</summary>
		public static void TweenStartChildren(Transform root)
		{
			foreach (UITweener tween in root.GetComponentsInChildren<UITweener>(true))
			{
				tween.ResetToBeginning();
				tween.PlayForward();
			}
		}

		/// <summary>Stops every tween of the hierarchy where it is.</summary>
		public static void TweenStopChildren(Transform root)
		{
			foreach (UITweener tween in root.GetComponentsInChildren<UITweener>(true))
			{
				tween.enabled = false;
			}
		}

		/// <summary>Plays or stops every particle system of the hierarchy.</summary>
		public static void SetChildParticleSystem(Transform root, bool play)
		{
			foreach (ParticleSystem particle in root.GetComponentsInChildren<ParticleSystem>(true))
			{
				if (play)
				{
					particle.Play();
				}
				else
				{
					particle.Stop();
				}
			}
		}

		/// <summary>Sets the text of the label on the child named childName (any label when null).</summary>
		public static void SetUILabelText(GameObject root, string childName, string text)
		{
			foreach (UILabel label in root.GetComponentsInChildren<UILabel>(true))
			{
				if (childName == null || label.gameObject.name == childName)
				{
					label.text = text;
					return;
				}
			}
		}

		/// <summary>The text wrapped in an NGUI colour code, e.g. "[ff0000]text[-]".</summary>
		public static string SetTextColor(string text, Color color)
		{
			return string.Format("[{0:x2}{1:x2}{2:x2}]{3}[-]",
				(int)(Mathf.Clamp01(color.r) * 255f), (int)(Mathf.Clamp01(color.g) * 255f), (int)(Mathf.Clamp01(color.b) * 255f), text);
		}

		/// <summary>Shows or hides the object; null is ignored.</summary>
		public static void SetActive(GameObject gameObject, bool active)
		{
			if (gameObject != null && gameObject.activeSelf != active)
			{
				gameObject.SetActive(active);
			}
		}

		/// <summary>The length of the walk from one point to another: navigation walks straight lines.</summary>
		public static Promise<float> MovingDistance(MonoBehaviour requestor, Vector3 from, Vector3 to)
		{
			return Promise.Resolve(Vector3.Distance(from, to));
		}

		public static string GetUniqId(TownCharacterType type, long id)
		{
			return (int)type + "_" + id;
		}

		public static TownCharacterType GetCharacterType(string uniqId)
		{
			return (TownCharacterType)int.Parse(uniqId.Substring(0, uniqId.IndexOf('_')));
		}

		public static long GetCharacterId(string uniqId)
		{
			return long.Parse(uniqId.Substring(uniqId.IndexOf('_') + 1));
		}

		/// <summary>The height of a character's head above its feet, by body size (10, 20 or 30).</summary>
		public static float BodyHeight(Constant.BaseModelType baseType, Constant.Character.BodySize bodySize)
		{
			float height = 1.5f + 0.1f * ((int)bodySize / 10);
			return baseType == Constant.BaseModelType.Woman ? height - 0.1f : height;
		}

		/// <summary>
		/// A button under root2d that follows a point of the 3D town on the 2D screen; a click on it
		/// calls onTap. size is its collider size on the screen.
		/// </summary>
		public static TownUIPanel3DTo2D Create3DTo2DButtonObject(Camera camera3d, Camera camera2d, GameObject root2d, Action onTap, Vector2 size)
		{
			var button = new GameObject("3DTo2DButton");
			button.layer = root2d.layer;
			ChangeParent(button.transform, root2d.transform);
			button.AddComponent<BoxCollider2D>().size = size;
			EventDelegate.Add(button.AddComponent<UIButton>().onClick, () => onTap());
			var panel = button.AddComponent<TownUIPanel3DTo2D>();
			panel.Initialize(camera3d, camera2d, root2d);
			return panel;
		}

		/// <summary>True when a 2D collider of the layer (named objectName, unless empty) is under the screen position.</summary>
		public static bool Hit2dObject(Vector2 position, string layerName, string objectName)
		{
			Camera camera = NGUITools.FindCameraForLayer(LayerMask.NameToLayer(layerName));
			if (camera == null)
			{
				return false;
			}
			RaycastHit2D hit = Physics2D.Raycast(camera.ScreenToWorldPoint(position), Vector2.zero);
			return hit && (string.IsNullOrEmpty(objectName) || hit.collider.name == objectName);
		}
	}
}
