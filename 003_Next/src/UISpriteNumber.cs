/*
 * Shows a number with one sprite per digit, naming each sprite spriteName plus the digit, then
 * repositions the grid.
 */
using UnityEngine;

namespace Next
{
public class UISpriteNumber : MyMonoBehaviour {
	public long Number
	{
		set
		{
			// Made by code, the digits are the sprites below this object, ones digit first.
			if (Numbers == null)
			{
				Numbers = GetComponentsInChildren<UISprite>(true);
			}
			for (int i = 0; i < Numbers.Length; ++i)
			{
				long n = value % 10;
				value = value / 10;
				// Higher zero digits are hidden but the ones digit always shows, e.g. 305 on five
				// sprites shows 5, 0 and 3 and hides the last two. Digits beyond the sprite count
				// are dropped.
				if (value == 0 && n == 0 && i > 0)
				{
					Numbers[i].gameObject.SetActive(false);
				}
				else
				{
					Numbers[i].gameObject.SetActive(true);
					Numbers[i].spriteName = spriteName + n.ToString();
				}
			}

            if (grid != null)
            {
                grid.enabled = true;
                grid.Reposition();
            }
		}
	}

	[SerializeField] private UISprite[] Numbers = default;
	[SerializeField] private string spriteName = default;
    [SerializeField] private UIGrid grid;
}
}
