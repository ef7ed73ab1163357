/*
 * Draws four corner arrows around the enemy selected in BattleViewData. Update notices a change of
 * selection and calls SetTarget. SetTarget restarts the root object, spaces the arrows by the
 * enemy's size and looks up the attach point through CharacterTargeting. LateUpdate then decides
 * whether the arrows are visible, places the marker through CharacterTargeting.UpdatePosition when
 * they are, and enables or disables each arrow sprite to match.
 */
using System;
using UnityEngine;

namespace Next
{
	public class UiEnemyTarget : MonoBehaviour
	{
		// エディタ代入変数
		[SerializeField]
		private GameObject RefRootObj;
		[SerializeField]
		private UISprite[] RefTargetSprite;

		// エディタ値
        [SerializeField]
		private Vector3 TargetOffsetEnemy = new Vector3(0, 52, 0);
        [SerializeField]
        private Vector3 TargetOffsetHuman = new Vector3(0, 0, 0);
        [SerializeField]
        private float[] ArrowScale = new float[Enum.GetNames(typeof(Constant.Size)).Length];

		// アタッチする場所
		[SerializeField]
		private Transform AttachTrans = null;

		// 対象キャラクターのステータス情報
		private CharacterStatus targetEnemyStatus = null;

        
        void Awake()
        {
            // The root starts hidden until a target is chosen.
            this.RefRootObj.SetActive(false);
        }

        // 毎フレーム呼ばれます
        void Update()
        {
            // The references are compared, so SetTarget runs only when the selection changes,
            // including when it changes to null.
            if (BattleViewData.Instance.SelectedEnemyStatus != this.targetEnemyStatus)
            {
                SetTarget(BattleViewData.Instance.SelectedEnemyStatus);
            }
        }

		// 毎フレーム最後に呼ばれます
		void LateUpdate()
		{

            // The arrows show only if every check passes. Any of these hides them: no target, no
            // selected transform or no attach point, a rengeki finish character exists, the phase
            // is DataDrain or Result, or the attach point is behind the camera.
            bool IsTarget = true;

            if (this.targetEnemyStatus == null || BattleViewData.Instance.SelectedEnemyTransform == null || this.AttachTrans == null)
            {
                IsTarget = false;
            }
 
            if (SkillState.IsExistsRengekiFinishCharacter)
            {
                IsTarget = false;
            }
            if(PhaseManager.Instance.NowPhaseType == Constant.PhaseType.DataDrain) { IsTarget = false;}
            if(PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Result) { IsTarget = false;}
            if (this.AttachTrans != null)
            {
                Transform CamTransform = BattleUtility.Instance.Battle3DMainCamera.transform;
                Vector3 DifCamToTargetVec = (this.AttachTrans.position - CamTransform.position);
                Vector3 CamFrontVec = CamTransform.forward;
                float Difangle = Vector3.Angle(DifCamToTargetVec, CamFrontVec);
                // An angle over 90 degrees between the camera's forward vector and the direction
                // to the target means the target is behind the camera. A point straight behind
                // gives 180.
                if (Difangle > 90.0f)
                {
                    IsTarget = false;
                }
            }

            if(IsTarget && this.AttachTrans != null)
            {
                // The position is updated only while the arrows are visible. When hidden, they
                // keep their last placement.
                CharacterTargeting.UpdatePosition(this.transform, this.RefRootObj.transform, this.AttachTrans.position, this.AttachTrans.name, TargetOffsetEnemy, TargetOffsetHuman);
            }

            // The sprites are switched individually rather than the root object, and only when
            // their state differs.
            foreach (UISprite ArrowSprite in RefTargetSprite)
            {
                if (ArrowSprite.enabled != IsTarget)
                {
                    ArrowSprite.enabled = IsTarget;
                }
            }
		}

        public void SetAttachTrans()
        {
            // An attach point that is already set is kept. SetTarget clears it first, so each new
            // selection looks it up again.
            if (this.AttachTrans != null)
            {
                return;
            }
            AttachTrans = CharacterTargeting.GetAttachTrans(BattleViewData.Instance.SelectedEnemyTransform);
        }

        public void SetTarget(CharacterStatus status)
        {
            if (status == null)
            {
                // A null status only hides the root. The status and the attach point are still
                // cleared below.
                RefRootObj.SetActive(false);
            }
            else if (targetEnemyStatus != status)
            {
                RefRootObj.SetActive(false);
                // Turning the root off and then on runs OnDisable and OnEnable again on its
                // components, and this happens only for a different, non-null enemy.
                RefRootObj.SetActive(true);
                SetTargetSize(status.Size);
            }

            targetEnemyStatus = status;
            AttachTrans = null;

            SetAttachTrans();
        }

        private void SetTargetSize(Constant.Size size)
        {
            // Sizes not listed in the switch keep the fallback distance of 64.
            float attachPos = 64;
            switch (size)
            {
                case Constant.Size.SS: attachPos = ArrowScale[0];  break;
                case Constant.Size.S: attachPos = ArrowScale[1]; break;
                case Constant.Size.M: attachPos = ArrowScale[2]; break;
                case Constant.Size.L: attachPos = ArrowScale[3]; break;
                case Constant.Size.LL: attachPos = ArrowScale[4]; break;
            }

            // The arrows go top-right, bottom-right, bottom-left and top-left, in that order. For
            // example, an attachPos of 40 gives (40,40), (40,-40), (-40,-40) and (-40,40).
            RefTargetSprite[0].transform.localPosition = new Vector3(attachPos, attachPos, 0f);
            RefTargetSprite[1].transform.localPosition = new Vector3(attachPos, -attachPos, 0f);
            RefTargetSprite[2].transform.localPosition = new Vector3(-attachPos, -attachPos, 0f);
            RefTargetSprite[3].transform.localPosition = new Vector3(-attachPos, attachPos, 0f);
        }
	}
}
