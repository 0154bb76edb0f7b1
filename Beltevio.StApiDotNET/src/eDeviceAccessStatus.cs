namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The status a device reports about access to it. The two OPEN_ values refer to access held by
    /// this process, while READONLY and NOACCESS refer to another process holding the device.
    /// </summary>
    public enum eDeviceAccessStatus : int
    {
        UNKNOWN = 0x00000000,         // Unknown
        READWRITE = 0x00000001,       // Read and write access for this host on this device is available. 
        READONLY = 0x00000002,        // Physical device is already opened by another process, only read access is possible.
        NOACCESS = 0x00000003,        // Physical device is already opened by another process with exclusive access, no access is possible.
        BUSY = 0x00000004,            // It is not possible to check the access status.
        OPEN_READWRITE = 0x00000005,  // Physical device is open with exclusive access by this process, full access is possible.
        OPEN_READ = 0x00000006,       // Physical device is open with read-only access by this process.
        CUSTOM_ID = 1000
    }
}
