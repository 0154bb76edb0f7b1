namespace Beltevio.GenApiDotNET
{
    public partial class RegisterNode : Node, IRegister
    {
        unsafe private GenApi_3_4_Beltevio.IRegister* registerHandle;

        /// <summary>
        /// Relies on ToString, which this class does not override here.
        /// </summary>
        public static implicit operator string(RegisterNode obj)
        {
            return obj.ToString();
        }
    }
}
