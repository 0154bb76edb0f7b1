using System;
namespace Beltevio.GenApiDotNET
{

    public partial class StringRegNode : RegisterNode, IString
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe StringRegNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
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
        /// String interface layered on a register node.
        /// </summary>
        unsafe private GenApi_3_4_Beltevio.IString* stringHandle;

        public static implicit operator string(StringRegNode obj)
        {
            return obj.Value;
        }

        public StringRegNode op_Assign(string value)
        {
            this.Value = value;
            return this;
        }
    }
}
