/*
 * Shows a short chat bubble outside home mode with navigation stopped. For a random 7 to 12
 * seconds it keeps the character turned toward its partner, then stops itself. The partner id
 * comes from the data's AiValue. When that is this character's own id, or the data is missing, an
 * ellipsis with the user's name is shown instead of a random phrase from the list.
 */
using UnityEngine;

namespace Next
{
public class AiSpeak : AiBase
{
	void OnEnable()
	{
		if(LocalData.data.TownMode != LocalData.UserData.TownType.Home)
		{
	        waitSecond = Random.value * 5.0f + 7.0f;
	        TownCharacterData townCharacterData = townCharacterControl.TownCharacterDataIOComponent.GetData(uniqId);
	        if (townCharacterData != null)
			{
	            targetUniqId = townCharacterData.AiValue;
	        }
	        else
	        {
	            targetUniqId = uniqId;
	        }
			if(targetUniqId.Equals(uniqId))
			{
				CommandReceive.HitokotoChatMessage(townCharacterControl.UserId, gv.Instance.UserData.Name, "・・・", 1);
			}
			else
			{
				string[] str = new string[]{"こんにちは", "ありがとう！", "がんばって！", "おめでとう", "どういたしまして", "よろしくお願いします", "おつかれさまでした", "離席します", "お待たせしました", "いいね！"};
				CommandReceive.HitokotoChatMessage(townCharacterControl.UserId, "", str[(int)(Random.value * str.Length)], 1);
			}
            navAgentStop();
		}
		else
		{
	        aiStop();
		}
	}

    private float waitSecond = 0.0f;
    private string targetUniqId = null;

    void Update()
    {
		if((LocalData.data.TownMode != LocalData.UserData.TownType.Home) && (waitSecond > 0.0f))
		{
		    waitSecond -= Time.deltaTime;
			if(!targetUniqId.Equals(uniqId))
			{
			    Transform tmp = townCharacterControl.TownCharacterViewerComponent.FindCharacterTransform(targetUniqId);
			    if ((tmp != null) && (TownUtility.Near(parentTransform.position, tmp.position, 0.5f) == false))
			    {
			        // Only the yaw is kept, so the character turns on the spot without tilting;
			        // turning is skipped within 0.5 units of the partner.
			        Vector3 dir = Quaternion.LookRotation(tmp.position - parentTransform.position).eulerAngles;
			        dir.x = 0.0f;
			        dir.z = 0.0f;
			        parentTransform.rotation = Quaternion.Euler(dir);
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
