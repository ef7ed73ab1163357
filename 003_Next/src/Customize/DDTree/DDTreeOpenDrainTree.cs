using System;
using System.Collections.Generic;
using System.Linq;
using Model.Master;

namespace Next.Customize.DDTree
{
	/// <summary>
	/// Popup of a tapped drain tree node: what it gives, its conditions (need and have), and why
	/// it can or cannot be opened (Pattern). Yes runs the open only for RequestOpened. Closing it
	/// releases the tree's popup lock.
	/// </summary>
	public class DDTreeOpenDrainTree : UIPopupBase
	{
		public static class Constants
		{
			public enum Pattern
			{
				Opened,
				NotThrough,
				Locked,
				NeedCondition,
				RequestOpened,
			}
		}

		/// <summary>One condition of a node as shown: the item, how many it needs and how many the user has.</summary>
		public class ConditionDisplayInfo
		{
			public DDTreeNode.ConditionInfo Condition;
			public long NecessaryCount;
			public long CurrentCount;
		}

		public Constants.Pattern Pattern { get; private set; }
		public List<ConditionDisplayInfo> Conditions { get; private set; }
		public string AbilityName { get; private set; }

		private DDTree tree;
		private Action onYes;
		private Action onNo;

		public void SetDDTree(DDTree tree)
		{
			this.tree = tree;
		}

		public void Open(Constants.Pattern pattern, IEnumerable<ConditionDisplayInfo> conditions, string abilityName, Action onYes, Action onNo)
		{
			Pattern = pattern;
			Conditions = conditions.ToList();
			AbilityName = abilityName;
			this.onYes = onYes;
			this.onNo = onNo;
			PopupOpen();
		}

		public void OnClickYes()
		{
			PopupClose();
			if (Pattern == Constants.Pattern.RequestOpened && onYes != null) onYes();
		}

		public void OnClickNo()
		{
			PopupClose();
			if (onNo != null) onNo();
		}

		public override void OnBackButtonPressed()
		{
			OnClickNo();
		}

		public override void OnEnd()
		{
			base.OnEnd();
			if (tree != null) tree.PopUpLock = false;
		}
	}

	public static class DDTreeNodeDataExtensions
	{
		/// <summary>The node's conditions with the count the user has of each item.</summary>
		public static List<DDTreeOpenDrainTree.ConditionDisplayInfo> MakeConditionDisplayInfo(this DDTreeNode.Data data)
		{
			var items = UniqueComponent<gv>.Instance.UserData.ItemList;
			return data.Conditions.Select(c =>
			{
				var owned = items == null ? null : items.Find(i => i.ItemId == c.ObjectId);
				return new DDTreeOpenDrainTree.ConditionDisplayInfo { Condition = c, NecessaryCount = c.Count, CurrentCount = owned == null ? 0 : owned.Count };
			}).ToList();
		}
	}
}
