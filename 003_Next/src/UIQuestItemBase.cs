/*
 * Holds a quest's part, chapter and episode, and packs them into one id.
 */
using UnityEngine;

namespace Next
{
    public class UIQuestItemBase : MyMonoBehaviour
    {
    	public long PartNo { get; set; }
    	public long ChapterNo { get; set; }
    	public long EpisodeNo { get; set; }

    	public long GetQuestItemId()
    	{
    		// Part 1, chapter 2, episode 3 gives 10000 + 200 + 3 + 1 = 10204.
    		return PartNo * 10000 + ChapterNo * 100 + EpisodeNo + 1;
    	}

    }
}
