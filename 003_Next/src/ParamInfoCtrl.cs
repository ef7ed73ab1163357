using UnityEngine;

namespace Next
{
	/// <summary>HP, ATK and DEF of a unit with its equipment. Made by code, it builds its labels.</summary>
	public class ParamInfoCtrl : MonoBehaviour
	{
		[SerializeField] private UILabel lblHP;
		[SerializeField] private UILabel lblATK;
		[SerializeField] private UILabel lblDEF;

		void Awake()
		{
			if (lblHP == null) lblHP = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
			if (lblATK == null) lblATK = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
			if (lblDEF == null) lblDEF = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
		}

		public void setInfo(OrganizeManager.UnitInfo unit)
		{
			lblHP.text = unit.GrossHp.ToString();
			lblATK.text = unit.GrossAtk.ToString();
			lblDEF.text = unit.GrossDef.ToString();
		}
	}
}
