/*
 * Wraps an Animator whose integer parameter Motion selects the special present motion. Initialize
 * must run first: it stores the animator and hashes the parameter name. The other methods read or
 * write that parameter and inspect the state of layer 0.
 */
using UnityEngine;

namespace Next
{
public class SpecialPresentAnimation
{

	/// <summary>
	/// Members are written to Motion as integers, so their order matters. Present is 4 and
	/// SpecialMessage is 11, and inserting a member shifts every number after it.
	/// </summary>
	public enum AnimationName : int
	{
		NormalNeutral,           //!< デフォルト

		Hearty00,     //!< 安らか0
		Hearty01,     //!< 安らか1
		Hearty02,     //!< 安らか2

		Present,     //!< プレゼント

		Recieve,      //!< プレゼント受け取り

		PhysicalContactNeutral,   //!< スキンシップ(待機)

		PhysicalContactHappy,     //!< スキンシップ(前奏)

		PhysicalContactNormal,    //!< スキンシップ(共通)

		PhysicalContactSuccess,        //!< スキンシップ(終了)(失敗 成功)

		PhysicalContactSuccessNeutral,        //!< スキンシップ(終了)(失敗 成功)

		SpecialMessage,        //!< スペシャルメッセージ再生
	}

	private Animator myAnimator;
	private int motionParameterId;

	public void Initialize(Animator animator)
	{
		myAnimator = animator;
		motionParameterId = Animator.StringToHash("Motion");
	}

	public void SetMotion(AnimationName animationName)
	{
		int AnimationNumber = (int)animationName;
		myAnimator.SetInteger(motionParameterId, AnimationNumber);
	}

	public AnimationName GetMotion()
	{
		int AnimationNumber  = myAnimator.GetInteger(motionParameterId);
		return (AnimationName)AnimationNumber;
	}

	public void SetDefaultMotion()
	{
		SetMotion(AnimationName.NormalNeutral);
	}

	public bool IsPlaying()
	{
		// These three states count as playing whatever their time. Any other state on layer 0
		// counts as playing until normalizedTime reaches 1.
		if (myAnimator.GetCurrentAnimatorStateInfo(0).IsName("neutral_00") ||
		    myAnimator.GetCurrentAnimatorStateInfo(0).IsName("skinship-ntl_00") ||
		    myAnimator.GetCurrentAnimatorStateInfo(0).IsName("skinship-max-ntl_00"))
		{
			return true;
		}

		return myAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1;
	}

	public bool IsPlaying(AnimationName animationName)
	{
		// Checks only that Motion holds the requested value, then tests the time of whichever
		// state is current.
		if (myAnimator.GetInteger(motionParameterId) == (int)animationName)
		{
			return myAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1;
		}
		return false;
	}
}
}
