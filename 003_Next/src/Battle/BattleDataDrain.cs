namespace Next
{
	/// <summary>
	/// 戦闘で使うデータドレイン(GOD): its kind and the stats its drain tree adds to the player.
	/// </summary>
	public class BattleDataDrain
	{
		public Constant.DataDrainType Type { get; set; }
		public int Hp { get; set; }
		public int Atk { get; set; }
		public int Def { get; set; }
		public int Speed { get; set; }

		/// <summary>
		/// ユーザーのドレインツリーから変換する. A tree the user has not built adds nothing.
		/// </summary>
		public static BattleDataDrain ConvUser2BattleData(Model.User.DrainTree tree)
		{
			var data = new BattleDataDrain();
			if (tree != null)
			{
				data.Hp = (int)tree.Hp;
				data.Atk = (int)tree.Atk;
				data.Def = (int)tree.Def;
				data.Speed = (int)tree.Speed;
			}
			return data;
		}
	}
}
