/*
 * Backs one node of a tree UI: a MonoBehaviour that reacts to taps, plus a nested Data model built
 * from parsed DrainTree records that decides whether the node can be opened and where it sits. On
 * a tap the node works out a popup pattern from its Data. It shows the popup through the shared
 * DDTree, and on confirmation it sends an open request whose success callback marks the node
 * obtained and redraws the tree. DDTree.PopUpLock is shared by all nodes so that only one popup is
 * open at a time. Data needs SetDDTree before SetDrainTreeData, because the latter looks up keys
 * through DDTree, and it needs SetParent before the layout calculation.
 */
using Model.Master;
using ModelsUtil;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Next.Customize.DDTree
{
	public class DDTreeNode : MonoBehaviour
	{
		/// <summary>
		/// Can be left unassigned in the inspector; Awake then searches the children for it.
		/// </summary>
		[SerializeField]
		private DDTreeNodeDisplay RefDDTreeNodeDisplay;

		public Data NodeData { get; private set; }

		public DDTreeNodeDisplay DDTreeNodeDisplay { get { return RefDDTreeNodeDisplay; } }

		void Awake()
		{
			// If no child display exists either, every call that forwards to DDTreeNodeDisplay
			// throws NullReferenceException.
			if (RefDDTreeNodeDisplay == null) RefDDTreeNodeDisplay = GetComponentInChildren<DDTreeNodeDisplay>();
		}

		/// <summary>
		/// Links both ways, so Data.DDTreeNode points back to this component; taps assume this has
		/// been called.
		/// </summary>
		public void SetData(Data Data)
		{
			NodeData = Data;
			NodeData.SetDDTreeNode(this);
		}

		public void StartShow()
		{
			DDTreeNodeDisplay.StartShow();
		}

		public void MakeVisibleRange()
		{
			DDTreeNodeDisplay.MakeVisibleRange();
		}

		/// <summary>
		/// Trunk nodes are ignored here. PopUpLock blocks a second popup while one is pending, and
		/// this method sets it but never clears it.
		/// </summary>
		public void OnTapButton()
		{
			if (NodeData.NodeType == Constants.NodeType.Trunk)
				return;

			if (NodeData.DDTree.PopUpLock)
				return;
			NodeData.DDTree.PopUpLock = true;

			var Conditions = NodeData.MakeConditionDisplayInfo();
			// Already obtained gives Opened. Otherwise no obtained Link node gives NotThrough, and
			// a failed lock check gives Locked. Every condition met gives RequestOpened, else
			// NeedCondition; e.g. NecessaryCount 3 and CurrentCount 2 gives NeedCondition.
			var Pattern = DDTreeOpenDrainTree.Constants.Pattern.Opened;
			if (!NodeData.AlreadyObtained) {
				if (!NodeData.ExamineFrontOpened()) {
					Pattern = DDTreeOpenDrainTree.Constants.Pattern.NotThrough;
				}
				else {
					if (!NodeData.ExamineLockOpened()) {
						Pattern = DDTreeOpenDrainTree.Constants.Pattern.Locked;
					}
					else {
						bool isOpened = true;
						//条件を満たしているか
						foreach (var Condition in Conditions) {
							if (Condition.NecessaryCount > Condition.CurrentCount) {
								isOpened = false;
								break;
							}
						}
						Pattern = isOpened ? DDTreeOpenDrainTree.Constants.Pattern.RequestOpened : DDTreeOpenDrainTree.Constants.Pattern.NeedCondition;
					}
				}
			}
			// Snapshot of linked nodes whose key check fails now, compared after a successful open
			// to find which of them this open released.
			var Closed = new List<DDTreeNode.Data>();
			foreach (var Data in NodeData.Link) {
				if (!Data.ExamineKeyOpened()) {
					Closed.Add(Data);
				}
			}
			// The confirm callback checks ExaminePushedButton again, so only an unobtained branch
			// that is reachable and unlocked sends the request; conditions are not rechecked
			// there.
			NodeData.DDTree.DDTreeOpenDrainTree.Open(Pattern, Conditions, NodeData.DDTree.DDTreeAbilityNames.MakeName(NodeData)//
			, () => {
				if (NodeData.ExaminePushedButton()) {
					// API叩く おそらく
					var receiver = new SkillOpenDrainTreeReceiver();
					receiver.OnSuccess = () =>
					{
						// Unity's overloaded == is true once the component is destroyed, so a late
						// response is dropped.
						if (this == null) return;

						// Marked obtained before Refresh so the redraw and the key checks below
						// already see this node as open.
						NodeData.SetAlreadyObtained(true);

						NodeData.DDTree.FindSelectionUserDrainTree();
						NodeData.DDTree.Refresh();//ここでノードの状態を再描画してる

						// A set, so a key name shared by several released nodes is listed once.
						var opend = new HashSet<string>();
						foreach (var Data in Closed) {
							if (Data.ExamineKeyOpened()) {
								foreach (var Key in Data.LockTargetList) {
									opend.Add(Key.Name);
								}
							}
						}
						DDTreeNodeDisplay.StartOpenedEffect(() =>
						{
							if (this == null) return;
							
							// The key message box appears only when at least one closed node
							// became key-opened.
							if (opend.Count >= 1) {
								DDTreeNodeDisplay.OpenOpenedKeyMessageBox(() =>
								{}, opend);
							}
						});
					};

					receiver.OnError = () => {
						if (this == null) return;

						// On failure the whole tree is rebuilt rather than patched, discarding any
						// local state.
						NodeData.DDTree.RecreateDDTree();
					};

					// 実際の通信処理
					RequestHelper.SkillOpenDrainTree(receiver,
						NodeData.DrainTree.Id.ToString(), new RequestOption.EnableFilter());
				}
			}, null);
		}

		public void Refresh()
		{
			DDTreeNodeDisplay.Refresh();
		}

		/// <summary>
		/// Only an unobtained trunk reacts; it shows a fixed message and frees PopUpLock in the Ok
		/// callback.
		/// </summary>
		public void OnTapLockedTrunk()
		{
			if (NodeData.NodeType != Constants.NodeType.Trunk)
				return;
			if (NodeData.AlreadyObtained)
				return;

			if (NodeData.DDTree.PopUpLock)
				return;
			NodeData.DDTree.PopUpLock = true;

			UIMessageBox.Instance.Ok(string.Empty, "Label_DDTree_MessageForExpIsNotEnough", "Label_MessageBox_Ok",  (result) =>
																																						{
					NodeData.DDTree.PopUpLock = false;
				});
		}

		// /--------内部-------
		private class SkillOpenDrainTreeReceiver : SkillOpenDrainTreeListener.IEventListener {
			public Action OnSuccess;
			public Action OnError;

			public void OnSkillOpenDrainTree(SkillOpenDrainTreeResponse Response) {
				OnSuccess();
			}
			public void OnSkillOpenDrainTreeFailed(string ErrorCode) {
				OnError();
			}
		}

		/// <summary>
		/// Built from one parsed condition row. Only type 1 (Item) is accepted; any other type
		/// throws ArgumentOutOfRangeException in the constructor, which aborts building the node.
		/// </summary>
		public class ConditionInfo
		{
			public ParsedDrainTreeCondition DrainTreeCondition { get; private set; }

			public ConditionInfo(ParsedDrainTreeCondition DrainTreeCondition)
			{
				this.DrainTreeCondition = DrainTreeCondition;
				DrainTreeConditionId = DrainTreeCondition.Id;
				DrainTreeId = DrainTreeCondition.DrainTreeId;

				switch (DrainTreeCondition.Type) {
				case 1:
					Type = Constants.ConditionType.Item;
					ObjectId = this.DrainTreeCondition.ObjectId;
					break;
				default:
					throw new ArgumentOutOfRangeException("DrainTreeCondition.Type", DrainTreeCondition.Type, "Unknown drain_tree_condition.type!!!");
				}

				Count = DrainTreeCondition.Count;
			}

			public long DrainTreeConditionId { get; private set; }
			public long DrainTreeId { get; private set; }
			public Constants.ConditionType Type { get; private set; }
			public long? ObjectId { get; private set; }
			/// <summary>
			/// Null until the loader callback in SetObjectData runs.
			/// </summary>
			public ParsedItem Item { get; private set; }
			public ParsedEquipment Equipment { get; private set; }
			public ParsedCharacterForm Unit { get; private set; }
			/// <summary>
			/// Copied from the parsed condition in the constructor.
			/// </summary>
			public long Count;

			/// <summary>
			/// Item is assigned inside the loader callback, so it may still be null when this
			/// returns if the loader completes later.
			/// </summary>
			public void SetObjectData(DDTree.ConditionDataLoader Loader)
			{
				switch (Type) {
				case Constants.ConditionType.Item:
					Loader.GetItem(DrainTreeCondition.ObjectId, (Data) =>
					{
						Item = Data;
					});
					break;

				default:
					throw new IndexOutOfRangeException("this.Type = " + (int)Type + " is unknown!!!");
				}
			}
		}

		/// <summary>
		/// Per-node model: master data, graph relations to other nodes, unlock checks and layout
		/// numbers.
		/// </summary>
		public class Data
		{
			readonly List<ConditionInfo> conditions = new List<ConditionInfo>();
			public IEnumerable<ConditionInfo> Conditions { get { return conditions; } }

			public DDTree DDTree { get; private set; }

			public DDTreeNode DDTreeNode { get; private set; }
			public Data Parent { get; private set; }

			/// <summary>
			/// Filled only through a child's SetParent.
			/// </summary>
			readonly LinkedList<Data> children = new LinkedList<Data>();
			public IEnumerable<Data> Children { get { return children; } }

			public ParsedDrainTree DrainTree { get; private set; }
			public long DrainTreeId { get; private set; }

			public long SequenceNumber { get; private set; }

			public ParsedDataDrain DataDrain { get; private set; }

			public long OpenDrainPoint { get; private set; }

			public ParsedDataDrain BuildDataDrain { get; private set; }
			public long BuildDataDrainValue { get; private set; }

			public Constants.NodeType NodeType { get; private set; }

			public Constants.RelativePositionH? RelativePositionH { get; private set; }

			public Constants.RelativePositionV? RelativePositionV { get; private set; }

			public long Distance { get; private set; }

			public bool AlreadyObtained { get; private set; }

			public Constants.ParameterType? ParameterType { get; private set; }

			public long ParameterValue { get; private set; }

			public long Level { get; private set; }

			/// <summary>
			/// PrevDrainTreeList is filled only for branches; the other lists are appended to on
			/// each SetDrainTreeData call and never cleared.
			/// </summary>
			public readonly List<long> PrevDrainTreeList = new List<long>();
			public readonly List<ParsedDrainTreeKey> DrainTreeKeyList = new List<ParsedDrainTreeKey>();
			public readonly List<long> KeyDrainTreeIdList = new List<long>();
			public readonly List<ParsedDrainTreeKey> LockTargetList = new List<ParsedDrainTreeKey>();

			/// <summary>
			/// Link feeds the reachability check, keys holds the nodes that can unlock this one,
			/// and locks holds the nodes this one is a key for.
			/// </summary>
			readonly LinkedList<Data> link = new LinkedList<Data>();
			public IEnumerable<Data> Link { get { return link; } }
			public readonly LinkedList<Data> keys = new LinkedList<Data>();
			public IEnumerable<Data> Keys { get { return keys; } }
			public readonly LinkedList<Data> locks = new LinkedList<Data>();
			public IEnumerable<Data> Locks { get { return locks; } }

			public void SetDDTree(DDTree DDTree)
			{
				this.DDTree = DDTree;
			}

			public void SetDDTreeNode(DDTreeNode DDTreeNode)
			{
				this.DDTreeNode = DDTreeNode;
			}

			/// <summary>
			/// Unknown NodeType codes leave NodeType at its default, Trunk. Unknown position codes
			/// leave the nullable unchanged, and parameter codes 0 and 4 to 6 all map to null.
			/// </summary>
			public void SetDrainTreeData(ParsedDrainTree DrainTree)
			{
				this.DrainTree = DrainTree;
				DrainTreeId = DrainTree.Id;
				SequenceNumber = DrainTree.SequenceNo;
				OpenDrainPoint = DrainTree.OpenDrainPoint;
				BuildDataDrainValue = DrainTree.BuildDataDrainValue;
				switch (DrainTree.NodeType) {
				case 0:
					NodeType = Constants.NodeType.Trunk;
					break;
				case 1:
					NodeType = Constants.NodeType.Branch;
					break;
				default:
					break;
				}
				switch (this.DrainTree.RelativePositionH) {
				case 0:
					RelativePositionH = null;
					break;
				case 1:
					RelativePositionH = Constants.RelativePositionH.Left;
					break;
				case 2:
					RelativePositionH = Constants.RelativePositionH.Right;
					break;
				}
				switch (this.DrainTree.RelativePositionV) {
				case 0:
					RelativePositionV = null;
					break;
				case 1:
					RelativePositionV = Constants.RelativePositionV.Down;
					break;
				case 2:
					RelativePositionV = Constants.RelativePositionV.Middle;
					break;
				case 3:
					RelativePositionV = Constants.RelativePositionV.Up;
					break;
				}
				Distance = DrainTree.Distance;
				switch (this.DrainTree.ParameterType) {
				case 0:
					ParameterType = null;
					break;
				case 1:
					ParameterType = Constants.ParameterType.HP;
					break;
				case 2:
					ParameterType = Constants.ParameterType.Attack;
					break;
				case 3:
					ParameterType = Constants.ParameterType.Defense;
					break;
				case 4:
					ParameterType = null;
					break;
				case 5:
					ParameterType = null;
					break;
				case 6:
					ParameterType = null;
					break;
				}
				ParameterValue = this.DrainTree.ParameterValue;
				Level = this.DrainTree.DisplayLevel;

				if (NodeType == Constants.NodeType.Branch) {
					// Adds the parent id to the parsed list, and Union drops duplicates; e.g. list
					// 5,7 with parent 7 gives [5, 7].
					PrevDrainTreeList.AddRange(ModelsHelper.StringToInt64List(this.DrainTree.PrevDrainTreeList).Union(new HashSet<long> { this.DrainTree.ParentDrainTreeId }));
				}

				// Key ids whose lookup returns null are skipped, and the hash set merges key tree
				// ids shared across several keys.
				var KeyDrainTreeIdHash = new HashSet<long>();
				foreach (var Id in ModelsHelper.StringToInt64List(this.DrainTree.DrainTreeKeyList)) {
					var DrainTreeKey = DDTree.GetDrainTreeKey(Id);
					if (DrainTreeKey == null)
						continue;
					DrainTreeKeyList.Add(DrainTreeKey);
					KeyDrainTreeIdHash.UnionWith(DDTree.GetKeyDrainTreeIdList(Id));
					
				}
				KeyDrainTreeIdList.AddRange(KeyDrainTreeIdHash);

				var LockTargetDictionary = DDTree.GetDrainTreeKeyAtDrainTreeId(DrainTreeId);
				if (LockTargetDictionary != null) {
					LockTargetList.AddRange(LockTargetDictionary);
				}
			}

			/// <summary>
			/// Parent must be non-null; a null argument throws NullReferenceException at the
			/// children access.
			/// </summary>
			public void SetParent(Data Parent)
			{
				this.Parent = Parent;
				Parent.children.AddLast(this);
			}

			public void SetDataDrain(ParsedDataDrain DataDrain)
			{
				//NodeTypeがブランチ専用と判断
				this.DataDrain = DataDrain;
			}
			public void SetBuildDataDrain(ParsedDataDrain DataDrain)
			{
				//NodeTypeがトランク専用と判断
				this.BuildDataDrain = DataDrain;
			}

			public void AddDrainTreeCondition(ParsedDrainTreeCondition DrainTreeCondition)
			{
				conditions.Add(new ConditionInfo(DrainTreeCondition));
			}

			public void SetConditionData(DDTree.ConditionDataLoader Loader)
			{
				foreach (var Condition in conditions) {
					Condition.SetObjectData(Loader);
				}
			}

			public void SetAlreadyObtained(bool AlreadyObtained)
			{
				this.AlreadyObtained = AlreadyObtained;
			}

			public void AddLink(Data Data)
			{
				link.AddLast(Data);
			}

			public void AddKey(Data Data)
			{
				keys.AddLast(Data);
			}

			public void AddLock(Data Data)
			{
				locks.AddLast(Data);
			}

			/// <summary>
			/// An empty Link returns false, so a node with no links can never be pushed.
			/// </summary>
			public bool ExamineFrontOpened()
			{
				//前のノードに解放されたノードがあったらOK
				foreach (var Data in Link) {
					if (Data.AlreadyObtained) {
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Recurses through keys: a key counts as open when it is obtained, has no lock
			/// targets, or is itself reachable and unlocked.
			/// </summary>
			public bool ExamineLockOpened()
			{
				if (AlreadyObtained)
					return true;

				//ドレインキーのノードがないというのはロックノードではない
				if (keys.Count <= 0)
					return true;

				//開通済みのキーがあったらOK
				foreach (var Key in Keys) {
					//キーのドレインツリーが解放済み、もしくはドレインキーのドレインターゲットがない、もしくはキーのフロント判定＆ロック判定がOKならばOK
					if (Key.AlreadyObtained || Key.LockTargetList.Count <= 0 || (Key.ExamineFrontOpened() && Key.ExamineLockOpened())) {
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Open when obtained, when this node locks nothing, or when any node it locks passes
			/// ExamineLockOpened.
			/// </summary>
			public bool ExamineKeyOpened()
			{
				//解放されていたらOK
				if (AlreadyObtained) {
					return true;
				}
				//ドレインキーのターゲットにならないものはOK
				if (locks.Count <= 0)
					return true;
				//ターゲットにさらにターゲットがいるならロック判定
				foreach (var Data in locks) {
					if (Data.ExamineLockOpened()) {
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Trunks are never pushable; a branch must be unobtained, reachable through Link and
			/// unlocked.
			/// </summary>
			public bool ExaminePushedButton()
			{
				//自分が枝ツリーかつ解放されていない時更に
				return NodeType == Constants.NodeType.Branch && !AlreadyObtained &&
				//前の条件付きドレインツリーが解放済み、
					ExamineFrontOpened() &&
				//かつ自分がロックされていないならばOK
					ExamineLockOpened();
			}

			/// <summary>
			/// Enabled means either already open or openable now.
			/// </summary>
			public bool ExamineEnabledNode()
			{
				return (AlreadyObtained || ExaminePushedButton());
			}


			public UnityEngine.Vector2 Offset
			{
				get { return offset; }
			}
			public UnityEngine.Vector2 ConnectionPoint
			{
				get { return connectionPoint; }
			}
			public UnityEngine.Vector2 ParentConnectionPoint
			{
				get { return parentConnectionPoint; }
			}
			public float LineLength { get; private set; }
			public float Stretch { get; private set; }
			/// <summary>
			/// A root-level node counts as having a trunk parent, so root children use the trunk
			/// radii.
			/// </summary>
			public bool ParentIsRoot { get { return Parent == null; } }
			public bool ParentIsTrunk { get { return Parent == null || Parent.NodeType == Constants.NodeType.Trunk; } }
			public float Radius { get { return NodeType == Constants.NodeType.Trunk ? DDTree.TrunkToBranchRadius : DDTree.BranchRadius; } }
			Vector2 offset;
			Vector2 connectionPoint;
			Vector2 parentConnectionPoint;
			public float SqrMagnitude;
			public Vector2 Position;
			public Vector2 LocalPosition;

			/// <summary>
			/// Vectors are reset first because the branch path sets components one by one.
			/// LocalPosition is the offset from the parent's center: parent edge point, then line,
			/// then own radius.
			/// </summary>
			public void CalculateLoaclPosition()
			{
				offset = Vector2.zero;
				connectionPoint = Vector2.zero;
				parentConnectionPoint = Vector2.zero;

				switch (NodeType) {
				case Constants.NodeType.Trunk:
					CalculateLoaclPositionAtTrunk();
					break;
				case Constants.NodeType.Branch:
					CalculateLoaclPositionAtBranch();
					break;
				}
			}

			void CalculateLoaclPositionAtTrunk()
			{
				//全体を見たときの幹の太さ等を考慮して、幹の長さはDistance分の割合の範囲で決まる
				Stretch = Distance > 0 ? Distance : 10000;
				Stretch = (float)DDTree.TrunkLineLength * Stretch / 10000f - DDTree.TrunkLineLength;

				// A root trunk starts from the point itself, so it gets no parent radius and uses
				// RootToTrunkLineLength as its base length.
				if (ParentIsRoot) {	//親ノードが存在しない場合：自ノードはGUIの一番下の点に位置する
					LineLength = DDTree.RootToTrunkLineLength + Stretch;
					offset.Set(0f, LineLength);
					connectionPoint.Set(0f, DDTree.TrunkRadius);
					parentConnectionPoint.Set(0f, 0f);
				}
				else {
					LineLength = DDTree.TrunkLineLength + Stretch;
					//DDTreeNode間の距離 と offsetの長さ と 親子の位置関係を調整するベクトルの長さ。
					offset.Set(0f, LineLength);
					connectionPoint.Set(0f, DDTree.TrunkRadius);
					parentConnectionPoint.Set(0f, DDTree.TrunkRadius);
				}
				
				LocalPosition = parentConnectionPoint + offset + connectionPoint;
			}

			void CalculateLoaclPositionAtBranch()
			{
				// .Value throws InvalidOperationException when the position is null, so every
				// branch needs both horizontal and vertical codes.
				switch (RelativePositionH.Value) {
				case Constants.RelativePositionH.Left:
					parentConnectionPoint.x = -1;
					offset.x = -1;
					connectionPoint.x = -1;
					break;
				case Constants.RelativePositionH.Right:
					parentConnectionPoint.x = 1;
					offset.x = 1;
					connectionPoint.x = 1;
					break;
				}

				switch (RelativePositionV.Value) {
				case Constants.RelativePositionV.Down:
					// Vectors next to a trunk are flatter; e.g. Right plus Down from a trunk
					// leaves at (1, -0.25) but runs along (1, -0.5).
					if (ParentIsTrunk) {
						parentConnectionPoint.y = -0.25f;
						offset.y = -0.5f;
						connectionPoint.y = -0.5f;
					}
					else {
						parentConnectionPoint.y = -1;
						offset.y = -1;
						connectionPoint.y = -1;
					}
					break;
				case Constants.RelativePositionV.Middle:
					parentConnectionPoint.y = 0f;
					offset.y = 0;
					connectionPoint.y = 0f;
					break;
				case Constants.RelativePositionV.Up:
					if (ParentIsTrunk) {
						parentConnectionPoint.y = 0.25f;
						offset.y = 0.5f;
						connectionPoint.y = 0.5f;
					}
					else {
						parentConnectionPoint.y = 1;
						offset.y = 1;
						connectionPoint.y = 1;
					}
					break;
				}

				if (ParentIsTrunk) {
					// Distance scales the base length in ten-thousandths; e.g. 5000 with
					// TrunkToBranchLineLength 300 gives 150.
					LineLength = Distance * DDTree.TrunkToBranchLineLength / 10000f;
					parentConnectionPoint = parentConnectionPoint.normalized * DDTree.TrunkToBranchRadius;
				}
				else {
					LineLength = Distance * DDTree.BranchLineLength / 10000f;
					parentConnectionPoint = parentConnectionPoint.normalized * DDTree.BranchRadius;
				}
				// Only the directions set above are kept; normalizing and rescaling sets each
				// vector's length to its radius or line length.
				offset = offset.normalized * LineLength;
				connectionPoint = connectionPoint.normalized * DDTree.BranchRadius;

				LocalPosition = parentConnectionPoint + offset + connectionPoint;
			}
		}

		/// <summary>
		/// Enum values match the integer codes mapped in SetDrainTreeData and ConditionInfo.
		/// </summary>
		public static class Constants
		{
			public enum NodeType
			{
				Trunk = 0,
				Branch = 1,
			}

			public enum RelativePositionH
			{
				Left = 1,
				Right = 2,
			}

			public enum RelativePositionV
			{
				Down = 1,
				Middle = 2,
				Up = 3,
			}

			public enum ParameterType
			{
				HP = 1,
				Attack = 2,
				Defense = 3,
			}

			public enum ConditionType
			{
				Item = 1,
			}
		}
	}
}
