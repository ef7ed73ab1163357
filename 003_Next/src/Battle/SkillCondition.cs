using System.Collections.Generic;

namespace Next
{
	/// <summary>
	/// スキル効果の対象条件. The target codes name elements (E1 to E5) and weapon types (C1 to
	/// C3); AndOr 0 needs every named group to match, 1 any named group. No code matches everyone.
	/// </summary>
	public class SkillCondition
	{
		private readonly List<Constant.Element> elements = new List<Constant.Element>();
		private readonly List<Constant.WeaponType> weapons = new List<Constant.WeaponType>();
		private bool isOr;

		public void Initialize(string effectTarget, int andOr)
		{
			elements.Clear();
			weapons.Clear();
			isOr = andOr == 1;

			if (string.IsNullOrEmpty(effectTarget))
			{
				return;
			}
			foreach (var code in effectTarget.Split(','))
			{
				int number;
				if (code.Length < 2 || !int.TryParse(code.Substring(1), out number))
				{
					continue;
				}
				switch (code[0])
				{
					case 'E':
						elements.Add((Constant.Element)number);
						break;
					case 'C':
						weapons.Add((Constant.WeaponType)number);
						break;
				}
			}
		}

		public bool IsExecute(Constant.Element element, Constant.WeaponType weapon, Constant.EnemyType enemyType)
		{
			if (elements.Count == 0 && weapons.Count == 0)
			{
				return true;
			}

			bool isElement = elements.Contains(element);
			bool isWeapon = weapons.Contains(weapon);
			if (isOr)
			{
				return (elements.Count > 0 && isElement) || (weapons.Count > 0 && isWeapon);
			}
			return (elements.Count == 0 || isElement) && (weapons.Count == 0 || isWeapon);
		}
	}
}
