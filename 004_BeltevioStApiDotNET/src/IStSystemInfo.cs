using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Descriptive strings for a transport-layer system, as it reports them.
    /// </summary>
    public interface IStSystemInfo
    {
        String ID { get; }
        String Vendor { get; }
        String Model { get; }
        String Version { get; }
        String TLType { get; }
        String Name { get; }
        String PathName { get; }
        String DisplayName { get; }
        /// <summary>
        /// Describes how the strings above are encoded.
        /// </summary>
        int CharEncoding { get; }
        /// <summary>
        /// The GenTL version is split into separate major and minor parts.
        /// </summary>
        UInt32 GenTLVersionMajor { get; }
        UInt32 GenTLVersionMinor { get; }
    }
}
