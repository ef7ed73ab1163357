using System;
using System.Globalization;

namespace Next
{
	/// <summary>
	/// The player's options, kept in LocalSaveData so they stay across runs: the BGM volume and the
	/// graphics quality.
	/// </summary>
	public static class GameOption
	{
		public static class Sound
		{
			private const string BgmVolumeKey = "GameOption.Sound.BgmVolume";

			/// <summary>From 0 to 1; full until one is saved.</summary>
			public static float BgmVolume
			{
				get
				{
					string saved = UniqueComponent<LocalSaveData>.Instance.GetString(BgmVolumeKey);
					return saved == null ? 1.0f : float.Parse(saved, CultureInfo.InvariantCulture);
				}
			}
		}

		public static class Graphics
		{
			/// <summary>In the order of UIGraphicsOptionWindow's toggles.</summary>
			public enum GraphicsQuality
			{
				High,
				Normal,
				Low,
			}

			private const string QualityKey = "GameOption.Graphics.Quality";

			/// <summary>High until one is saved.</summary>
			public static GraphicsQuality Quality
			{
				get
				{
					string saved = UniqueComponent<LocalSaveData>.Instance.GetString(QualityKey);
					return saved == null ? GraphicsQuality.High : (GraphicsQuality)Enum.Parse(typeof(GraphicsQuality), saved);
				}
				set
				{
					UniqueComponent<LocalSaveData>.Instance.SetValue(QualityKey, value.ToString());
				}
			}
		}
	}
}
