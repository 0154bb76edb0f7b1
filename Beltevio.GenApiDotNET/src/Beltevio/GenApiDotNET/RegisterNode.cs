/*
 * Holds the native register-interface pointer behind a register node.
 */
namespace Beltevio.GenApiDotNET
{
    public partial class RegisterNode : Node, IRegister
    {
        unsafe private GenApi_3_4_Beltevio.IRegister* registerHandle;
    }
}
