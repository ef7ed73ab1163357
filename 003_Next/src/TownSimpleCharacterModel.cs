/*
 * Shows a character as a lightweight prefab picked by sex from SimpleModel, created once and
 * hidden until SetShowFlag turns it on. It plays no motions and always reports idle.
 */
using UnityEngine;

namespace Next
{
public class TownSimpleCharacterModel : TownCharacterModelBase {
	[SerializeField]
	private GameObject[] SimpleModel;
    [SerializeField]
    private Vector3 Inclination;

    void Awake()
    {
		enabled = false;
    }

    public override void SetCharacterInfo(TownCharacterBaseControl parentControl, TownCharacterData townCharacterData)
    {
        this.parentControl = parentControl;
        LoadSimpleCharacter(townCharacterData.Sex);
    }

    public override void SetShowFlag(bool flag)
    {
        enabled = flag;
        TownUtility.SetActive(modelObject, flag);
		activeFlag = flag;
    }

    public override void PlayMotion(TownCharacterAnimation.AnimationName act)
    {
    }

	void LoadSimpleCharacter(int sex)
	{
		if(loadedFlag == false)
		{
			// sex is used directly as an index into SimpleModel.
			modelObject = Instantiate(SimpleModel[sex]) as GameObject;
			modelObject.SetActive(false);

			TownUtility.ChangeParent(modelObject.transform, transform);
			NGUITools.SetChildLayer(gameObject.transform, gameObject.layer);

			Animator animator = modelObject.GetComponent<Animator>();
			townCharacterAnimation.Initialize(animator);

			loadedFlag = true;
		}
	}

    protected override void Update()
    {
        base.Update();
		// 回転を上書き
        transform.rotation = Quaternion.Euler(Inclination.x, Inclination.y, Inclination.z) * parentControl.gameObject.transform.rotation;
    }

	public override bool Idle()
    {
    	return (true);
    }
}
}
