using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Identity strings and GenTL interface version reported by the producer for this system.
    /// </summary>
    public interface IStSystemInfo
    {
        string ID { get; }

        string Vendor { get; }

        string Model { get; }

        string Version { get; }

        string TLType { get; }

        string Name { get; }

        string PathName { get; }

        string DisplayName { get; }

        /// <summary>
        /// Encoding used by the producer for its strings.
        /// </summary>
        int CharEncoding { get; }

        /// <summary>
        /// Gets a major version of interface between GenTL producer and StApi. This information is provided by GenTL producer.
        /// </summary>
        uint GenTLVersionMajor { get; }

        /// <summary>
        /// Gets a minor version of interface between GenTL producer and StApi. This information is provided by GenTL producer.
        /// </summary>
        uint GenTLVersionMinor { get; }
    }
}
