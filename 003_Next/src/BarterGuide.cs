/*
 * Guide character for the barter facility: it plays the matching voice timing when the barter list
 * is shown, when a trade is decided, and on entry through EnterTiming.
 */
using UnityEngine;

namespace Next
{
    public class BarterGuide : FacilityGuide
    {
        protected override void initialize()
        {

        }

        public void SelectBarter()
        {
            PlayVoice(Constant.Guide.Voice.Timing.BarterList);
        }

        public void Barter()
        {
            PlayVoice(Constant.Guide.Voice.Timing.BarterDecision);
        }

        public override Constant.Guide.Voice.Timing EnterTiming
        {
            get { return Constant.Guide.Voice.Timing.BarterEnter; }
        }

        public override Constant.Guide.DisplayScene DisplayScene
        {
            get { return Constant.Guide.DisplayScene.Bartar; }
        }
    }
}
