using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for an GenICam IString interface.
    /// </summary>
    public partial class StringNode : Node, IString
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe StringNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
            stringHandle = (GenApi_3_4_Beltevio.IString*)node.ToPointer();
        }

        /// <summary>
        /// Value of the node.
        /// </summary>
        public unsafe String Value
        {
            get
            {
                CheckStatus();
                String retVal = Module1.GetStringValue(stringHandle);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                CheckStatus();
                Module1.SetStringValue(stringHandle, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Implicit conversion operator.
        /// </summary>
        /// <param name="obj">StringNode object.</param>
        /// <returns><see cref="IString.Value">Value</see> of the StringNode element.</returns>
        public static implicit operator String(StringNode obj)
        {
            // Each conversion reads Value again. A null obj throws NullReferenceException.
            return obj.Value;
        }

        /// <summary>
        /// Implicit assignment operator.
        /// </summary>
        /// <param name="value">Value to assign to the <see cref="IString.Value">Value property</see>.</param>
        /// <returns>The StringNode object itself.</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public StringNode op_Assign(String value)
        {
            // Must be called by name from C#. The string is written through Value.
            this.Value = value;

            return this;
        }


        private unsafe GenApi_3_4_Beltevio.IString *stringHandle;
    }
}
