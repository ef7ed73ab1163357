/*
 * Lets a Unity component call a method such as Awake that a base class declares, finding it by
 * reflection. The search starts at the base of the compile-time type T and climbs until
 * MonoBehaviour. It invokes the first public or non-public instance method with that name and then
 * stops; if none is found, nothing is called.
 */
using System.Reflection;
using UnityEngine;

namespace RealtimeCommunication.MonoBehaviourExtensions.OptionalCallBaseClassMethod
{
	public static class Extension
	{
		public static void OptionalCallBaseClassMethod <T> (this T Self, string MethodName, params object[] Arguments) where T : MonoBehaviour
		{
			// 自身のクラスから2回以上継承されていない限りBaseTypeの最初で取得可能
			System.Type type = typeof (T).BaseType;

			// 型を昇っていく
			for ( ; type != typeof(MonoBehaviour); type = type.BaseType )
			{
				MethodInfo method = type.GetMethod(MethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if ( method == null )
				{
					continue;
				}

				method.Invoke(Self, Arguments);
				break;
			}
		}
	}
}
