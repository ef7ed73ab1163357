/*
 * Registers a click handler on this object's UIButton that calls the named method on NotifyTarget
 * and passes in this GameObject.
 */
using UnityEngine;

namespace Next
{
	/// <summary>
	/// On button tab transmission script
	/// ボタンを押した時、押されたボタンのオブジェクトを通知するスクリプト
	/// 指定した名前のメソッドの引数にボタンのオブジェクトが渡される
	/// </summary>
	public class OnButtonTap : MonoBehaviour
	{
		public MonoBehaviour NotifyTarget;
		public string funcName = "onButtonTap"; 

		UIButton button;


		void Start ()
		{
			if(NotifyTarget != null)
			{
				button = GetComponent<UIButton>();
				
				EventDelegate func = new EventDelegate(NotifyTarget, funcName);
				// The target method must declare at least one parameter, because its first
				// parameter receives the GameObject.
				EventDelegate.Parameter param = func.parameters[0];
				param.obj = gameObject;
				
				button.onClick.Add(func);
			}
		}
	}
}
