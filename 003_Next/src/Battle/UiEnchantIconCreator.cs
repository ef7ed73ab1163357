using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Shows the enchants of one character: each frame there is one icon an enchant the
	/// character's status holds, in its order.
	/// </summary>
	public class UiEnchantIconCreator : MonoBehaviour
	{
		private readonly List<UiEnchantIcon> icons = new List<UiEnchantIcon>();
		private CharacterStatus status;

		public void Setup(CharacterStatus status)
		{
			this.status = status;
		}

		protected void Update()
		{
			if (status == null)
			{
				return;
			}
			var enchants = status.Enchants.FindAll(enchant => enchant != null);
			while (icons.Count < enchants.Count)
			{
				var icon = new GameObject("EnchantIcon" + icons.Count).AddComponent<UiEnchantIcon>();
				icon.transform.SetParent(transform, false);
				icons.Add(icon);
			}
			for (int i = 0; i < icons.Count; i++)
			{
				bool isShown = i < enchants.Count;
				icons[i].gameObject.SetActive(isShown);
				if (isShown && icons[i].Enchant != enchants[i])
				{
					icons[i].SetEnchant(enchants[i]);
				}
			}
		}
	}
}
