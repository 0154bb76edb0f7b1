/*
 * Wraps a native callback parameter pointer and turns it into the managed class that matches its
 * callback type. Create first builds a plain instance over the handle only to read CallbackType.
 * It then drops that instance and builds the type-specific class over the same handle, so both
 * wrappers point at one native object.
 */
using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Class to handle IStCallbackParamBase.
    /// </summary>
    internal unsafe partial class CStCallbackParamBase : IStCallbackParamBase
    {
        // Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">IStCallbackParamBaseハンドル</param>
        public CStCallbackParamBase(IntPtr handle)
        {
            // A zero handle gives a null pointer and is refused with InvalidCastException; any
            // non-zero handle is taken as it stands, with no check of its real type.
            void* vbase = handle.ToPointer();
            m_pIStCallbackParamBase = (StApi.IStCallbackParamBase*)vbase;
            if (null == m_pIStCallbackParamBase)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStCallbackParamBase object");
            }
        }

        public eStCallbackType CallbackType
        {
            get
            {
                // The native type number is cast straight to eStCallbackType, so the two enums
                // must keep the same numbers; KeepAlive holds the wrapper reachable until the
                // native call has returned.
                eStCallbackType type = (eStCallbackType)m_pIStCallbackParamBase->GetCallbackType();
                GC.KeepAlive(this);
                return type;
            }
        }

        /// <summary>
        /// The parameter of an event as the class of its callback type.
        /// </summary>
        internal static IStCallbackParamBase Create(IntPtr handle)
        {
            // The temporary instance only reads the type; for example a handle reporting
            // TL_DataStreamNewBuffer comes back as CStCallbackParamGenTLEventNewBuffer built on
            // the same handle.
            switch (new CStCallbackParamBase(handle).CallbackType)
            {
                case eStCallbackType.TL_SystemError: return new CStCallbackParamGenTLEventErrorTL(handle);
                case eStCallbackType.TL_InterfaceError: return new CStCallbackParamGenTLEventErrorIF(handle);
                case eStCallbackType.TL_DeviceError: return new CStCallbackParamGenTLEventErrorDEV(handle);
                case eStCallbackType.TL_DataStreamError: return new CStCallbackParamGenTLEventErrorDS(handle);
                case eStCallbackType.TL_StreamBufferError: return new CStCallbackParamGenTLEventErrorSB(handle);
                case eStCallbackType.TL_DataStreamNewBuffer: return new CStCallbackParamGenTLEventNewBuffer(handle);
                case eStCallbackType.IP_VideoFilerOpen: return new CStCallbackParamStApiIPVideoFilerOpen(handle);
                case eStCallbackType.IP_VideoFilerClose: return new CStCallbackParamStApiIPVideoFilerClose(handle);
                case eStCallbackType.IP_VideoFilerError: return new CStCallbackParamStApiIPVideoFilerError(handle);
                case eStCallbackType.GUI_DisplayImageWndDrawing: return new CStCallbackParamStApiGUIEventDrawing(handle);
                case eStCallbackType.GUI_WndClose: return new CStCallbackParamStApiGUIEventBaseWndClose(handle);
                case eStCallbackType.GUI_WndError: return new CStCallbackParamStApiGUIEventBaseWndError(handle);
                case eStCallbackType.TL_InterfaceClosing: return new CStCallbackParamStApiTLInterfaceClosing(handle);
                case eStCallbackType.TL_InterfaceListUpdated: return new CStCallbackParamStApiTLInterfaceListUpdated(handle);
                case eStCallbackType.TL_DeviceListUpdated: return new CStCallbackParamStApiTLDeviceListUpdated(handle);
                // Window create and destroy events, and any type not listed above, get the generic
                // window-event parameter class.
                case eStCallbackType.GUI_WndCreate:
                case eStCallbackType.GUI_WndDestroy:
                default: return new CStCallbackParamStApiGUIEventBaseWnd(handle);
            }
        }
    }
}
