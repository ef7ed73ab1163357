using UnityEngine;

namespace Next
{
	/// <summary>
	/// Thumbnail of a unit or a piece of equipment on the organise screens. A click goes to the
	/// manager's onTap (after the tutorial hook). Made by code, it builds its texture and label.
	/// </summary>
	public class ThumbnailItemCtrl : MonoBehaviour
	{
		public UITexture imgUnit;
		[SerializeField] protected UILabel lblText;

		/// <summary>The equipment slot this thumbnail stands for.</summary>
		public OrganizeManager.eEquips position;

		public System.Action onTutorial;

		public OrganizeManager.UnitInfo unitInfo { get; protected set; }
		public OrganizeManager.EquipInfo equipInfo { get; protected set; }

		protected OrganizeManager manager;

		protected virtual void Awake()
		{
			if (imgUnit == null) imgUnit = NGUITools.AddChild(gameObject, null).AddComponent<UITexture>();
			if (lblText == null) lblText = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
		}

		public void setManager(OrganizeManager m)
		{
			manager = m;
		}

		public void setInfo(OrganizeManager.UnitInfo unit)
		{
			unitInfo = unit;
			equipInfo = null;
			imgUnit.gameObject.SetActive(unit != null && unit.user != null);
		}

		/// <summary>The equipment and the unit that wears (or would wear) it.</summary>
		public void setInfo(OrganizeManager.EquipInfo equip, OrganizeManager.UnitInfo unit)
		{
			equipInfo = equip;
			unitInfo = unit;
			imgUnit.gameObject.SetActive(equip != null && equip.UserId != 0);
		}

		public void setText(string text)
		{
			lblText.text = text;
		}

		public void setCollider(bool enable)
		{
			var col = GetComponent<Collider>();
			if (col != null) col.enabled = enable;
			var col2d = GetComponent<BoxCollider2D>();
			if (col2d != null) col2d.enabled = enable;
		}

		public void OnClick()
		{
			if (onTutorial != null) onTutorial();
			if (manager != null) manager.onTap(gameObject);
		}
	}
}
