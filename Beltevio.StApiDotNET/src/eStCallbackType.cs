using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Callback event kinds. The numbering is contiguous from 0, so Count can size lookup tables;
    /// new kinds must be added before Count.
    /// </summary>
    public enum eStCallbackType : int
    {
        /// <summary>
        /// TL_ values come from the transport layer, IP_ values from the video filer, and GUI_
        /// values from windows.
        /// </summary>
        TL_SystemError = 0,                // eSTCallbackTypeTLSystemError. A TLSystemError message was received.
        TL_InterfaceError = 1,             // eSTCallbackTypeTLInterfaceError. A TLInterfaceError message was received.
        TL_DeviceError = 2,                // eSTCallbackTypeTLDeviceError. A TLDeviceError message was received.
        TL_DataStreamError = 3,            // eSTCallbackTypeTLDataStreamError. A TLStreamError message was received.
        TL_StreamBufferError = 4,          // eSTCallbackTypeTLStreamBufferError. A TLDataStreamError message was received.
        /// <summary>
        /// This is the event that signals a new buffer is ready to read.
        /// </summary>
        TL_DataStreamNewBuffer = 5,        // eSTCallbackTypeTLStreamNewBuffer. A new Buffer is ready to read.
        IP_VideoFilerOpen = 6,             // eSTVideoFileOpen. 
        IP_VideoFilerClose = 7,            // eSTVideoFileClose. 
        IP_VideoFilerError = 8,            // eSTVideoFileError.
        GUI_DisplayImageWndDrawing = 9,    // eSTCallbackTypeGUIDisplayImageWndDrawing 
        GUI_WndCreate = 10,                // eSTCallbackTypeGUIWndCreate 
        GUI_WndClose = 11,                 // eSTCallbackTypeGUIWndClose  
        /// <summary>
        /// Close and Destroy are separate events: a window can be closed before it is destroyed.
        /// </summary>
        GUI_WndDestroy = 12,               // eSTCallbackTypeGUIWndDestroy  
        GUI_WndError = 13,                 // eSTCallbackTypeGUIWndError 
        /// <summary>
        /// TL_InterfaceClosing and the two list-updated events were appended after GUI_WndError, so
        /// the values are not grouped by source.
        /// </summary>
        TL_InterfaceClosing = 14,          // eSTCallbackTypeTLInterfaceClosingn 
        TL_InterfaceListUpdated = 15,      // eSTCallbackTypeTLInterfaceListUpdated
        TL_DeviceListUpdated = 16,         // eSTCallbackTypeTLDeviceListUpdated 
        Count = 17
    }
}
