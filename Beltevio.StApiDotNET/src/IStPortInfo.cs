/*
 * Read-only description of a port: identity and version strings, byte order, and access flags,
 * each given by its own getter with no setters.
 */
using System;

namespace Beltevio.StApiDotNET
{
    public interface IStPortInfo
    {
        string ID { get; }

        string Vendor { get; }

        string Model { get; }

        string TLType { get; }

        string Module { get; }

        bool IsLittleEndian { get; }

        bool IsBigEndian { get; }

        bool IsAccessRead { get; }

        bool IsAccessWrite { get; }

        bool IsAccessNA { get; }

        bool IsAccessNI { get; }

        string Version { get; }

        string PortName { get; }
    }
}
