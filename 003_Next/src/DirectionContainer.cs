/*
 * Scene-wide registry that maps each direction type to a serialized direction component. The enum
 * value is cast straight to a list index, so the list order must follow the enum.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class DirectionContainer : MonoBehaviour
	{
		[SerializeField]
		private List<DirectionBase> RefDirectionList;

		public static DirectionContainer Instance
		{
			get;
			private set;
		}

		protected void Awake()
		{
			Instance = this;
		}

		public DirectionBase GetDirection( Constant.DirectionType type )
		{
			return RefDirectionList[(int)type];
		}
	}
}
