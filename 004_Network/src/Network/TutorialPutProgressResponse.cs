/*
 * Records tutorial progress from a successful reply. It copies LastUpdateDate from the request
 * field, updates progress and status on the user data, and fires follow-up events when the status
 * equals 2.
 */
namespace Network
{
	using System.Collections.Generic;
	using GPGS;
	using ModelsUtil;
	using UnityEngine;
	
	public class TutorialPutProgressResponse: ResponseBase
	{
		public TutorialPutProgressResponse()
		{
		}

		public List<object> LastUpdateDate
		{
			get;
			private set;
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			LastUpdateDate = field.LastUpdateDate;
			// Status is read before the update so that the end-of-tutorial event fires only on the
			// change to 2. The achievement call below runs on every success while status is 2.
			bool wasTutorialFinished = UniqueComponent<global::gv>.Instance.UserData.TutorialStatus == 2L;
			// Each fallback is the field's current value, not 0.
			UniqueComponent<global::gv>.Instance.UserData.SetTutorialProgress(ModelsHelper.OptionallyGetValue<long>(response, "tutorial_progress", UniqueComponent<global::gv>.Instance.UserData.TutorialProgress)).SetTutorialStatus(ModelsHelper.OptionallyGetValue<long>(response, "tutorial_status", UniqueComponent<global::gv>.Instance.UserData.TutorialStatus));
			if (wasTutorialFinished == false && UniqueComponent<global::gv>.Instance.UserData.TutorialStatus == 2L)
			{
				PartytrackEvents.SendEventAtTutorialEnd();
			}
			if (UniqueComponent<global::gv>.Instance.UserData.TutorialStatus == 2L)
			{
				gpgsPlugin.Achievement.unlockClearTutorial();
			}
			complete();
		}
	}
}
