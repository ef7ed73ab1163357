using System;
using System.Collections.Generic;
using UnityEngine;

namespace Next.Customize.DDTree
{
	/// <summary>
	/// The look of a drain tree node: placed at the node's position, its sprite shows whether it is
	/// obtained, can be opened now, or not yet. Made by code, it builds its sprite.
	/// </summary>
	public class DDTreeNodeDisplay : MonoBehaviour
	{
		[SerializeField] private UISprite sprNode;

		public Rect? VisibleRange { get; private set; }

		DDTreeNode Node { get { return GetComponentInParent<DDTreeNode>(); } }
		DDTreeNode.Data NodeData { get { return Node.NodeData; } }

		void Awake()
		{
			if (sprNode == null) sprNode = NGUITools.AddChild(gameObject, null).AddComponent<UISprite>();
		}

		public void StartShow()
		{
			Node.transform.localPosition = NodeData.Position;
			Refresh();
			gameObject.SetActive(true);
		}

		public void MakeVisibleRange()
		{
			float r = NodeData.Radius;
			Vector2 p = NodeData.Position;
			VisibleRange = new Rect(p.x - r, p.y - r, r * 2f, r * 2f);
		}

		public void Refresh()
		{
			var data = NodeData;
			string kind = data.NodeType == DDTreeNode.Constants.NodeType.Trunk ? "Trunk" : "Branch";
			string state = data.AlreadyObtained ? "Obtained" : data.ExamineEnabledNode() ? "Enabled" : "Disabled";
			sprNode.spriteName = "DDTree_" + kind + "_" + state;
		}

		/// <summary>The effect of a node just opened; onEnd runs when it has played.</summary>
		public void StartOpenedEffect(Action onEnd)
		{
			Sound.PlaySE("SE_UI_Menu_Fix");
			if (onEnd != null) onEnd();
		}

		/// <summary>Tells which keys the opening released; onClose runs when the box is closed.</summary>
		public void OpenOpenedKeyMessageBox(Action onClose, HashSet<string> keyNames)
		{
			UIMessageBox.Instance.Ok(string.Empty, string.Format(Localization.Get("Label_DDTree_OpenedKey"), string.Join(", ", keyNames)), "Label_MessageBox_Ok",
				selected => { if (onClose != null) onClose(); });
		}
	}
}
