using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for an GenICam IInteger interface.
    /// </summary>
    public partial class IntegerNode : Node, IInteger
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe IntegerNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
            integerNodeHandle = (GenApi_3_4_Beltevio.IInteger*)node.ToPointer();
        }

        /// <summary>
        /// Value of the node.
        /// </summary>
        public unsafe Int64 Value
        {
            get
            {
                CheckStatus();
                Int64 retVal = Module1.GetIntValue(integerNodeHandle);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                CheckStatus();
                Module1.SetIntValue(integerNodeHandle, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Implicit conversion operator.
        /// </summary>
        /// <param name="obj">IntegerNode object.</param>
        /// <returns><see cref="IInteger.Value">Value</see> of the IntegerNode element.</returns>
        public static implicit operator Int64(IntegerNode obj)
        {
            // Each conversion reads Value again. A null obj throws NullReferenceException.
            return obj.Value;
        }

         [System.Runtime.CompilerServices.SpecialName]
        public IntegerNode op_Assign(Int64 value)
        {
            // Must be called by name from C#. The value is written through Value and this is
            // returned.
            this.Value = value;

            return this;
        }
        private bool asBoolean;
    }
}
