// The drain tree (DDTree, DDTreeNode and its Data's unlock rules) and opening a node
// on the game server stand-in.
using System.Linq;
using Model.Master;
using Next.Customize.DDTree;
using UnityEngine;
using Xunit;

public class DrainTreeTests
{
    /// <summary>
    /// The drain tree of data drain 1: trunk 3001 (reached at 0 drain points) and branch 3002 above
    /// it, which asks for two flowers (item 40). Tapping the branch and confirming opens it.
    /// </summary>
    [Fact]
    public void TappingAnOpenableBranchAndConfirmingOpensItOnTheServer()
    {
        using (var game = new OrganiseHost())
        {
            game.Row("drain_tree", "id", 1L, "data_drain_id", 1L, "drain_point", 0L, "level", 1L, "build_value", 0L, "drain_tree_info", "",
                "hp", 0L, "atk", 0L, "def", 0L, "mdef", 0L, "speed", 0L, "data_drain_charge", 0L);
            game.Row("item", "id", 1L, "item_id", 40L, "count", 3L, "expire_date", "");
            game.LogIn();
            var tree = OrganiseHost.Screen<DDTree>("DDTree", "DataDrainId", 1L);
            Assert.True(Host.RunUntil(() => tree.Nodes.Count() == 2));
            var trunk = tree.Nodes.First(node => node.DrainTreeId == 3001);
            var branch = tree.Nodes.First(node => node.DrainTreeId == 3002);
            Assert.True(trunk.AlreadyObtained);
            Assert.False(branch.AlreadyObtained);

            branch.DDTreeNode.OnTapButton();
            Assert.True(tree.PopUpLock);
            Assert.Equal(DDTreeOpenDrainTree.Constants.Pattern.RequestOpened, tree.DDTreeOpenDrainTree.Pattern);
            Assert.Equal(new long[] { 2, 3 }, tree.DDTreeOpenDrainTree.Conditions.SelectMany(c => new[] { c.NecessaryCount, c.CurrentCount }));
            tree.DDTreeOpenDrainTree.OnClickYes();
            Assert.True(Host.RunUntil(() => branch.AlreadyObtained && !tree.PopUpLock));
            Assert.Equal("3002", game.Global.UserData.DrainTreeList.Single().DrainTreeInfo);
            Assert.Equal(1, game.Global.UserData.ItemList.Single(item => item.ItemId == 40).Count);

            // Opened: a second tap shows it as such and sends nothing.
            branch.DDTreeNode.OnTapButton();
            Assert.Equal(DDTreeOpenDrainTree.Constants.Pattern.Opened, tree.DDTreeOpenDrainTree.Pattern);
            tree.DDTreeOpenDrainTree.OnClickYes();
            game.LogIn();
            Assert.Equal("3002", game.Global.UserData.DrainTreeList.Single().DrainTreeInfo);
        }
    }

    /// <summary>
    /// A branch opens from an obtained node in front of it; a key lock holds while none of its
    /// keys is obtained, or reachable itself; a trunk or an obtained node is never pushed.
    /// </summary>
    [Fact]
    public void NodesOpenFromTheFrontUnlessAKeyLocksThem()
    {
        var holder = new GameObject("DDTree");
        holder.SetActive(false);
        var tree = holder.AddComponent<DDTree>();
        var trunk = Node(tree, 1, 0);
        var branch = Node(tree, 2, 1);
        var keyNode = Node(tree, 3, 1);
        var lonely = Node(tree, 4, 1);
        branch.AddLink(trunk);
        keyNode.AddLink(lonely);
        branch.AddKey(keyNode);
        keyNode.AddLock(branch);
        keyNode.LockTargetList.Add(new ParsedDrainTreeKey { Id = 9, Name = "Gate", DrainTreeList = "3" });

        Assert.False(branch.ExamineFrontOpened());
        Assert.False(lonely.ExamineFrontOpened());
        trunk.SetAlreadyObtained(true);
        Assert.True(branch.ExamineFrontOpened());
        Assert.False(trunk.ExaminePushedButton());

        // The key's own front is closed, so the branch stays locked.
        Assert.False(branch.ExamineLockOpened());
        Assert.False(branch.ExaminePushedButton());
        Assert.False(branch.ExamineEnabledNode());
        Assert.False(keyNode.ExamineKeyOpened());
        Assert.True(trunk.ExamineKeyOpened());

        // A key that can be reached opens the lock; so does an obtained one.
        lonely.SetAlreadyObtained(true);
        Assert.True(branch.ExamineLockOpened());
        Assert.True(keyNode.ExamineKeyOpened());
        lonely.SetAlreadyObtained(false);
        keyNode.SetAlreadyObtained(true);
        Assert.True(branch.ExaminePushedButton());
        Assert.True(branch.ExamineEnabledNode());

        branch.SetAlreadyObtained(true);
        Assert.False(branch.ExaminePushedButton());
        Assert.True(branch.ExamineEnabledNode());
    }

    static DDTreeNode.Data Node(DDTree tree, long id, long nodeType)
    {
        var data = new DDTreeNode.Data();
        data.SetDDTree(tree);
        data.SetDrainTreeData(new ParsedDrainTree { Id = id, NodeType = nodeType, PrevDrainTreeList = "", DrainTreeKeyList = "" });
        return data;
    }
}
