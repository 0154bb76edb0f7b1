using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for an GenICam IFloat interface.
    /// </summary>
    public partial class FloatNode : Node, IFloat
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe FloatNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
            floatHandle = (GenApi_3_4_Beltevio.IFloat*)node.ToPointer();
        }

        /// <summary>
        /// Value of the node.
        /// </summary>
        public unsafe Double Value
        {
            get
            {
                CheckStatus();
                Double retVal = Module1.GetFloatValue(floatHandle);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                CheckStatus();
                Module1.SetFloatValue(floatHandle, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Implicit conversion operator.
        /// </summary>
        /// <param name="obj">FloatNode object.</param>
        /// <returns><see cref="IFloat.Value">Value</see> of the FloatNode element.</returns>
        public static implicit operator Double(FloatNode obj)
        {
            // Each conversion reads Value again rather than using a cached copy. A null obj throws
            // NullReferenceException.
            return obj.Value;
        }

        /// <summary>
        /// Implicit assignment operator.
        /// </summary>
        /// <param name="value">Value to assign to the <see cref="IFloat.Value">Value property</see>.</param>
        /// <returns>The FloatNode object itself.</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public FloatNode op_Assign(Double value)
        {
            // Must be called by name from C#. The value is written through Value.
            this.Value = value;

            return this;
        }


        private unsafe GenApi_3_4_Beltevio.IFloat *floatHandle;
    }
}
