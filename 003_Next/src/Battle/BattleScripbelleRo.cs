using Jint;
using Jint.Expressions;

namespace Next
{
	/// <summary>
	/// 戦闘スクリプトエンジン. Scripts of the masters (enemy conditions and actions, skill condition
	/// scripts such as the guard's) run on the Jint engine with the acting character as "self" and
	/// the battle's seeded random as "random(min, max)".
	/// </summary>
	public class BattleScripbelleRo
	{
		public EnemyEngine Enemy { get; private set; }

		public BattleScripbelleRo()
		{
			Enemy = new EnemyEngine();
		}

		public class EnemyEngine
		{
			private readonly JintEngine engine = new JintEngine();

			public EnemyEngine()
			{
				engine.SetFunction("random", new System.Func<float, float, float>(BattleRandom.GetRandom));
			}

			public Program Compile(string script)
			{
				return JintEngine.Compile(script, false);
			}

			/// <summary>
			/// スクリプトを実行し、その値を返す
			/// </summary>
			public object Run(CharacterCtrl character, Program program)
			{
				engine.SetParameter("self", character);
				return engine.Run(program);
			}
		}
	}
}
