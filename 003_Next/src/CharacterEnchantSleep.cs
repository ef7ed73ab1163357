/*
 * Sleep enchant that refuses removal while TimeMax minus Time is under forcedTime.
 */
namespace Next{
	/**
	 * 各状態異常クラス
	 */
	public class CharacterEnchantSleep : CharacterEnchant {
		
		float forcedTime = 0.05f; //0.05秒間は、状態異常継続
		
		public bool IsDestroy (CharacterCtrl ctrl)
		{
			if(TimeMax - Time< forcedTime)
			{
				return false;
			}
			return true;
		}
	}
}
