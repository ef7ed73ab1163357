/*
 * Node tree contracts: a settable parent link, a child list, and an Execute entry point.
 */
using System.Collections.Generic;

namespace Next.TheaterScript.Nodes {
    public interface INode {
        INode Parent { get; set; }
    }

    public interface IParenthood {
        List<INode> Children { get; }
    }

    public interface IExecutable {
        void Execute();
    }
}
