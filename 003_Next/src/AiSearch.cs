/*
 * Runs toward a random user character outside home mode, at speed 4, aiming where the target stood
 * on enable. Each frame it looks the target up again. Within 2.5 units it sends TownCharUpdate
 * commands switching the target, unless it is this character, and then this character to AiSpeak
 * with each other's id, and stops. The greeting is skipped in detail mode when the target is the
 * stagnation id. Losing the target, reaching the old destination or stalling also stops it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next
{
public class AiSearch : AiBase
{
    private readonly float moveSpeed = 4.0f;
    private string targetUniqId = null;

    void OnEnable()
    {
		if(LocalData.data.TownMode != LocalData.UserData.TownType.Home)
		{
		    List<string> uniqIdList = townCharacterControl.TownCharacterDataIOComponent.GetUniqIdList();
		    int uniqIdIndex = (int)(Random.value * uniqIdList.Count);

		    targetUniqId = uniqIdList[uniqIdIndex];
		    TownCharacterData townCharacterData = townCharacterControl.TownCharacterDataIOComponent.GetData(targetUniqId);
		    // Only data of type 0 is chased. Any other type, missing data or a missing transform
		    // falls through to aiStop.
		    if (townCharacterData != null && townCharacterData.Type == 0)	// ユーザーのみ
		    {
		        Transform target = townCharacterViewerComponent.FindCharacterTransform(targetUniqId);
		        if (target != null)
		        {
					navAgentStart(new Vector3(target.position.x, target.position.y, target.position.z), moveSpeed);
					return;
				}
		    }
		}

        aiStop();
    }

    void Update()
    {
		Transform target = townCharacterViewerComponent.FindCharacterTransform(targetUniqId);

        if (navAgent.enabled && (LocalData.data.TownMode != LocalData.UserData.TownType.Home) && target != null) {

       		if (TownUtility.Near(parentTransform.position, target.position, 2.5f))
		    {
		        if (!((LocalData.data.TownMode == LocalData.UserData.TownType.Detail) && (targetUniqId.Equals(LocalData.data.StagnationUniqID))))
		        {
					// 到着したので挨拶する
					Hashtable setCommand = new Hashtable();
					if(!targetUniqId.Equals(uniqId))
					{
				        setCommand.Clear();
				        setCommand.Add("Cmd", "TownCharUpdate");
				        setCommand.Add("UniqId", targetUniqId);
				        setCommand.Add("AiCmd", "AiSpeak");
				        setCommand.Add("AiValue", uniqId);
				        CommandReceive.Command(setCommand);
			        }

			        setCommand.Clear();
			        setCommand.Add("Cmd", "TownCharUpdate");
			        setCommand.Add("UniqId", uniqId);
			        setCommand.Add("AiCmd", "AiSpeak");
			        setCommand.Add("AiValue", targetUniqId);
			        CommandReceive.Command(setCommand);
			    }

	            navAgentStop();
	            aiStop();
		    }
            else if (naviStartFlag == true) {
                // 目的地に近づいていたら完了する
                if (TownUtility.Near(parentTransform.position, navAgent.destination, 2.5f))
                {
                    navAgentStop();
                    aiStop();
                }
                else if (townCharacterControl.GetMoveSpeed() < 0.5)
                {
                    navAgentStop();
                    aiStop();
                }
            }
        }
        else
        {
            aiStop();
        }
    }
}
}
