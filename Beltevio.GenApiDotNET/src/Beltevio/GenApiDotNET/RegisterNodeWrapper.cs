using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for an GenICam IRegister interface.
    /// </summary>
    public partial class RegisterNode : Node, IRegister
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe RegisterNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
            registerHandle = (GenApi_3_4_Beltevio.IRegister*)node.ToPointer();
        }

        /// <summary>
        /// Implicit conversion operator.
        /// </summary>
        /// <param name="obj">RegisterNode object.</param>
        /// <returns><see cref="IRegister.ToString">String</see> of RegisterNode element.</returns>
        public static implicit operator String(RegisterNode obj)
        {
            // Converts through this class's ToString, so the string follows whatever that method
            // produces.
            return obj.ToString();
        }
    }
}
