namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Mirrors images along X or Y and rotates them by the selected rotation mode.
    /// </summary>
    public interface IStReverseConverter : IStConverter
    {
        /// <summary>
        /// Sets X direction of reading the source buffer.
        /// </summary>
        bool ReverseX { get; set; }

        /// <summary>
        /// Sets Y direction of reading the source buffer.
        /// </summary>
        bool ReverseY { get; set; }

        /// <summary>
        /// Gets and sets the rotation mode.
        /// </summary>
        eStRotationMode RotationMode { get; set; }

    }
}
