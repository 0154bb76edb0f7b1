namespace Beltevio.GenApiDotNET
{

    public partial class FloatRegNode : RegisterNode, IFloat
    {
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
