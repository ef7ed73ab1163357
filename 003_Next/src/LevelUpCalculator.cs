/*
 * Raises a level and a reward experience in steps set by a clear count, each capped at its
 * maximum.
 */
namespace Next
{
	/// <summary>
	/// 連続クリア数に応じてレベルと経験値を上げる.
	/// </summary>
	public class LevelUpCalculator
	{
		public static int GetLevel(int questClearCount,int levelUpValue,int levelUpSpan,int level,int maxLevel)
		{
			// A span of 0 returns the input unchanged and avoids division by zero. Example: 7
			// clears, span 3, value 2, level 10, max 20 gives 7 / 3 = 2 steps, so 10 + 4 = 14.
			if(levelUpSpan == 0)
				return level;

			//連続クリア数が規定回数に達した数だけレベルを加算する
			int addingExp = questClearCount / levelUpSpan;
			int resultLevel = level + ( addingExp * levelUpValue );

			//最大値で制限
			resultLevel = resultLevel < maxLevel ? resultLevel : maxLevel;
			return resultLevel;
		}

		public static int GetRewordExp(int questClearCount,int expUpValue,int exp,int maxExp,int levelUpValue,int levelUpSpan)
		{
			if(levelUpSpan == 0)
				return exp;

			// Uses the same step count as GetLevel. Each step adds levelUpValue * expUpValue
			// experience, capped at maxExp.
			int addingExp = questClearCount / levelUpSpan;
			int resultCalc = addingExp * levelUpValue * expUpValue;
			int experiencePoint = exp + resultCalc;

			experiencePoint = experiencePoint < maxExp ? experiencePoint : maxExp;
			return experiencePoint;
		}
	}
}
