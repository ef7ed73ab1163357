/*
 * Holds the character still while the town is in detail mode and its data exists, asking the
 * parent to stop navigation on enable and every frame; otherwise it stops itself.
 */
using UnityEngine;

namespace Next
{
public class AiStagnation : AiBase
{
	void OnEnable()
	{
    	TownCharacterData townCharacterData = townCharacterControl.TownCharacterDataIOComponent.GetData(uniqId);
		if((LocalData.data.TownMode == LocalData.UserData.TownType.Detail) && (townCharacterData != null))
		{
        	navAgentStop();
		}
		else
		{
	        aiStop();
		}
	}

	void Update()
	{
		Stagn();
	}

    private void Stagn()
    {
    	TownCharacterData townCharacterData = townCharacterControl.TownCharacterDataIOComponent.GetData(uniqId);
		if((LocalData.data.TownMode == LocalData.UserData.TownType.Detail) && (townCharacterData != null))
		{
        	navAgentStop();
		}
		else
		{
	        aiStop();
		}
    }
}
}
