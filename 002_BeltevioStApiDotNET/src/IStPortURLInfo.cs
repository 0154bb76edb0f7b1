namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Location, versions, size and hash of one XML description file listed by a port.
    /// </summary>
    public interface IStPortURLInfo
    {
        /// <summary>
        /// Gets a URL.
        /// </summary>
        string URL { get; }

        /// <summary>
        /// Gets a schema version major.
        /// </summary>
        int SchemaVerMajor { get; }

        /// <summary>
        /// Gets a schema version minor.
        /// </summary>
        int SchemaVerMinor { get; }

        /// <summary>
        /// Gets a file version major.
        /// </summary>
        int FileVerMajor { get; }

        /// <summary>
        /// Gets a file version minor.
        /// </summary>
        int FileVerMinor { get; }

        /// <summary>
        /// Gets a file vesrion sub minor.
        /// </summary>
        int FileVerSubMinor { get; }

        /// <summary>
        /// Gets a register address of XML description file.
        /// </summary>
        ulong FileRegisterAddress { get; }

        /// <summary>
        /// Gets a XML description file size.
        /// </summary>
        ulong FileSize { get; }

        /// <summary>
        /// Gets a scheme of URL.
        /// </summary>
        int Scheme { get; }

        /// <summary>
        /// Gets a XML description file name.
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Gets a buffer of SHA1 hash of XML description file.
        /// </summary>
        /// <returns>A buffer of SHA1 hash of XML description file.</returns>
        byte[] GetSha1HashBuffer();

        /// <summary>
        /// Gets a buffer of SHA1 hash of XML description file.
        /// </summary>
        /// <param name="buffer">A buffer of SHA1 hash.</param>
        /// <param name="size">Size of buffer.</param>
        void GetSha1HashBuffer(byte[] buffer, ref uint size);
    }
}
