/*
 * Plays a one-shot animation with a target transform moved under its dummy base. Attach records
 * the target's parent and layer, reparents and rotates the target, and starts the Default state.
 * Update destroys this object once that state's normalized time reaches 1. OnDestroy then returns
 * the target to its parent and layer, re-enables its EnemyCtrl, and re-enables the main 3D camera.
 */
namespace Next {
using UnityEngine;

public class DemoDmyCtrl : MonoBehaviour 
{
	[SerializeField]
	private Animator RefAnimator;
	[SerializeField]
	private GameObject RefDmyBaseObj;
	[SerializeField]
	private Transform RefDmyBaseTrans;
	
	private Transform TargettransParent;
	private Transform Targettrans;
	private LayerMask TargetLayer;
	
	protected void OnDestroy()
	{
		if( Targettrans != null )
		{
			BattleUtility.ChangeParent(Targettrans, TargettransParent);
			NGUITools.SetChildLayer(Targettrans,TargetLayer);
			var Enemy = Targettrans.GetComponentInChildren<EnemyCtrl>();
			if(Enemy)
			{
				Enemy.enabled = true;
			}
		}

		BattleUtility.Instance.Battle3DMainCamera.enabled = true;
	}
	
	protected void Update()
	{
		var AnimInfo = RefAnimator.GetCurrentAnimatorStateInfo(0);
		if( AnimInfo.normalizedTime >= 1f )
		{
			Destroy( gameObject );
		}
	}
	
	public void Attach(Transform _TargetTrans)
	{
		TargettransParent = _TargetTrans.parent;
		BattleUtility.ChangeParent(_TargetTrans,RefDmyBaseTrans);
		_TargetTrans.transform.eulerAngles = new Vector3(0f, -90f, 0f);
		Targettrans = _TargetTrans;
		TargetLayer = (LayerMask)_TargetTrans.gameObject.layer;
		NGUITools.SetChildLayer(Targettrans, gameObject.layer );
		RefAnimator.enabled = true;
		RefAnimator.Play("Default", 0, 0f);
	}
}
}
