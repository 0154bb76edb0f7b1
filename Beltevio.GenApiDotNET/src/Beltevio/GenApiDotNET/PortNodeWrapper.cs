using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for an GenICam IPort interface.
    /// </summary>
    public partial class PortNode : Node, IPort
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe PortNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
            portHandle = (GenApi_3_4_Beltevio.IPort*)node.ToPointer();
        }

        /// <summary>
        /// Overrides the default string representation of the class.
        /// </summary>
        public override String ToString()
        {
            // The string form is the display name, not a value, because a port node has no value
            // to show.
            return DisplayName;
        }


        private unsafe GenApi_3_4_Beltevio.IPort *portHandle;
    }
}
