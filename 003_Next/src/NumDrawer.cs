using UnityEngine;

namespace Next
{
	public class NumDrawer : MonoBehaviour {
		[SerializeField] private UISprite Num0;
		[SerializeField] private UISprite Num1;
		[SerializeField] private UISprite Num2;

		void Awake()
		{
			Num0.gameObject.SetActive(false);
			Num1.gameObject.SetActive(false);
			Num2.gameObject.SetActive(false);
		}
		/// <summary>
		/// Right-aligns n into three characters and shows one digit sprite per filled place; for
		/// example 7 becomes "  7" and lights only Num2. Sprites for blank places are switched off
		/// here.
		/// </summary>
		public void setNum(long	n)
		{
			string	l = string.Format("{0, 3}", n);
			Num0.gameObject.SetActive(l[0] != ' ');
			Num1.gameObject.SetActive(l[1] != ' ');
			Num2.gameObject.SetActive(l[2] != ' ');
			if (l[0] != ' ')
			{
				Num0.gameObject.SetActive(true);
				Num0.spriteName = "A_UI_Cmn_Text_Lv_Num_" + l[0];
			}
			if (l[1] != ' ')
			{
				Num1.gameObject.SetActive(true);
				Num1.spriteName = "A_UI_Cmn_Text_Lv_Num_" + l[1];
			}
			if (l[2] != ' ')
			{
				Num2.gameObject.SetActive(true);
				Num2.spriteName = "A_UI_Cmn_Text_Lv_Num_" + l[2];
			}
		}
	}
}
