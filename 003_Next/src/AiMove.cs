/*
 * Wanders between fixed points outside home mode. Awake records the positions of every child of
 * MovePoint, and OnEnable sends the character to a random one at speed 1. Within 2.5 units of the
 * destination it waits ten seconds, posting a random short chat message every three seconds during
 * the first five, then stops. It also stops if it slows below 0.5 before arriving, if the agent is
 * off, or in home mode.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Next
{
public class AiMove : AiBase
{
    [SerializeField]
    private GameObject MovePoint;
    private readonly float moveSpeed = 1.0f;

    private readonly float waitTime = 10.0f;      // 目的地に到着したら、少し待つ
    private readonly float symbolTime = 3.0f;
    private float waitSecond = 0.0f;
    private float symbolWaitSecond = 0.0f;
    private List<Vector3> targetPointList = new List<Vector3>();

    protected override void Awake()
    {
        base.Awake();

        // 移動できる場所リストを作る
		for(int i = 0; i < MovePoint.transform.childCount; i++) 
		{
			Vector3 relocationValue = MovePoint.transform.GetChild(i).position;
			targetPointList.Add(new Vector3(relocationValue.x, relocationValue.y, relocationValue.z));
		}
    }

    void OnEnable()
    {
		if(LocalData.data.TownMode != LocalData.UserData.TownType.Home)
		{
		    // Scales Random.value by the point count to pick an index; with four points, 0.6 gives
		    // index 2.
		    int targetIndex = (int)(Random.value * targetPointList.Count);
		        navAgentStart(new Vector3(targetPointList[targetIndex].x, targetPointList[targetIndex].y, targetPointList[targetIndex].z), moveSpeed);
		        waitSecond = waitTime;
		        symbolWaitSecond = 0.0f;
		}
		else
		{
	        aiStop();
		}
    }

    void Update() {
        if (navAgent.enabled) {
            if(LocalData.data.TownMode != LocalData.UserData.TownType.Home)
            {
	            if (naviStartFlag == false)
	            {
	                return;
	            }

	            // 目的地に近づいていたら完了する
	            if (TownUtility.Near(parentTransform.position , navAgent.destination, 2.5f))
	            {
	          		// 到着したので特定コメントを出す
	                waitSecond -= Time.deltaTime;
	                symbolWaitSecond -= Time.deltaTime;
	                if(waitSecond > 5.0f && symbolWaitSecond <= 0.0f)
	                {
						// Random.value times 10 spans 0 to 10. The modulo folds 10 back to 0, so
						// the last argument is 0 to 9.
						CommandReceive.HitokotoChatMessage(townCharacterControl.UserId, "", "", (int)(Random.value * 10) % 10);
						symbolWaitSecond = symbolTime;
	                }
	                if(waitSecond <= 0.0f)
	                {
			            navAgentStop();
			            aiStop();
	                }
	            }
		        else if (townCharacterControl.GetMoveSpeed() < 0.5)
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
        else
        {
            aiStop();
        }
    }
}
}
