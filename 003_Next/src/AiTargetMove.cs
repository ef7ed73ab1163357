/*
 * Moves the character outside home mode to the target position, at the speed stored in its data.
 * It stops once within 2.5 units of the agent's destination. It also stops when the agent is off,
 * in home mode, or when the data is missing.
 */
using UnityEngine;

namespace Next
{
public class AiTargetMove : AiBase
{
	void OnEnable()
	{
		if(LocalData.data.TownMode != LocalData.UserData.TownType.Home)
		{
		    TownCharacterData townCharacterData = townCharacterControl.TownCharacterDataIOComponent.GetData(uniqId);
		    if(townCharacterData != null)
		    {
		        navAgentStart(new Vector3(townCharacterData.TargetPositionX, townCharacterData.TargetPositionY, townCharacterData.TargetPositionZ), townCharacterData.MoveSpeed);
		        return;
		    }
		}

        aiStop();
	}

    void Update()
    {
        if (navAgent.enabled && (LocalData.data.TownMode != LocalData.UserData.TownType.Home)) {
            // 目的地に近づいていたら完了する
            if (TownUtility.Near(parentTransform.position, navAgent.destination, 2.5f))
            {
	            navAgentStop();
	            aiStop();
            }
        }
        else
        {
            aiStop();
        }
    }
}
}
