/*
 * Plays the motion stored in the character's data for five seconds, then stops itself; with no
 * data it stops at once.
 */
using UnityEngine;

namespace Next
{
public class AiMotion : AiBase
{
	private float motionWait = 0.0f;

	void OnEnable()
	{
		motionWait = 5.0f;
	    TownCharacterData townCharacterData = townCharacterControl.TownCharacterDataIOComponent.GetData(uniqId);
	    if (townCharacterData != null)
		{
            townCharacterControl.SetMotion(townCharacterData.Motion);
		}
		else
		{
	        aiStop();
		}
	}

    void Update()
    {
    	motionWait -= Time.deltaTime;
    	if(motionWait < 0.0f)
    	{
	        aiStop();
    	}
    }
}
}
