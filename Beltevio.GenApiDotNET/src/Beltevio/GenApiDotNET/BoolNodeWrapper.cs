using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for an GenICam IBoolean interface.
    /// </summary>
    public partial class BoolNode : Node, IBool
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe BoolNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
            booleanHandle = (GenApi_3_4_Beltevio.IBoolean*)node.ToPointer();
        }

        /// <summary>
        /// Value of the node.
        /// </summary>
        public unsafe Boolean Value
        {
            get
            {
                CheckStatus();
                Boolean retVal = Module1.GetBoolValue(booleanHandle);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                CheckStatus();
                Module1.SetBoolValue(booleanHandle, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Implicit conversion operator.
        /// </summary>
        /// <param name="obj">BoolNode object.</param>
        /// <returns><see cref="IBool.Value">Value</see> of the BoolNode element.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static implicit operator Boolean(BoolNode obj)
        {
            // A null obj throws NullReferenceException. Each conversion reads Value again rather
            // than using a cached copy.
            return obj.Value;
        }

        /// <summary>
        /// Implicit assignment operator.
        /// </summary>
        /// <param name="value">Value to assign to the <see cref="IBool.Value">Value property</see>.</param>
        /// <returns>The BoolNode object itself.</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public BoolNode op_Assign([MarshalAs(UnmanagedType.U1)] Boolean value)
        {
            // C# has no assignment operator overload, so C# callers must call op_Assign by name.
            // It returns this so that calls can be chained.
            this.Value = value;
            
            return this;
        }
    }
}
