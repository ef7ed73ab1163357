using Next.AntiCheatSystem;

namespace Next
{
	/// <summary>
	/// 戦闘中の増減する値(HP, SP, 怯みゲージ)
	/// Value may leave the 0..MaxValue range until Clamp is called; both are kept as checked values.
	/// </summary>
	public class BattlePoint
	{
		private CheckedValue value;
		private CheckedValue maxValue;

		public BattlePoint(int value) : this(value, value)
		{
		}

		public BattlePoint(int value, int maxValue)
		{
			this.value = new CheckedValue(value);
			this.maxValue = new CheckedValue(maxValue);
			DefaultValue = maxValue;
		}

		public int Value
		{
			get { return value.Value; }
			set { this.value.Value = value; }
		}

		public int MaxValue
		{
			get { return maxValue.Value; }
			set { maxValue.Value = value; }
		}

		/// <summary>
		/// 戦闘開始時の値
		/// </summary>
		public int DefaultValue { get; set; }

		public bool IsMax
		{
			get { return MaxValue <= Value; }
		}

		/// <summary>
		/// 値を0から最大値の間に収める
		/// </summary>
		public void Clamp()
		{
			if (Value < 0)
			{
				Value = 0;
			}
			else if (MaxValue < Value)
			{
				Value = MaxValue;
			}
		}
	}
}
