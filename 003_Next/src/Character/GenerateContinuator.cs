/*
 * Tracks running Generators and cancels all of them when the Navigator starts a transition, except
 * into CharacterCreate or from a battle scene to the same battle scene.
 */
using System.Collections.Generic;
using Bellero.Yatagarasu;

namespace Next.Character
{
	public static class GenerateContinuator
	{
		/// <summary>現在実行中のジェネレーター</summary>
		private static readonly List<Generator> ExecutingGenerators = new List<Generator>();

		static GenerateContinuator()
		{
			// Removing the handler before adding it keeps it subscribed only once.
			Navigator.StartTransition -= StartTransition;
			Navigator.StartTransition += StartTransition;
		}

		public static void StartTransition(string from, string to)
		{
			if (to == "CharacterCreate") return;
			if ((from == "Battle" && to == "Battle") || (from == "ArenaBattle" && to == "ArenaBattle") || (from == "MultiBattle" && to == "MultiBattle")) return;
			// 作成キャンセル
			for (int i = 0, count = ExecutingGenerators.Count; i < count; i++)
			{
				ExecutingGenerators[i].Cancel();
			}
			// After a transition the list is empty, so a generator must be added again before a
			// later transition can cancel it.
			ExecutingGenerators.Clear();
		}

		public static void Add(Generator generator)
		{
			if (ExecutingGenerators.Contains(generator))
			{
				return;
			}
			ExecutingGenerators.Add(generator);
		}
	}
}
