using System;
namespace Beltevio.GenApiDotNET
{

    public partial class FloatRegNode : RegisterNode, IFloat
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe FloatRegNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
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
        /// A float view over a register, which also keeps the register behaviour it inherits.
        /// </summary>
        unsafe private GenApi_3_4_Beltevio.IFloat* floatHandle;

        public static implicit operator double(FloatRegNode obj)
        {
            return obj.Value;
        }

        public FloatRegNode op_Assign(double value)
        {
            this.Value = value;
            return this;
        }
    }
}
