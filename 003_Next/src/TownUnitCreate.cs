/*
 * Spawns unit characters into the home. Create adds one CreateUnitCharacterInfo component per unit
 * id, which fetches the unit's details and calls back here. On success, a TownCharAdd command is
 * sent with the weapon removed, placing the unit at home point 0 with AiHomeMove aimed at a point
 * chosen in turn. Either callback then destroys the helper and frees the id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next
{
public class TownUnitCreate : MonoBehaviour, ICreateUnitCharacterInfo
{
	[SerializeField]
	private TownMapLoader mapLoader;

	private static int TownUnitCreateIndex;
	private Dictionary<long, CreateUnitCharacterInfo> createUnitCharacterInfoList = new Dictionary<long, CreateUnitCharacterInfo>();

	void Awake()
	{
	}

	public bool Create(long unitId)
	{
		// An id already being fetched is refused with false, so the same unit is not requested
		// twice at once.
		if(!createUnitCharacterInfoList.ContainsKey(unitId))
		{
			CreateUnitCharacterInfo info = this.gameObject.AddComponent<CreateUnitCharacterInfo>();
			info.CreateInfo(this, unitId);
			createUnitCharacterInfoList.Add(unitId, info);
			return true;
		}
		return false;
	}

	public void OnGetCharacterInformation(CreateUnitCharacterInfo.Info info)
	{
        // 武器を解体
        info.characterInfo.WeaponType      = Constant.WeaponType.None;
        info.characterInfo.WeaponModelID = -1;

		Hashtable command = new Hashtable();
		command.Add("Cmd", "TownCharAdd");
		command.Add("UserId", info.userCharacterForm.Id);
		command.Add("Type", (byte)1);
		command.Add("Level", info.userCharacterForm.Level);
		command.Add("Rank", "");
		command.Add("Sex", info.masterCharacterModel.BaseType);
		command.Add("Name", info.masterCharacter.Name);

		// Points 0 and 1 are skipped and the rest used in rotation. With 6 points the index runs 0
		// to 3, giving points 2 to 5, then wraps.
		TownUnitCreateIndex %= (mapLoader.GetHomeMovePositionCount() - 2);
		Vector3 pos = mapLoader.GetHomeMovePosition(0);
		Vector3 tpos = mapLoader.GetHomeMovePosition(TownUnitCreateIndex + 2);
		command.Add("PositionX", pos.x);
		command.Add("PositionY", pos.y);
		command.Add("PositionZ", pos.z);
		command.Add("AiCmd", "AiHomeMove");
		command.Add("AiValue", (TownUnitCreateIndex + 2));
		command.Add("Character.Information", info.characterInfo);

		CommandReceive.Command(command);
		TownUnitCreateIndex++;
		deleteInfo(info.userCharacterForm.Id);
	}

	public void OnGetCharacterInformationError(long unitId)
	{
		deleteInfo(unitId);
	}

	private void deleteInfo(long unitId)
	{
		if(createUnitCharacterInfoList.ContainsKey(unitId))
		{
			Destroy(createUnitCharacterInfoList[unitId]);
			createUnitCharacterInfoList.Remove(unitId);
		}
	}
}
}
