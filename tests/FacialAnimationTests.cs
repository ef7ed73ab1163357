// Facial animation - FacialAnimator blending the face parts' Animator parameters over
// frames (keys, delayed tracks, the defaults' constraints) and FacialAutoAnimator's blink.
using System.Collections.Generic;
using Next.Character;
using UnityEngine;
using Xunit;
using Parts = Constant.FacialAnimation.Parts;
using ConstraintType = Constant.FacialAnimation.ConstraintType;

public class FacialAnimationTests
{
    static FacialAnimator Face(FacialDefaultParameter defaults = null)
    {
        // The host is started before any `GameObject` is created.
        Host.Start();
        var face = new GameObject("Face").AddComponent<FacialAnimator>();
        face.Initialize(new RuntimeAnimatorController(), defaults);
        return face;
    }

    static float Blend(FacialAnimator face, Parts parts)
    {
        // Each part has its own blend parameter on the animator, found by its hash.
        return face.animator.GetFloat(parts.GetAnimatorBlendParamHash());
    }

    [Fact]
    public void KeysBlendTheirPartOverTheDurationAndTracksStartAfterTheirDelay()
    {
        var face = Face();
        // The key plays mouth state 3 and blends to 0.8 over 0.1 s. A frame here lasts a third of
        // that, so the blend steps 0.8 × 1/3 ≈ 0.27, then 0.53, then 0.8.
        face.Play(Parts.Mouth, 3, 0.8f, 0.1f);
        var blends = new List<float> { Blend(face, Parts.Mouth) };
        for (int frame = 0; frame < 3; frame++)
        {
            PlayerLoop.Frame();
            blends.Add(Blend(face, Parts.Mouth));
        }
        // The values are rounded to two places because the frame steps are not exact fractions.
        Assert.Equal(new[] { 0f, 0.27f, 0.53f, 0.8f }, blends.ConvertAll(blend => (float)System.Math.Round(blend, 2)));
        Assert.True(face.animator.GetCurrentAnimatorStateInfo(face.GetLayerIndex(Parts.Mouth)).IsName("mouth_03"));

        // A delay of 0.1 s is about three frames. After two frames the eyebrow is still at 0; by
        // the fourth frame its key has applied.
        var track = new FacialAnimationTrack { Delay = 0.1f };
        track.Keys.Add(new FacialAnimationKey { Parts = Parts.EyeBrow, State = 2, Blend = 0.5f });
        face.Play(new[] { track });
        PlayerLoop.RunFrames(2);
        Assert.Equal(0f, Blend(face, Parts.EyeBrow));
        PlayerLoop.RunFrames(2);
        Assert.Equal(0.5f, Blend(face, Parts.EyeBrow));
    }

    [Fact]
    public void TheAutoBlinkClosesAndOpensTheEyesAgainAndAgain()
    {
        var face = Face();
        FacialAutoAnimator.Play(face.gameObject, FacialAutoAnimator.AnimationType.Blink, 0.1f, 0.2f);
        for (int blink = 0; blink < 2; blink++)
        {
            // A blink comes 0.3 to 0.4 s after the last one: within 15 frames.
            Assert.True(PlayerLoop.RunUntil(() => Blend(face, Parts.EyeLeft) == 1f && Blend(face, Parts.EyeRight) == 1f, 15));
            // The eyes open again within 8 frames, and the loop checks that a second blink
            // follows.
            Assert.True(PlayerLoop.RunUntil(() => Blend(face, Parts.EyeLeft) == 0f && Blend(face, Parts.EyeRight) == 0f, 8));
        }
    }

    [Fact]
    public void AConstrainedPartKeepsItsDefaultAndALimitedOneStopsAtItsLimit()
    {
        var defaults = ScriptableObject.CreateInstance<FacialDefaultParameter>();
        // `Reset` fills every part's defaults first; only three parts are then overridden.
        defaults.Reset();
        defaults.Mouth = new FacialDefaultParameter.Defaults { State = 2, Blend = 0.47f, Constraint = ConstraintType.Constraint };
        defaults.EyeBrow = new FacialDefaultParameter.Defaults { State = 1, Blend = 0.5f, Constraint = ConstraintType.Limited };
        defaults.EyeHorizontal = new FacialDefaultParameter.Defaults { Blend = 0.3f, Constraint = ConstraintType.Limited };
        var face = Face(defaults);

        // Reset put each part at its default (blends cut to a tenth).
        Assert.Equal(0.4f, Blend(face, Parts.Mouth), 5);

        face.Play(Parts.Mouth, 5, 1f, 0.1f);
        // The mouth is constrained, so both its blend and its state stay at their defaults
        // whatever is played.
        Assert.Equal(0.4f, Blend(face, Parts.Mouth), 5);
        Assert.True(face.animator.GetCurrentAnimatorStateInfo(-1).IsName("mouth_02"));

        face.Play(Parts.EyeHorizontal, 1, -0.8f);
        // The limit holds on both sides of zero: -0.8 stops at -0.3.
        Assert.Equal(-0.3f, Blend(face, Parts.EyeHorizontal), 5);
        // Starting at the limit (the eyebrow's default) any blend goes through; else it stops there.
        face.Play(Parts.EyeBrow, 3, 0.2f);
        Assert.Equal(0.2f, Blend(face, Parts.EyeBrow), 5);
        // The blend starts at 0.2, not at the 0.5 limit, so the 0.9 request stops at 0.5.
        face.Play(Parts.EyeBrow, 3, 0.9f);
        Assert.Equal(0.5f, Blend(face, Parts.EyeBrow), 5);
        // Now the blend starts at the limit, so the same 0.9 request goes through.
        face.Play(Parts.EyeBrow, 3, 0.9f);
        Assert.Equal(0.9f, Blend(face, Parts.EyeBrow), 5);
    }
}
