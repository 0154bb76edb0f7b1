using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for a GenICam IntReg interface.
    /// </summary>
    public partial class IntRegNode : RegisterNode, IInteger, IRegister
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe IntRegNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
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
        /// <param name="obj">IntRegNode object.</param>
        /// <returns><see cref="IInteger.Value">Value</see> of the IntRegNode element.</returns>
        public static implicit operator Int64(IntRegNode obj)
        {
            // Reads the integer view of the register through the IInteger Value.
            return obj.Value;
        }

         [System.Runtime.CompilerServices.SpecialName]
        public IntRegNode op_Assign(Int64 value)
        {
            // Writes through the IInteger Value, not through the raw IRegister access inherited
            // from RegisterNode.
            this.Value = value;

            return this;
        }


        private unsafe GenApi_3_4_Beltevio.IInteger *integerNodeHandle;
    }
}
