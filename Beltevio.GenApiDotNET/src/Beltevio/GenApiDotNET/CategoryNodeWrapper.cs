using System;

namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for an GenICam ICategory interface.
    /// </summary>
    public class CategoryNode : Node
    {
        public CategoryNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
        }
    }

    /// <summary>
    /// Node wrapper class for an GenICam ICommand interface.
    /// </summary>
    public class CommandNode : Node
    {
        public CommandNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
        }
    }
}
