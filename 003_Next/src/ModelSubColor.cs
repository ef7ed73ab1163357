/*
 * Holds a sub colour value for a model; its Update does nothing.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Next
{
	public class ModelSubColor : MonoBehaviour
	{
		private Color subColor;

		public Color SubColor
		{
			get
			{
				return subColor;
			}
			set
			{
				subColor = value;
			}
		}

		protected void Update()
		{
		}

	}

}
