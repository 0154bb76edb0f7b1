namespace Beltevio.GenApiDotNET
{
    public partial class PortNode : Node, IPort
    {
        unsafe private GenApi_3_4_Beltevio.IPort* portHandle;

        /// <summary>
        /// Shows the display name, so logs and UI list ports by their readable label.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayName;
        }
    }
}
