using UnityEngine;

namespace Next
{
	/// <summary>
	/// 対象マーカーの位置: where on a character model a target marker sits, and its place on the
	/// UI. Enemy models carry the point as a child named EnemyAttachName, human models as
	/// HumanAttachName; without one the character's own transform is used.
	/// </summary>
	public static class CharacterTargeting
	{
		public const string EnemyAttachName = "ene_target";
		public const string HumanAttachName = "target";

		public static Transform GetAttachTrans(Transform character)
		{
			if (character == null)
			{
				return null;
			}
			return FindChild(character, EnemyAttachName) ?? FindChild(character, HumanAttachName) ?? character;
		}

		private static Transform FindChild(Transform parent, string name)
		{
			foreach (Transform child in parent)
			{
				if (child.name == name)
				{
					return child;
				}
				var found = FindChild(child, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		public static bool IsAttachedEnemyTrans(string attachName)
		{
			return attachName == EnemyAttachName;
		}

		/// <summary>Callers pass the negated IsAttachedEnemyTrans, so true means a human model.</summary>
		public static Vector3 GetOffset(bool isHuman, Vector3 offsetEnemy, Vector3 offsetHuman)
		{
			return isHuman ? offsetHuman : offsetEnemy;
		}

		/// <summary>ワールド座標から UI の座標へ</summary>
		public static Vector3 GetUiLocalPosition(Vector3 position)
		{
			return BattleUtility.GetPositionToScreen(BattleUtility.Instance.Battle3DMainCamera, position);
		}

		/// <summary>
		/// マーカーを対象の位置に置く(the root is shown only while the point is in front of the camera)
		/// </summary>
		public static void UpdatePosition(Transform marker, Transform root, Vector3 position, string attachName, Vector3 offsetEnemy, Vector3 offsetHuman)
		{
			marker.localPosition = GetUiLocalPosition(position) + GetOffset(!IsAttachedEnemyTrans(attachName), offsetEnemy, offsetHuman);
			var camera = BattleUtility.Instance.Battle3DMainCamera;
			if (root != null && camera != null)
			{
				root.gameObject.SetActive(position.z > camera.transform.position.z);
			}
		}
	}
}
