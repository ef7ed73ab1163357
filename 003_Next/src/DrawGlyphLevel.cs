/*
 * Draws a level number with one digit sprite per decimal digit, rebuilding the sprites every frame
 * from Value.
 */
using UnityEngine;

namespace Next
{
	public class DrawGlyphLevel : MonoBehaviour
	{
		[SerializeField] private UISprite[] nums;
		public long Value;

		void Start(){
			foreach (UISprite num in nums) { 
				num.gameObject.SetActive( false );
			}
		}

		// Update is called once per frame
		void Update ()
		{
			int[] inum = new int[nums.Length];
			// A Value of 0 returns early and leaves the last digits shown; 42 lights the first two
			// sprites as _Num_4 and _Num_2.
			if( Value == 0 ) { return; }
			string num = Value.ToString();

			// すべてのスプライトをクリアにしておく
			foreach (UISprite n in nums) { 
				n.gameObject.SetActive( false );
			}

			for( int i = 0; i < num.Length; i++ ){
				inum[ i ] = num[i] - '0';
			}
			for( int i = 0; i < num.Length; i++ ){
				nums[ i ].gameObject.SetActive( true );
				nums[ i ].spriteName = "A_UI_Cmn_Text_Lv_Num_" +  inum[ i ] ;
			}
			
		}
	}
}
