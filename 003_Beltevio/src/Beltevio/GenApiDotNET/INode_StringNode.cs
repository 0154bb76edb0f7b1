namespace Beltevio.GenApiDotNET
{

    public partial class StringRegNode : RegisterNode, IString
    {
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
