/*
 * Builds one dot for each child of the scroll view's Grid, and each frame highlights the dot whose
 * index matches the name of the child that UICenterOnChild has centered. Start must run before
 * Update, and Restart must be called after the scroll view's children exist.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Next
{
	/// <summary>
	/// ドットインディケーター
	/// </summary>
	public class	DotIndicator : MonoBehaviour {
		
	/// <summary>
	/// ドットプレハブ
	/// </summary>
		public	GameObject		prefabDot;
	/// <summary>
	/// スクロールビュー
	/// 子供見るから、各オブジェクトの生成が終わってから参照しよう><
	/// </summary>
		public	UIScrollView	scrollview;
		int MaxNum;
		UIGrid				mygrid;   //子orプレハブを配置するグリッド
		UICenterOnChild		center;   //現在の子
		List<GameObject>	dots = new List<GameObject>();  //ドット郡
			
		void	Start()
		{
			center = scrollview.transform.FindChild("Grid").GetComponent<UICenterOnChild>();
		}
			
		public	void	Restart()
		{
			Transform myObj = gameObject.transform.FindChild("Grid");
			mygrid = myObj.GetComponent<UIGrid>();

			//消しておかないとプレハブ作ると、消えてないのがレイヤーの関係か下のドットになってしまう
			foreach(Transform child in mygrid.gameObject.transform)
			{
				child.gameObject.SetActive(false);
				Destroy(child.gameObject);
			}
			
			dots.Clear();
			// The dot count matches the scroll view's child count at the time of the call, so
			// children added later need another Restart.
			MaxNum = scrollview.transform.FindChild("Grid").childCount;
			for(int i = 0; i < MaxNum; i++)
			{
				GameObject	dot = NGUITools.AddChild(mygrid.gameObject,prefabDot);
				dot.name = i.ToString();
				dots.Add(dot);
			}
			//UIGridの再配置
			myObj.GetComponent<UIGrid>().repositionNow = true;
		}

		void	Update()
		{
			if(center.centeredObject != null)
			{
				foreach(GameObject dot in dots)
					dot.GetComponent<UISprite>().spriteName = "A_UI_Cmn_Page_01";
				// Centered children must be named with integer indices, because int.Parse throws
				// otherwise; an index past the last dot leaves every dot unhighlighted.
				int n = int.Parse(center.centeredObject.name);
				if(n < dots.Count) {
					dots[n].GetComponent<UISprite>().spriteName = "A_UI_Cmn_Page_02";
				}
			}
		}
	}
}
