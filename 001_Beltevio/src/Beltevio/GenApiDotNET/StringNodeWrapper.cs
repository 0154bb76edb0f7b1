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
