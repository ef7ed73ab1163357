/*
 * Attaches a loaded model to the CharacterCtrl above gameObject: it resets the model's local
 * position and rotation and puts it on the 3DMain layer. It then gives the control the animator
 * controller, shadow, aura anchor, event receiver link and time-scale settings.
 */
using UnityEngine;

namespace Next
{
	namespace LGTM
	{
		public static class ModelInitializer
		{
			public static void Initialize(GameObject gameObject)
			{
				var ctrl = gameObject.GetComponentInParent<CharacterCtrl>();
				var animCtrl = ctrl.AnimCtrl;
				var model = animCtrl.gameObject;
				var modelTrans = model.transform;
				modelTrans.localPosition = Vector3.zero;
				modelTrans.localRotation = Quaternion.identity;
				NGUITools.SetChildLayer(modelTrans, LayerMask.NameToLayer("3DMain"));
				ctrl.Model = model;
				animCtrl.Controller = gameObject.GetComponent<Animator>().runtimeAnimatorController;
				ctrl.Shadow = BattleUtility.Instance.SetCharacterShadow(model, ctrl.Status.Size);

				// The aura is optional, and without one no anchor is set.
				if (ctrl.SkillAura != null) {
					ctrl.SkillAura.AttachTrans = modelTrans;
				}
				var receiver = gameObject.GetComponent<AnimationEventReceiver>();
				receiver.Ctrl = ctrl;
				animCtrl.TimeScaleGroup = ctrl.TimeScaleGroup;
				animCtrl.LocalTimeScale = ctrl.LocalTimeScale;
			}
		}
	}
}
