using System.Collections.Generic;

namespace Next
{
	/// <summary>
	/// Enemies made ahead of the battle's summons, one entry a summoning (the enemies it brings
	/// in); the arena replay records the first entry's.
	/// </summary>
	public class EnemiesBuffer
	{
		public class Buffer
		{
			public List<CharacterCtrl> summonEnemies = new List<CharacterCtrl>();
		}

		public static EnemiesBuffer Instance { get; } = new EnemiesBuffer();

		public List<Buffer> CreatedEnemiesBuffer { get; } = new List<Buffer>();
	}
}
