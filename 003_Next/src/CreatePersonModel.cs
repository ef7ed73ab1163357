/*
 * Empty MonoBehaviour marked obsolete, with no fields or behaviour.
 */
using UnityEngine;
using System;

namespace Next
{
	[Obsolete("廃止予定クラスです。使用してる場所は変更をご検討ください.")]
	public class CreatePersonModel : MonoBehaviour 
	{

	}
}
