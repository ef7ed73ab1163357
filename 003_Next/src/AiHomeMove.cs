/*
 * Walks a unit character around the home. On enable it places the character at home point 0 and
 * sends it to the point whose index is in the data's AiValue, choosing a pose from that point's
 * name. Update runs a state machine in moveMode. State 0 walks to the point, 1 holds the pose for
 * a random time, 2 walks back to point 0, and 3 stops while the town is out of home mode. Reaching
 * point 0 again, or home mode returning in state 3, calls UnitCreate. UnitCreate spawns a form not
 * yet shown, then requests deletion of this character.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next
{
public class AiHomeMove : AiBase
{
	[SerializeField]
	private TownUnitCreate townUnitCreate;

	[SerializeField]
	private TownMapLoader mapLoader;

	private int moveMode = 0;
	private readonly float moveSpeed = 1.0f;

	public Vector3 startPos;
	public Vector3 endPos;
	public Vector3 dir;
	public int motionNumber;

	private float waitTime = 0.0f;
	private float waitTimeMax = 0.0f;

	void OnEnable()
	{
		TownCharacterData townCharacterData = townCharacterControl.TownCharacterDataIOComponent.GetData(uniqId);
		if(townCharacterData != null)
		{
			// AiValue holds the home point index as text; int.Parse throws if it is not a number.
			int mode = int.Parse(townCharacterData.AiValue);

			startPos = mapLoader.GetHomeMovePosition(0);
			endPos = mapLoader.GetHomeMovePosition(mode);
			dir = mapLoader.GetHomeMoveEulerAngles(mode);

			string str = mapLoader.GetHomeMoveName(mode);
			// A point name containing "chair" gives motion 2, one containing "back" gives 3, and
			// any other gives 4.
			if(str.IndexOf("chair") >= 0)
			{
				motionNumber = 2;
			}
			else if(str.IndexOf("back") >= 0)
			{
				motionNumber = 3;
			}
			else
			{
				motionNumber = 4;
			}
			// Random.Range with ints excludes its maximum, so the pose is held for 10 to 24 whole
			// seconds.
			waitTimeMax = 10.0f + Random.Range(0, 15);
			waitTime = waitTimeMax;

			navAgentStop();
			parentTransform.position = startPos;
			parentTransform.rotation = Quaternion.LookRotation(endPos - startPos);

	        navAgentStart(new Vector3(endPos.x, endPos.y, endPos.z), moveSpeed);
		    moveMode = 0;
		}
		else
		{
	        aiStop();
		}
	}

    void Update()
    {
    	if(LocalData.data.TownMode != LocalData.UserData.TownType.Home)
    	{
	        navAgentStop();
	        moveMode = 3;
    	}

        switch(moveMode)
        {
    		case 0:
    			// Resetting the timer every frame while walking makes state 1 start from the full
    			// hold time.
    			waitTime = waitTimeMax;
    			if(TownUtility.Near(parentTransform.position, navAgent.destination, 0.3f) == true)
    			{
			        navAgentStop();
	                // The agent is disabled before the position and facing are set directly to the
	                // stored point.
	                navAgent.enabled = false;
    				parentTransform.position = endPos;
    				parentTransform.eulerAngles = dir;
            		townCharacterControl.SetMotion(motionNumber);
            		moveMode = 1;
    			}
    		break;
    		case 1:
    			waitTime -= Time.deltaTime;
    			if(waitTime < 0.0f)
    			{
		            townCharacterControl.SetMotion(0);
	                navAgent.enabled = true;
    				endPos = mapLoader.GetHomeMovePosition(0);
		            navAgentStart(new Vector3(endPos.x, endPos.y, endPos.z), moveSpeed);
            		moveMode = 2;
    			}
    		break;
    		case 2:
    			if(TownUtility.Near(parentTransform.position, navAgent.destination, 0.3f) == true)
    			{
					UnitCreate();
    			}
    		break;
    		case 3:
	            navAgent.enabled = true;
		        navAgentStop();
				if (LocalData.data.TownMode == LocalData.UserData.TownType.Home) {
					UnitCreate();
				}
    		break;
    	}
    }

    private void UnitCreate()
    {
		// Gathers all of the user's form ids, then removes those already shown as unit characters
		// in the viewer, leaving the ids free to spawn.
		List<long> unitId = new List<long>();
		foreach(var i in gv.Instance.UserData.CharacterFormList)
		{
			unitId.Add(i.Id);
		}

		if(unitId.Count > 0)
		{
			for(int i = 0; i < townCharacterViewerComponent.gameObject.transform.childCount; i++)
			{
				Transform tmpTransform = townCharacterViewerComponent.gameObject.transform.GetChild(i);
				if(tmpTransform != null)
				{
					if(TownUtility.GetCharacterType(tmpTransform.gameObject.name) == TownUtility.TownCharacterType.Unit)
					{
						long id = TownUtility.GetCharacterId(tmpTransform.gameObject.name);
						unitId.Remove(id);
					}
				}
			}

    		if(unitId.Count > 0)
    		{
    			// A random free id is chosen. Create returns false if that id is already being
    			// created. In that case this character stays, and UnitCreate runs again on the
    			// next frame.
    			if(townUnitCreate.Create(unitId[Random.Range(0, unitId.Count)]) == true)
    			{
					aiStop();
					Hashtable command = new Hashtable();
					command.Clear();
					command.Add("Cmd", "TownCharDel");
					command.Add("UniqId", uniqId);
					CommandReceive.Command(command);
				}
			}
		}
    }
}
}
