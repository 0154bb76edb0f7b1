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
