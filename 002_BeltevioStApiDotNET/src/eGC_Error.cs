namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// GenTL error codes; success is zero and every error is negative, so callers can test for a
    /// value below zero.
    /// </summary>
    public enum eGC_Error
    {
        ERR_SUCCESS = 0,
        ERR_ERROR = -1001,
        ERR_NOT_INITIALIZED = -1002,
        ERR_NOT_IMPLEMENTED = -1003,
        ERR_RESOURCE_IN_USE = -1004,
        ERR_ACCESS_DENIED = -1005,
        ERR_INVALID_HANDLE = -1006,
        ERR_INVALID_ID = -1007,
        ERR_NO_DATA = -1008,
        ERR_INVALID_PARAMETER = -1009,
        ERR_IO = -1010,
        ERR_TIMEOUT = -1011,
        ERR_ABORT = -1012,
        ERR_INVALID_BUFFER = -1013,
        ERR_NOT_AVAILABLE = -1014,
        ERR_INVALID_ADDRESS = -1015,
        ERR_BUFFER_TOO_SMALL = -1016,
        ERR_INVALID_INDEX = -1017,
        ERR_PARSING_CHUNK_DATA = -1018,
        ERR_INVALID_VALUE = -1019,
        ERR_RESOURCE_EXHAUSTED = -1020,
        ERR_OUT_OF_MEMORY = -1021,
        ERR_BUSY = -1022,

        /// <summary>
        /// Custom error codes begin here, well below the standard range from -1001 to -1022.
        /// </summary>
        ERR_CUSTOM_ID = -10000,
    }
}
