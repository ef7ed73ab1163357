/*
 * Looks up the support member parameter rate constant and passes it to onFinished within the
 * coroutine's first step, so callers can yield on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 助っ人メンバーのボーナスを取得するための関数
	/// </summary>
	public class GetSupportMemberBonusEvent {

		public static IEnumerator LoadSupportConstantProperty(GameObject gameObject, Action<double> onFinished)
		{
			var supportMemberParameterRate = Tables.ConstantProperty.Instance.GetDouble("SUPPORT_MEMBER_PARAMETER_RATE");	// 助っ人メンバーの能力値係数

			onFinished(supportMemberParameterRate);

			yield break;
		}
	}
}
