namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// GenTL-style error codes. Success is 0 and every failure is negative.
    /// </summary>
    public enum eGC_Error : int
    {
        /// <summary>
        /// Codes run downward from -1001, so a new standard code continues the sequence below
        /// -1022.
        /// </summary>
        ERR_ERROR                        = -1001, // An unspecified error occurred.
        ERR_NOT_INITIALIZED              = -1002, // The resource/module was not initialized.
        ERR_NOT_IMPLEMENTED              = -1003, // The function is not implement. 
        ERR_RESOURCE_IN_USE              = -1004, // Returned by a register call to the system, interface or device object if the file/resource given already registered.
        ERR_ACCESS_DENIED                = -1005, // Returned by the kernel if unable to gain access to the resource/file. Also returns by calls which must be executed by the owner of the interface module or device, but couldnt because of insufficient access rights.
        ERR_INVALID_HANDLE               = -1006, // Not a valid module or device handle.
        ERR_INVALID_ID                   = -1007, // Not a valid index or GUID for a device or interface or a stream or event id.
        ERR_NO_DATA                      = -1008, // There is no data to process.
        ERR_INVALID_PARAMETER            = -1009, //  A invalid parameter was passed to the function or method.
        ERR_IO                           = -1010, // Some IO operation failed. (Line down to provider not accessible.)
        ERR_TIMEOUT                      = -1011, // Returned if timeout reached, while waiting for an event or new buffer.
        ERR_ABORT                        = -1012, // A function, method, event callback or stream callback returns if the target or observer breaks the operation. A event killer has terminated a waiting function or method or a user has aborted an interactive access.
        ERR_INVALID_BUFFER               = -1013, // A function, method or event gets an invalid StreamBufferHandle.
        ERR_NOT_AVAILABLE                = -1014, // The system and the module has the resource, but the particular entry is not available.
        ERR_INVALID_ADDRESS              = -1015, // A method or function returned if run into trouble while using an address information given as parameter.
        ERR_BUFFER_TOO_SMALL             = -1016, // A given buffer was to small to hold the data requested.
        ERR_INVALID_INDEX                = -1017, // The GenApi Slot_xxx are not valid.
        ERR_PARSING_CHUNK_DATA           = -1018,
        ERR_INVALID_VALUE                = -1019,
        ERR_RESOURCE_EXHAUSTED           = -1020,
        ERR_OUT_OF_MEMORY                = -1021,
        ERR_BUSY                         = -1022,
        /// <summary>
        /// ERR_SUCCESS is the only non-negative value, so a test for "less than zero" detects any
        /// error.
        /// </summary>
        ERR_SUCCESS                      = 0,    // The function execution was successful.
        /// <summary>
        /// Custom codes start at -10000, well below the standard range, to avoid clashing with it.
        /// </summary>
        ERR_CUSTOM_ID                    = -10000
    }
}
