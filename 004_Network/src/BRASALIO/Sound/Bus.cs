/*
 * Plain data record for one output bus: its category, name, static flag, volume and pitch (both
 * start at 1), and an effect type and ID.
 */
namespace BRASALIO.Sound
{
	public class Bus
	{
		public enum Category
		{
			Master = -1,
			SE,
			BGM,
			Voice,
			Num
		}

		public static readonly int MasterBus = 0;

		public Bus.Category m_Category = Bus.Category.Master;

		public string m_Name = string.Empty;

		public bool m_IsStaticObject;

		public float m_Volume = 1f;

		public float m_Pitch = 1f;

		public FX.Type m_FXType = FX.Type.None;

		public int m_FXID = FX.InvalidID;
	}
}
