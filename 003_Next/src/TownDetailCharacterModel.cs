/*
 * Shows a character as a fully customised model, loaded asynchronously and only while shown.
 * SetCharacterInfo stores the id, sex, type and look. SetShowFlag acts only on changes: on show it
 * displays a silhouette and starts a load, and on hide it destroys the model unless a load is
 * running. Loading is queued on the download control's detail loader, except for type 3 characters
 * and the stagnation id, which load at once. busyFlag marks a load in progress, and Idle reports
 * its absence.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next
{
public class TownDetailCharacterModel : TownCharacterModelBase {
	[SerializeField]
    private DownloadControl DownLoadCtrl;
    [SerializeField]
	protected Next.Character.CharacterLoader PrefCustomCharaLoader;
	[SerializeField]
	private GameObject Silhouette;

	private bool busyFlag = false;
	private string uniqId;
	private int    sex;
	private byte   characterType;

	private Next.Character.CharacterLoader customCharaLoader;
	private Coroutine loadCoroutine;
	private Next.Character.Information customCharInfo = new Next.Character.Information();

    void Awake()
    {
		enabled = false;
		if(Silhouette != null)
		{
			Silhouette.SetActive(false);
		}
    }

    public override void SetCharacterInfo(TownCharacterBaseControl parentControl, TownCharacterData townCharacterData)
    {
        this.parentControl = parentControl;

        uniqId        = townCharacterData.UniqId;
		sex           = townCharacterData.Sex;
		characterType = townCharacterData.Type;
		customCharInfo = townCharacterData.CustomCharInfo;
    }

    public override void SetShowFlag(bool flag)
    {
		bool flagChange = (activeFlag == flag) ? false : true;
		activeFlag = flag;
       	if(flagChange)
        {
			this.enabled = flag;
			if(flag)
			{
				if(modelObject == null)
				{
					if(Silhouette != null)
					{
						Silhouette.SetActive(true);
					}
					// A load still running from an earlier show is stopped, and its partial model
					// destroyed, before a fresh one starts.
					if(busyFlag)
					{
						if(loadCoroutine != null)
						{
							StopCoroutine(loadCoroutine);
						}
						DestroyCustomCharacter();
					}
					busyFlag    = true;
					loadedFlag = false;
					if(characterType == 3)
					{
						CreateCustomCharacter();
					}
					else
					{
					    if(uniqId.Equals(LocalData.data.StagnationUniqID))
					    {
							CreateCustomCharacter();
						}
					    else
					    {
							DownLoadCtrl.DetailCharacterLoader.SetCharacterLoaderQueue(CreateCustomCharacter);
						}
						DownLoadCtrl.DetailCharacterLoader.SetCharacterLoaderQueue(LoadedCustomCharacterWait);
					}
				}
			}
			else
			{
				if(Silhouette != null)
				{
					Silhouette.SetActive(false);
				}
				// While a load is running, the coroutine sees activeFlag false and destroys the
				// model itself.
				if(!busyFlag)
				{
					DestroyCustomCharacter();
				}
			}
        }
    }

    public override void PlayMotion(TownCharacterAnimation.AnimationName act)
    {
		if(loadedFlag == true)
		{
        	townCharacterAnimation.SetMotion(act);
		}
    }

    /// <summary>
    /// Returns true only while the character is shown and its model has not finished loading.
    /// </summary>
    public bool LoadedCustomCharacterWait()
    {
    	if(loadedFlag == true)
    	{
    		return false;
    	}
    	if(activeFlag == false)
    	{
    		return false;
    	}
    	return true;
    }

    private void DestroyCustomCharacter()
    {
	    if (customCharaLoader != null)
	    {
	        Destroy(customCharaLoader.gameObject);
	        customCharaLoader = null;
	    }
		loadedFlag = false;
		modelObject = null;
		busyFlag    = false;
		if(Silhouette != null)
		{
			Silhouette.SetActive(false);
		}
    }

	private bool CreateCustomCharacter()
	{
        loadCoroutine = StartCoroutine(LoadDetailCharacter());
        return false;
	}

    IEnumerator LoadDetailCharacter()
    {
		// activeFlag is checked before building, after loading and after one more frame; at each
		// point a hide destroys the partial model and ends the coroutine.
		if(activeFlag == false)
		{
	        DestroyCustomCharacter();
	        yield break;
		}
	    GameObject go = Instantiate(PrefCustomCharaLoader.gameObject) as GameObject;
	    NGUITools.SetChildLayer(transform, gameObject.layer);
	    TownUtility.ChangeParent(go.transform, transform);

	    customCharaLoader = go.GetComponent<Next.Character.CharacterLoader>();

	    Next.Character.AnimationInformation.Controller controller_info = new Next.Character.AnimationInformation.Controller()
	    {
	        Category   = Constant.Character.AnimationCategory.Customize,
	        BaseType   = (Constant.BaseModelType)sex,
	        WeaponType = customCharInfo.WeaponType,
	    };
	    Next.Character.AnimationLoader.LoadAnimatorController(controller_info)
	        .Then(controller =>
	        {
	            Next.Character.LoadingCharacter.LoadCharacterLoaderRequest(customCharaLoader, customCharInfo, controller);
	            return controller;
	        });

	    while (!customCharaLoader.IsDone && activeFlag)
	    {
	        yield return null;
	    }

		if(activeFlag == false)
		{
	        DestroyCustomCharacter();
	        yield break;
		}

	    NGUITools.SetChildLayer(transform, gameObject.layer);
        modelObject = customCharaLoader.Generator.GeneratedCharacter;

        ActionAnimCtrl animCtrl = modelObject.GetComponent<ActionAnimCtrl>();
        townCharacterAnimation.Initialize(animCtrl.MyAnimator);
        // The model's own animation control is switched off once its animator has been handed to
        // townCharacterAnimation.
        animCtrl.enabled = false;

        yield return null;
		if(activeFlag == false)
		{
	        DestroyCustomCharacter();
	        yield break;
		}
		if(Silhouette != null)
		{
			Silhouette.SetActive(false);
		}

		loadedFlag  = true;
		busyFlag = false;
    }

	public override bool Idle()
    {
    	return (busyFlag == false) ? true : false;
    }
}
}
