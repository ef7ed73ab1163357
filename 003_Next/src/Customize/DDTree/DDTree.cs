using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model.Master;
using ModelsUtil;
using Network;
using UnityEngine;

namespace Next.Customize.DDTree
{
	/// <summary>
	/// The drain tree of one data drain (DataDrainId; the selected one by default). Start reads
	/// the tree, key and condition masters and builds the tree: a node a drain tree, joined to its
	/// parent, linked to the nodes in front of it (the ones it opens from), to the nodes holding its
	/// keys (keys) and, on those, to the nodes they unlock (locks). A node is obtained when the
	/// user's drain tree lists it, or for a trunk when the drain points reach it. Node objects come
	/// from nodePrefab (lines from linePrefab) or are made by code.
	/// </summary>
	public class DDTree : MonoBehaviour
	{
		// Layout, in the GUI's units.
		public float TrunkRadius = 48f;
		public float BranchRadius = 32f;
		public float TrunkToBranchRadius = 48f;
		public float RootToTrunkLineLength = 60f;
		public float TrunkLineLength = 160f;
		public float TrunkToBranchLineLength = 120f;
		public float BranchLineLength = 90f;

		/// <summary>Set while a node's popup is open, so a second tap opens nothing.</summary>
		public bool PopUpLock;

		public long DataDrainId;

		public DDTreeOpenDrainTree DDTreeOpenDrainTree;
		public readonly DDTreeAbilityNames DDTreeAbilityNames = new DDTreeAbilityNames();

		[SerializeField] private GameObject nodePrefab;
		[SerializeField] private GameObject linePrefab;

		List<ParsedDrainTree> drainTrees = new List<ParsedDrainTree>();
		List<ParsedDrainTreeKey> drainTreeKeys = new List<ParsedDrainTreeKey>();
		List<ParsedDrainTreeCondition> drainTreeConditions = new List<ParsedDrainTreeCondition>();
		readonly List<DDTreeNode.Data> nodes = new List<DDTreeNode.Data>();
		readonly List<DDTreeLineDisplay> lines = new List<DDTreeLineDisplay>();

		public IEnumerable<DDTreeNode.Data> Nodes { get { return nodes; } }

		/// <summary>The user's drain tree of this data drain (null before it has one).</summary>
		public Model.User.DrainTree UserDrainTree { get; private set; }

		void Awake()
		{
			if (DDTreeOpenDrainTree == null) DDTreeOpenDrainTree = PrefabFactory.create("DDTreeOpenDrainTree", "DDTreeOpenDrainTree", gameObject).GetComponent<DDTreeOpenDrainTree>();
			DDTreeOpenDrainTree.SetDDTree(this);
		}

		IEnumerator Start()
		{
			if (DataDrainId == 0) DataDrainId = UniqueComponent<gv>.Instance.SelectDataDrainType + 1;
			int waiting = 3;
			RequestHelper.GetParsedDrainTreeListVer2(new RequestHelper.Listeners.DrainTree(a => { drainTrees = a.Where(t => t.DataDrainId == DataDrainId).ToList(); waiting--; }), null);
			RequestHelper.GetParsedDrainTreeKeyListVer2(new RequestHelper.Listeners.DrainTreeKey(a => { drainTreeKeys = a; waiting--; }), null);
			RequestHelper.GetParsedDrainTreeConditionListVer2(new RequestHelper.Listeners.DrainTreeCondition(a => { drainTreeConditions = a; waiting--; }), null);
			while (waiting > 0) yield return null;
			RecreateDDTree();
		}

		public ParsedDrainTreeKey GetDrainTreeKey(long drainTreeKeyId)
		{
			return drainTreeKeys.Find(k => k.Id == drainTreeKeyId);
		}

		/// <summary>The drain trees a key lists (the nodes that hold it).</summary>
		public IEnumerable<long> GetKeyDrainTreeIdList(long drainTreeKeyId)
		{
			var key = GetDrainTreeKey(drainTreeKeyId);
			return key == null ? Enumerable.Empty<long>() : ModelsHelper.StringToInt64List(key.DrainTreeList).ToList();
		}

		/// <summary>The keys that list a drain tree.</summary>
		public IEnumerable<ParsedDrainTreeKey> GetDrainTreeKeyAtDrainTreeId(long drainTreeId)
		{
			return drainTreeKeys.Where(k => ModelsHelper.StringToInt64List(k.DrainTreeList).Contains(drainTreeId)).ToList();
		}

		/// <summary>Reads which nodes are obtained from the user's drain tree of this data drain.</summary>
		public void FindSelectionUserDrainTree()
		{
			var list = UniqueComponent<gv>.Instance.UserData.DrainTreeList;
			UserDrainTree = list == null ? null : list.Find(t => t.DataDrainId == DataDrainId);
			var opened = new HashSet<long>(UserDrainTree == null ? Enumerable.Empty<long>() : ModelsHelper.StringToInt64List(UserDrainTree.DrainTreeInfo));
			long drainPoint = UserDrainTree == null ? 0 : UserDrainTree.DrainPoint;
			foreach (var data in nodes)
			{
				bool obtained = opened.Contains(data.DrainTreeId)
					|| (data.NodeType == DDTreeNode.Constants.NodeType.Trunk && UserDrainTree != null && data.OpenDrainPoint <= drainPoint);
				data.SetAlreadyObtained(obtained);
			}
		}

		public void Refresh()
		{
			foreach (var data in nodes)
			{
				if (data.DDTreeNode != null) data.DDTreeNode.Refresh();
			}
			foreach (var line in lines) line.Refresh();
		}

		/// <summary>Builds the tree again from the masters and the user's drain tree.</summary>
		public void RecreateDDTree()
		{
			PopUpLock = false;
			foreach (var data in nodes)
			{
				if (data.DDTreeNode != null) Destroy(data.DDTreeNode.gameObject);
			}
			foreach (var line in lines) Destroy(line.gameObject);
			nodes.Clear();
			lines.Clear();

			var byId = new Dictionary<long, DDTreeNode.Data>();
			foreach (var master in drainTrees.OrderBy(t => t.SequenceNo))
			{
				var data = new DDTreeNode.Data();
				data.SetDDTree(this);
				data.SetDrainTreeData(master);
				byId[master.Id] = data;
				nodes.Add(data);
			}
			var loader = new ConditionDataLoader();
			foreach (var data in nodes)
			{
				DDTreeNode.Data parent;
				if (byId.TryGetValue(data.DrainTree.ParentDrainTreeId, out parent) && parent != data)
				{
					data.SetParent(parent);
					if (data.NodeType == DDTreeNode.Constants.NodeType.Trunk) data.AddLink(parent);
				}
				foreach (long id in data.PrevDrainTreeList)
				{
					DDTreeNode.Data front;
					if (byId.TryGetValue(id, out front)) data.AddLink(front);
				}
				foreach (long id in data.KeyDrainTreeIdList)
				{
					DDTreeNode.Data key;
					if (!byId.TryGetValue(id, out key)) continue;
					data.AddKey(key);
					key.AddLock(data);
				}
				foreach (var condition in drainTreeConditions.Where(c => c.DrainTreeId == data.DrainTreeId))
				{
					data.AddDrainTreeCondition(condition);
				}
				data.SetConditionData(loader);
			}
			FindSelectionUserDrainTree();

			// Parents are placed before their children.
			var placing = new Queue<DDTreeNode.Data>(nodes.Where(d => d.Parent == null));
			while (placing.Count > 0)
			{
				var data = placing.Dequeue();
				foreach (var child in data.Children) placing.Enqueue(child);
				data.CalculateLoaclPosition();
				data.Position = (data.Parent == null ? Vector2.zero : data.Parent.Position) + data.LocalPosition;
				GameObject go = NGUITools.AddChild(gameObject, nodePrefab);
				if (nodePrefab == null)
				{
					go.AddComponent<DDTreeNodeDisplay>();
					go.AddComponent<DDTreeNode>();
				}
				go.name = data.DrainTreeId.ToString();
				DDTreeNode node = go.GetComponent<DDTreeNode>();
				node.SetData(data);
				node.StartShow();
				node.MakeVisibleRange();
				if (data.Parent != null && linePrefab != null)
				{
					DDTreeLineDisplay line = NGUITools.AddChild(gameObject, linePrefab).GetComponent<DDTreeLineDisplay>();
					line.SetNodes(data.Parent, data);
					line.StartShow();
					line.MakeVisibleRange();
					lines.Add(line);
				}
			}
		}

		/// <summary>Reads the masters a node's conditions name (items).</summary>
		public class ConditionDataLoader
		{
			public void GetItem(long itemId, Action<ParsedItem> onGot)
			{
				RequestHelper.GetParsedItemListVer2(new RequestHelper.Listeners.Item(a => onGot(a.Find(i => i.Id == itemId))), new[] { itemId });
			}
		}
	}

	/// <summary>The name of what a node gives: its parameter and value, or its level.</summary>
	public class DDTreeAbilityNames
	{
		public string MakeName(DDTreeNode.Data data)
		{
			if (data.ParameterType != null)
			{
				return Localization.Get("Label_DDTree_Parameter_" + data.ParameterType.Value) + " +" + data.ParameterValue;
			}
			if (data.DataDrain != null) return data.DataDrain.Name;
			return Localization.Get("Label_Org_LevelEN") + data.Level;
		}
	}
}
