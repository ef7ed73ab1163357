/*
 * Plays each newly acquired gasha result in turn on the equipment or unit stage, then leaves for
 * the gasha scene. A coroutine shows the stage for the current result, starts the matching flow
 * and yields each frame until the flow's finish callback fires. The loop ends when
 * NewAcquiredGashaIndex reaches the count or a flow reports AllSkip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next {
	public class GashaPlayManager : MyMonoBehaviour {

		[SerializeField]
		List<GameObject> unitGashaParents;
		[SerializeField]
		List<GameObject> equipGashaParents;

		[SerializeField]
		GashaPlayFlow unitGashaPlayFlow;
		[SerializeField]
		GashaPlayFlow equipGashaPlayFlow;

		[SerializeField]
		EnvironmentLightSetter environmentLightSetter;

		void Start() {
			StartCoroutine(running());
		}

		IEnumerator running() {
			yield return null;

			{
				var data = UniqueComponent<gv>.Instance.NewAcquiredData[UniqueComponent<gv>.Instance.NewAcquiredGashaIndex];
				equipGashaParents.ForEach(x => x.SetActive(data.HasEquipment()));
				unitGashaParents.ForEach(x => x.SetActive(data.HasCharacterForm()));

				if (!data.HasCharacterForm()) {
					environmentLightSetter.SetPreviousLight();
				}
			}

			List<GameObject> root = null;
			List<GameObject> oldRoot = null;
			GashaPlayFlow flow = null;
			while (UniqueComponent<gv>.Instance.NewAcquiredGashaIndex < UniqueComponent<gv>.Instance.NewAcquiredData.Count) {
				var allSkip = false;
				var waiting = true;
				var data = UniqueComponent<gv>.Instance.NewAcquiredData[UniqueComponent<gv>.Instance.NewAcquiredGashaIndex];
				// Equipment wins when a result has both; a result with neither keeps the previous
				// root and flow.
				if (data.HasEquipment()) {
					root = equipGashaParents;
					flow = equipGashaPlayFlow;
				} else if (data.HasCharacterForm()) {
					root = unitGashaParents;
					flow = unitGashaPlayFlow;
				} 
		
				if (root != null) {
					// On a stage change the old objects are hidden and the earlier light restored
					// before the new stage is shown.
					if (root != oldRoot) {
						if (oldRoot != null) {
							oldRoot.ForEach(x => x.SetActive(false));
							environmentLightSetter.SetPreviousLight();
						}
						root.ForEach(x => x.SetActive(true));
					}
					flow.Initialize();
					System.Action<GashaPlayFlow.FinishType> gashaPlayFlowFinishDone = (result) => {
						// Records whether the rest was skipped and releases the wait loop below.
						allSkip = result == GashaPlayFlow.FinishType.AllSkip;
						waiting = false;
					};
					flow.StartGashaFlow(gashaPlayFlowFinishDone);
				}
				while (waiting) {
					yield return null;
				}
				oldRoot = root;
				if (allSkip) {
					break;
				}
			}

			unitGashaPlayFlow.End();
			equipGashaPlayFlow.End();

			// A null previous scene compares as empty, so this goes back only when the previous
			// scene was "Gasha", otherwise it replaces the current scene with "Gasha".
			if ((Bellero.Yatagarasu.Navigator.PreviousScene ?? "") == "Gasha") {
				Bellero.Yatagarasu.Navigator.GoToPrevious();
			} else {
				Bellero.Yatagarasu.Navigator.Replace("Gasha");
			}
		}
	}
}
