namespace Beltevio.StApiDotNET
{
    using System;
    using Beltevio.GenApiDotNET;

    #region class

    /// <summary>
    /// StAPI parameter of CStCallbackParamGenTLEventError.
    /// </summary>
    internal class CStCallbackParamGenTLEventError : CStCallbackParamBase, IStCallbackParamGenTLEventError
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamGenTLEventError.
        /// </summary>
        unsafe private StApi.IStCallbackParamGenTLEventError* m_pIStCallbackParamGenTLEventError;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamGenTLEventError(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamGenTLEventError = (StApi.IStCallbackParamGenTLEventError*)handle.ToPointer();
        }

        public unsafe int GCError
        {
            get
            {
                int value = this.m_pIStCallbackParamGenTLEventError->GetGCError();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Description
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStCallbackParamGenTLEventError->GetDescription());
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamGenTLEventErrorIF.
    /// </summary>
    internal class CStCallbackParamGenTLEventErrorIF : CStCallbackParamGenTLEventError, IStCallbackParamGenTLEventErrorIF
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamGenTLEventErrorIF.
        /// </summary>
        unsafe private StApi.IStCallbackParamGenTLEventErrorIF* m_pIStCallbackParamGenTLEventErrorIF;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamGenTLEventErrorIF(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamGenTLEventErrorIF = (StApi.IStCallbackParamGenTLEventErrorIF*)handle.ToPointer();
        }

        public unsafe IStInterface GetIStInterface()
        {
            IStInterface value = new CStInterface((IntPtr)this.m_pIStCallbackParamGenTLEventErrorIF->GetIStInterface());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamGenTLEventErrorDEV.
    /// </summary>
    internal class CStCallbackParamGenTLEventErrorDEV : CStCallbackParamGenTLEventError, IStCallbackParamGenTLEventErrorDEV
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamGenTLEventErrorDEV.
        /// </summary>
        unsafe private StApi.IStCallbackParamGenTLEventErrorDEV* m_pIStCallbackParamGenTLEventErrorDEV;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamGenTLEventErrorDEV(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamGenTLEventErrorDEV = (StApi.IStCallbackParamGenTLEventErrorDEV*)handle.ToPointer();
        }

        public unsafe IStDevice GetIStDevice()
        {
            IStDevice value = new CStDeviceInside((IntPtr)this.m_pIStCallbackParamGenTLEventErrorDEV->GetIStDevice());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamGenTLEventErrorSB.
    /// </summary>
    internal class CStCallbackParamGenTLEventErrorSB : CStCallbackParamGenTLEventError, IStCallbackParamGenTLEventErrorSB
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamGenTLEventErrorSB.
        /// </summary>
        unsafe private StApi.IStCallbackParamGenTLEventErrorSB* m_pIStCallbackParamGenTLEventErrorSB;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamGenTLEventErrorSB(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamGenTLEventErrorSB = (StApi.IStCallbackParamGenTLEventErrorSB*)handle.ToPointer();
        }

        public unsafe IStStreamBuffer GetIStStreamBuffer()
        {
            IStStreamBuffer value = new CStStreamBufferInside((IntPtr)this.m_pIStCallbackParamGenTLEventErrorSB->GetIStStreamBuffer());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamGenTLEventErrorDS.
    /// </summary>
    internal class CStCallbackParamGenTLEventErrorDS : CStCallbackParamGenTLEventError, IStCallbackParamGenTLEventErrorDS
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamGenTLEventErrorDS.
        /// </summary>
        unsafe private StApi.IStCallbackParamGenTLEventErrorDS* m_pIStCallbackParamGenTLEventErrorDS;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamGenTLEventErrorDS(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamGenTLEventErrorDS = (StApi.IStCallbackParamGenTLEventErrorDS*)handle.ToPointer();
        }

        public unsafe IStDataStream GetIStDataStream()
        {
            IStDataStream value = new CStDataStreamInside((IntPtr)this.m_pIStCallbackParamGenTLEventErrorDS->GetIStDataStream());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamGenTLEventErrorTL.
    /// </summary>
    internal class CStCallbackParamGenTLEventErrorTL : CStCallbackParamGenTLEventError, IStCallbackParamGenTLEventErrorTL
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamGenTLEventErrorTL.
        /// </summary>
        unsafe private StApi.IStCallbackParamGenTLEventErrorTL* m_pIStCallbackParamGenTLEventErrorTL;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamGenTLEventErrorTL(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamGenTLEventErrorTL = (StApi.IStCallbackParamGenTLEventErrorTL*)handle.ToPointer();
        }

        public unsafe IStSystem GetIStSystem()
        {
            IStSystem value = new CStSystemInside((IntPtr)this.m_pIStCallbackParamGenTLEventErrorTL->GetIStSystem());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamGenTLEventNewBuffer.
    /// </summary>
    internal class CStCallbackParamGenTLEventNewBuffer : CStCallbackParamBase, IStCallbackParamGenTLEventNewBuffer
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamGenTLEventNewBuffer.
        /// </summary>
        unsafe private StApi.IStCallbackParamGenTLEventNewBuffer* m_pIStCallbackParamGenTLEventNewBuffer;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamGenTLEventNewBuffer(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamGenTLEventNewBuffer = (StApi.IStCallbackParamGenTLEventNewBuffer*)handle.ToPointer();
        }

        public unsafe IStDataStream GetIStDataStream()
        {
            IStDataStream value = new CStDataStreamInside((IntPtr)this.m_pIStCallbackParamGenTLEventNewBuffer->GetIStDataStream());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiGUIEventBaseWnd.
    /// </summary>
    internal class CStCallbackParamStApiGUIEventBaseWnd : CStCallbackParamBase, IStCallbackParamStApiGUIEventBaseWnd
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiGUIEventBaseWnd.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiGUIEventBaseWnd* m_pIStCallbackParamStApiGUIEventBaseWnd;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiGUIEventBaseWnd(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiGUIEventBaseWnd = (StApi.IStCallbackParamStApiGUIEventBaseWnd*)handle.ToPointer();
        }

        public unsafe IStWnd GetIStWnd()
        {
            IStWnd value = new CStWnd((IntPtr)this.m_pIStCallbackParamStApiGUIEventBaseWnd->GetIStWnd());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiGUIEventBaseWndError.
    /// </summary>
    internal class CStCallbackParamStApiGUIEventBaseWndError : CStCallbackParamStApiGUIEventBaseWnd, IStCallbackParamStApiGUIEventBaseWndError
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiGUIEventBaseWndError.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiGUIEventBaseWndError* m_pIStCallbackParamStApiGUIEventBaseWndError;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiGUIEventBaseWndError(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiGUIEventBaseWndError = (StApi.IStCallbackParamStApiGUIEventBaseWndError*)handle.ToPointer();
        }

        public unsafe Beltevio.GenApiDotNET.GenericException GetException()
        {
            Beltevio.GenApiDotNET.GenericException value = (Beltevio.GenApiDotNET.GenericException)Module1.ToManagedException(this.m_pIStCallbackParamStApiGUIEventBaseWndError->GetException());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiGUIEventBaseWndClose.
    /// </summary>
    internal class CStCallbackParamStApiGUIEventBaseWndClose : CStCallbackParamStApiGUIEventBaseWnd, IStCallbackParamStApiGUIEventBaseWndClose
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiGUIEventBaseWndClose.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiGUIEventBaseWndClose* m_pIStCallbackParamStApiGUIEventBaseWndClose;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiGUIEventBaseWndClose(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiGUIEventBaseWndClose = (StApi.IStCallbackParamStApiGUIEventBaseWndClose*)handle.ToPointer();
        }

        public unsafe void CancelClose()
        {
            this.m_pIStCallbackParamStApiGUIEventBaseWndClose->CancelClose();
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiGUIEventDrawing.
    /// </summary>
    internal class CStCallbackParamStApiGUIEventDrawing : CStCallbackParamStApiGUIEventBaseWnd, IStCallbackParamStApiGUIEventDrawing
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiGUIEventDrawing.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiGUIEventDrawing* m_pIStCallbackParamStApiGUIEventDrawing;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiGUIEventDrawing(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiGUIEventDrawing = (StApi.IStCallbackParamStApiGUIEventDrawing*)handle.ToPointer();
        }

        public unsafe IStImage GetIStImage()
        {
            IStImage value = new CStImage((IntPtr)this.m_pIStCallbackParamStApiGUIEventDrawing->GetIStImage());
            GC.KeepAlive(this);
            return value;
        }

        public unsafe uint ROIOffsetX
        {
            get
            {
                uint value = this.m_pIStCallbackParamStApiGUIEventDrawing->GetROIOffsetX();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint ROIOffsetY
        {
            get
            {
                uint value = this.m_pIStCallbackParamStApiGUIEventDrawing->GetROIOffsetY();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint ROIWidth
        {
            get
            {
                uint value = this.m_pIStCallbackParamStApiGUIEventDrawing->GetROIWidth();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint ROIHeight
        {
            get
            {
                uint value = this.m_pIStCallbackParamStApiGUIEventDrawing->GetROIHeight();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint DisplayWidth
        {
            get
            {
                uint value = this.m_pIStCallbackParamStApiGUIEventDrawing->GetDisplayWidth();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint DisplayHeight
        {
            get
            {
                uint value = this.m_pIStCallbackParamStApiGUIEventDrawing->GetDisplayHeight();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe IntPtr GetDC()
        {
            IntPtr value = this.m_pIStCallbackParamStApiGUIEventDrawing->GetDC();
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiIPVideoFilerClose.
    /// </summary>
    internal class CStCallbackParamStApiIPVideoFilerClose : CStCallbackParamBase, IStCallbackParamStApiIPVideoFilerClose
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiIPVideoFilerClose.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiIPVideoFilerClose* m_pIStCallbackParamStApiIPVideoFilerClose;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiIPVideoFilerClose(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiIPVideoFilerClose = (StApi.IStCallbackParamStApiIPVideoFilerClose*)handle.ToPointer();
        }

        public unsafe IStVideoFiler GetIStVideoFiler()
        {
            IStVideoFiler value = new CStVideoFilerInside((IntPtr)this.m_pIStCallbackParamStApiIPVideoFilerClose->GetIStVideoFiler());
            GC.KeepAlive(this);
            return value;
        }

        public unsafe string FileName
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStCallbackParamStApiIPVideoFilerClose->GetFileName());
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiIPVideoFilerError.
    /// </summary>
    internal class CStCallbackParamStApiIPVideoFilerError : CStCallbackParamBase, IStCallbackParamStApiIPVideoFilerError
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiIPVideoFilerError.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiIPVideoFilerError* m_pIStCallbackParamStApiIPVideoFilerError;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiIPVideoFilerError(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiIPVideoFilerError = (StApi.IStCallbackParamStApiIPVideoFilerError*)handle.ToPointer();
        }

        public unsafe IStVideoFiler GetIStVideoFiler()
        {
            IStVideoFiler value = new CStVideoFilerInside((IntPtr)this.m_pIStCallbackParamStApiIPVideoFilerError->GetIStVideoFiler());
            GC.KeepAlive(this);
            return value;
        }

        public unsafe Beltevio.GenApiDotNET.GenericException GetException()
        {
            Beltevio.GenApiDotNET.GenericException value = (Beltevio.GenApiDotNET.GenericException)Module1.ToManagedException(this.m_pIStCallbackParamStApiIPVideoFilerError->GetException());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiIPVideoFilerOpen.
    /// </summary>
    internal class CStCallbackParamStApiIPVideoFilerOpen : CStCallbackParamBase, IStCallbackParamStApiIPVideoFilerOpen
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiIPVideoFilerOpen.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiIPVideoFilerOpen* m_pIStCallbackParamStApiIPVideoFilerOpen;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiIPVideoFilerOpen(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiIPVideoFilerOpen = (StApi.IStCallbackParamStApiIPVideoFilerOpen*)handle.ToPointer();
        }

        public unsafe IStVideoFiler GetIStVideoFiler()
        {
            IStVideoFiler value = new CStVideoFilerInside((IntPtr)this.m_pIStCallbackParamStApiIPVideoFilerOpen->GetIStVideoFiler());
            GC.KeepAlive(this);
            return value;
        }

        public unsafe string FileName
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStCallbackParamStApiIPVideoFilerOpen->GetFileName());
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiTLDeviceListUpdated.
    /// </summary>
    internal class CStCallbackParamStApiTLDeviceListUpdated : CStCallbackParamBase, IStCallbackParamStApiTLDeviceListUpdated
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiTLDeviceListUpdated.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiTLDeviceListUpdated* m_pIStCallbackParamStApiTLDeviceListUpdated;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiTLDeviceListUpdated(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiTLDeviceListUpdated = (StApi.IStCallbackParamStApiTLDeviceListUpdated*)handle.ToPointer();
        }

        public unsafe IStInterface GetIStInterface()
        {
            IStInterface value = new CStInterface((IntPtr)this.m_pIStCallbackParamStApiTLDeviceListUpdated->GetIStInterface());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiTLInterfaceListUpdated.
    /// </summary>
    internal class CStCallbackParamStApiTLInterfaceListUpdated : CStCallbackParamBase, IStCallbackParamStApiTLInterfaceListUpdated
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiTLInterfaceListUpdated.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiTLInterfaceListUpdated* m_pIStCallbackParamStApiTLInterfaceListUpdated;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiTLInterfaceListUpdated(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiTLInterfaceListUpdated = (StApi.IStCallbackParamStApiTLInterfaceListUpdated*)handle.ToPointer();
        }

        public unsafe IStSystem GetIStSystem()
        {
            IStSystem value = new CStSystemInside((IntPtr)this.m_pIStCallbackParamStApiTLInterfaceListUpdated->GetIStSystem());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI parameter of CStCallbackParamStApiTLInterfaceClosing.
    /// </summary>
    internal class CStCallbackParamStApiTLInterfaceClosing : CStCallbackParamBase, IStCallbackParamStApiTLInterfaceClosing
    {
        /// <summary>
        /// the pointer of StAPI CStCallbackParamStApiTLInterfaceClosing.
        /// </summary>
        unsafe private StApi.IStCallbackParamStApiTLInterfaceClosing* m_pIStCallbackParamStApiTLInterfaceClosing;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStCallbackParamStApiTLInterfaceClosing(IntPtr handle) : base(handle)
        {
            m_pIStCallbackParamStApiTLInterfaceClosing = (StApi.IStCallbackParamStApiTLInterfaceClosing*)handle.ToPointer();
        }

        public unsafe IStInterface GetIStInterface()
        {
            IStInterface value = new CStInterface((IntPtr)this.m_pIStCallbackParamStApiTLInterfaceClosing->GetIStInterface());
            GC.KeepAlive(this);
            return value;
        }
    }

    /// <summary>
    /// StAPI data buffer of CStGraphDataBuffer.
    /// </summary>
    internal class CStGraphDataBufferResizableInside : CStGraphDataBuffer, IStGraphDataBufferResizable
    {
        /// <summary>
        /// the pointer of StAPI CStGraphDataBufferResizable.
        /// </summary>
        unsafe private StApi.IStGraphDataBufferResizable* m_pIStGraphDataBufferResizable;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStGraphDataBufferResizableInside(IntPtr handle) : base(handle)
        {
            m_pIStGraphDataBufferResizable = (StApi.IStGraphDataBufferResizable*)handle.ToPointer();
        }

        /// <summary>
        /// Takes over another buffer's graph: its type, entries, info and user context.
        /// </summary>
        public unsafe void CopyGraphData(IStGraphDataBuffer graphDataBuffer)
        {
            try
            {
                m_pIStGraphDataBufferResizable->CopyGraphData((StApi.IStGraphDataBuffer*)graphDataBuffer.Handle.ToPointer());
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Gives the buffer dataCount zero entries of the number data type, from the list's
        /// allocator.
        /// </summary>
        public unsafe void Resize(eStNumberDataType numberDataType, uint dataCount)
        {
            try
            {
                m_pIStGraphDataBufferResizable->Resize((int)numberDataType, dataCount);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void SetGraphDataInfoUint32(eStGraphDataInfoUint32 graphDataInfo, uint value)
        {
            try
            {
                m_pIStGraphDataBufferResizable->SetGraphDataInfoUint32((int)graphDataInfo, value);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void SetGraphDataInfoFloat64(eStGraphDataInfoFloat64 graphDataInfoF, double value)
        {
            try
            {
                m_pIStGraphDataBufferResizable->SetGraphDataInfoFloat64((int)graphDataInfoF, value);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }
    }

    /// <summary>
    /// Software feature for video filing.
    /// </summary>
    internal class CStVideoFilerInside : CStFiler, IStVideoFiler
    {
        /// <summary>
        /// the pointer of StAPI VideoFiler.
        /// </summary>
        unsafe private StApi.IStVideoFiler* m_pIStVideoFiler;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStVideoFilerInside(IntPtr handle) : base(handle)
        {
            m_pIStVideoFiler = (StApi.IStVideoFiler*)handle.ToPointer();
        }

        public unsafe eStVideoFileFormat VideoFileFormat
        {
            get
            {
                eStVideoFileFormat value = (eStVideoFileFormat)m_pIStVideoFiler->GetVideoFileFormat();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStVideoFiler->SetVideoFileFormat((int)value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe eStVideoFileCompression VideoFileCompression
        {
            get
            {
                eStVideoFileCompression value = (eStVideoFileCompression)m_pIStVideoFiler->GetVideoFileCompression();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStVideoFiler->SetVideoFileCompression((int)value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe double FPS
        {
            get
            {
                double value = m_pIStVideoFiler->GetFPS();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStVideoFiler->SetFPS(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe void RegisterFileName(string fileName)
        {
            m_pIStVideoFiler->RegisterFileName(fileName);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Appends the image to the current file; a gap after the last frame number repeats the last
        /// frame.
        /// </summary>
        public unsafe void RegisterIStImage(IStImage image, uint frameNumber)
        {
            try
            {
                m_pIStVideoFiler->RegisterIStImage(Module1.ToNativeImage(image.Handle), frameNumber);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe bool IsStopped
        {
            get
            {
                bool stopped = m_pIStVideoFiler->IsStopped();
                GC.KeepAlive(this);
                return stopped;
            }
        }

        public unsafe void Reset()
        {
            try
            {
                m_pIStVideoFiler->Reset();
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe uint Quality
        {
            get
            {
                uint value = m_pIStVideoFiler->GetQuality();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStVideoFiler->SetQuality(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe bool ReverseY
        {
            get
            {
                bool value = m_pIStVideoFiler->GetReverseY();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStVideoFiler->SetReverseY(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe uint MaximumFrameCountPerFile
        {
            get
            {
                uint value = m_pIStVideoFiler->GetMaximumFrameCountPerFile();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStVideoFiler->SetMaximumFrameCountPerFile(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }
    }

    /// <summary>
    /// Software feature for video convert.
    /// </summary>
    internal class CStPixelFormatConverterInside : CStConverter, IStPixelFormatConverter
    {
        /// <summary>
        /// the pointer of StAPI IStPixelFormatConverter.
        /// </summary>
        unsafe private StApi.IStPixelFormatConverter* m_pIStPixelFormatConverter;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStPixelFormatConverterInside(IntPtr handle) : base(handle)
        {
            m_pIStPixelFormatConverter = (StApi.IStPixelFormatConverter*)handle.ToPointer();
        }

        /// <summary>
        /// The format the converter converts into; one it does not compute throws.
        /// </summary>
        public unsafe eStPixelFormatNamingConvention DestinationPixelFormat
        {
            get
            {
                eStPixelFormatNamingConvention value = Module1.ToManagedPixelFormat(m_pIStPixelFormatConverter->GetDestinationPixelFormat());
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                StApi.EStPixelFormatNamingConvention_t format = Module1.MapPixelFormat(value);
                try
                {
                    m_pIStPixelFormatConverter->SetDestinationPixelFormat(format);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe bool ReverseY
        {
            get
            {
                bool value = m_pIStPixelFormatConverter->GetReverseY();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStPixelFormatConverter->SetReverseY(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe eStBayerInterpolationMethod BayerInterpolationMethod
        {
            get
            {
                eStBayerInterpolationMethod value = (eStBayerInterpolationMethod)m_pIStPixelFormatConverter->GetBayerInterpolationMethod();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStPixelFormatConverter->SetBayerInterpolationMethod((int)value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe double GammaValue
        {
            get
            {
                double value = m_pIStPixelFormatConverter->GetGammaValue();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStPixelFormatConverter->SetGammaValue(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe bool DestinationPixelFormatNodeLock
        {
            get
            {
                bool value = m_pIStPixelFormatConverter->GetDestinationPixelFormatNodeLock();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStPixelFormatConverter->SetDestinationPixelFormatNodeLock(value);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// GUI component fo IStDeviceSelectionWnd.
    /// </summary>
    internal class CStDeviceSelectionWndInside : CStWnd, IStDeviceSelectionWnd
    {
        /// <summary>
        /// the pointer of StAPI IStDeviceSelectionWnd.
        /// </summary>
        unsafe private StApi.IStDeviceSelectionWnd* m_pIStDeviceSelectionWnd;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStDeviceSelectionWndInside(IntPtr handle) : base(handle)
        {
            m_pIStDeviceSelectionWnd = (StApi.IStDeviceSelectionWnd*)handle.ToPointer();
        }

        public unsafe void RegisterTargetIStSystem(IStSystem system)
        {
            m_pIStDeviceSelectionWnd->RegisterTargetIStSystem(Module1.ToSystemPointer(system.Handle));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Registers each system of the array.
        /// </summary>
        public void RegisterTargetStSystemList(CStSystemArray systemArray)
        {
            foreach (CStSystem system in systemArray)
            {
                RegisterTargetIStSystem(system);
            }
        }

        /// <summary>
        /// The interface and device info the user picked, or null ones when nothing was picked.
        /// </summary>
        public unsafe void GetSelectedDeviceInfo(out IStInterface iInterface, out IStDeviceInfo deviceInfo)
        {
            m_pIStDeviceSelectionWnd->GetSelectedDeviceInfo(out StApi.IStInterface* pIStInterface, out StApi.IStDeviceInfo* pIStDeviceInfo);
            iInterface = pIStInterface == null ? null : new CStInterface((IntPtr)pIStInterface);
            deviceInfo = pIStDeviceInfo == null ? null : new CStDeviceInfo((IntPtr)pIStDeviceInfo);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// GUI component fo IStImageDisplayWnd.
    /// </summary>
    internal class CStImageDisplayWndInside : CStWnd, IStImageDisplayWnd
    {
        /// <summary>
        /// the pointer of StAPI IStImageDisplayWnd.
        /// </summary>
        unsafe private StApi.IStImageDisplayWnd* m_pIStImageDisplayWnd;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStImageDisplayWndInside(IntPtr handle) : base(handle)
        {
            m_pIStImageDisplayWnd = (StApi.IStImageDisplayWnd*)handle.ToPointer();
        }

        /// <summary>
        /// Shows a copy of the image, made in the window's own buffer.
        /// </summary>
        public unsafe void RegisterIStImage(IStImage image)
        {
            try
            {
                m_pIStImageDisplayWnd->RegisterIStImage(Module1.ToNativeImage(image.Handle));
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe bool HasImage
        {
            get
            {
                bool value = m_pIStImageDisplayWnd->HasImage();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe IStImage GetRegisteredIStImage()
        {
            try
            {
                IStImage image = new CStImage((IntPtr)m_pIStImageDisplayWnd->GetRegisteredIStImage());
                GC.KeepAlive(this);
                return image;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// The registered image as the window shows it, converted by its pixel format converter.
        /// </summary>
        public unsafe IStImage GetConvertedIStImage()
        {
            try
            {
                IStImage image = new CStImage((IntPtr)m_pIStImageDisplayWnd->GetConvertedIStImage());
                GC.KeepAlive(this);
                return image;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void ScreenToImage(ref int x, ref int y)
        {
            m_pIStImageDisplayWnd->ScreenToImage(ref x, ref y);
            GC.KeepAlive(this);
        }

        public unsafe IStPixelFormatConverter GetIStPixelFormatConverter()
        {
            IStPixelFormatConverter converter = new CStPixelFormatConverterInside((IntPtr)m_pIStImageDisplayWnd->GetIStPixelFormatConverter());
            GC.KeepAlive(this);
            return converter;
        }

        public unsafe eStPreviewPixelFormatMode PreviewPixelFormatMode
        {
            get
            {
                eStPreviewPixelFormatMode value = (eStPreviewPixelFormatMode)m_pIStImageDisplayWnd->GetPreviewPixelFormatMode();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStImageDisplayWnd->SetPreviewPixelFormatMode((int)value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe int ScrollHMaximum
        {
            get
            {
                int value = m_pIStImageDisplayWnd->GetScrollHMaximum();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe int ScrollHPosition
        {
            get
            {
                int value = m_pIStImageDisplayWnd->GetScrollHPosition();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStImageDisplayWnd->SetScrollHPosition(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int ScrollVMaximum
        {
            get
            {
                int value = m_pIStImageDisplayWnd->GetScrollVMaximum();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe int ScrollVPosition
        {
            get
            {
                int value = m_pIStImageDisplayWnd->GetScrollVPosition();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStImageDisplayWnd->SetScrollVPosition(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int RefreshInterval
        {
            get
            {
                int value = m_pIStImageDisplayWnd->GetRefreshInterval();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStImageDisplayWnd->SetRefreshInterval(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe eStZoomMode ZoomMode
        {
            get
            {
                eStZoomMode value = (eStZoomMode)m_pIStImageDisplayWnd->GetZoomMode();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStImageDisplayWnd->SetZoomMode((int)value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe double ManualZoomMagnification
        {
            get
            {
                double value = m_pIStImageDisplayWnd->GetManualZoomMagnification();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStImageDisplayWnd->SetManualZoomMagnification(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe eStBackgroundStyle BackgroundStyle
        {
            get
            {
                eStBackgroundStyle value = (eStBackgroundStyle)m_pIStImageDisplayWnd->GetBackgroundStyle();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStImageDisplayWnd->SetBackgroundStyle((int)value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe uint ForegroundColor
        {
            get
            {
                uint value = m_pIStImageDisplayWnd->GetForegroundColor();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStImageDisplayWnd->SetForegroundColor(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe uint BackgroundColor
        {
            get
            {
                uint value = m_pIStImageDisplayWnd->GetBackgroundColor();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStImageDisplayWnd->SetBackgroundColor(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe bool BuiltInDrawingToolbar
        {
            get
            {
                bool value = m_pIStImageDisplayWnd->GetBuiltInDrawingToolbar();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStImageDisplayWnd->SetBuiltInDrawingToolbar(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool EnableDrawingOnSavingImage
        {
            get
            {
                bool value = m_pIStImageDisplayWnd->GetEnableDrawingOnSavingImage();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStImageDisplayWnd->SetEnableDrawingOnSavingImage(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe IStDrawingTool GetIStDrawingTool()
        {
            IStDrawingTool tool = new CStDrawingTool((IntPtr)m_pIStImageDisplayWnd->GetIStDrawingTool());
            GC.KeepAlive(this);
            return tool;
        }

        /// <summary>
        /// Takes over the stream buffer of a handle from CStStreamBuffer.MoveHandle; the window
        /// gives it back at the next registration or ReleaseRegisteredCStStreamBuffer.
        /// </summary>
        public unsafe void RegisterCStStreamBuffer(IntPtr handle)
        {
            m_pIStImageDisplayWnd->RegisterIStStreamBuffer((StApi.IStStreamBufferReleasable*)handle.ToPointer());
            GC.KeepAlive(this);
        }

        public unsafe void ReleaseRegisteredCStStreamBuffer()
        {
            m_pIStImageDisplayWnd->ReleaseRegisteredIStStreamBuffer();
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// GUI component fo IStNodeMapDisplayWnd.
    /// </summary>
    internal class CStNodeMapDisplayWndInside : CStWnd, IStNodeMapDisplayWnd
    {
        /// <summary>
        /// the pointer of StApi.IStNodeMapDisplayWnd.
        /// </summary>
        unsafe private StApi.IStNodeMapDisplayWnd* m_pIStNodeMapDisplayWnd;

        /// <summary>
        /// Wraps the native object; the base constructor rejects a zero handle.
        /// </summary>
        public unsafe CStNodeMapDisplayWndInside(IntPtr handle) : base(handle)
        {
            m_pIStNodeMapDisplayWnd = (StApi.IStNodeMapDisplayWnd*)handle.ToPointer();
        }

        /// <summary>
        /// Adds the tree of the node's features under the caption; the returned key removes it again.
        /// </summary>
        public unsafe IntPtr RegisterINode(Beltevio.GenApiDotNET.INode rootNode, string caption)
        {
            IntPtr registered = m_pIStNodeMapDisplayWnd->RegisterINode(rootNode.Handle, caption);
            GC.KeepAlive(this);
            return registered;
        }

        public unsafe void DeregisterINode(IntPtr hRegistered)
        {
            try
            {
                m_pIStNodeMapDisplayWnd->DeregisterINode(hRegistered);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe bool AlphabeticMode
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetAlphabeticMode();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetAlphabeticMode(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe Beltevio.GenApiDotNET.eVisibility Visibility
        {
            get
            {
                Beltevio.GenApiDotNET.eVisibility value = (Beltevio.GenApiDotNET.eVisibility)m_pIStNodeMapDisplayWnd->GetVisibility();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStNodeMapDisplayWnd->SetVisibility((int)value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe void Expand()
        {
            m_pIStNodeMapDisplayWnd->Expand();
            GC.KeepAlive(this);
        }

        public unsafe void Collapse()
        {
            m_pIStNodeMapDisplayWnd->Collapse();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads the values of the features shown again.
        /// </summary>
        public unsafe void Refresh()
        {
            m_pIStNodeMapDisplayWnd->Refresh();
            GC.KeepAlive(this);
        }

        public unsafe bool EnablePolling
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetEnablePolling();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetEnablePolling(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool VisibleAlphabeticMode
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetVisibleAlphabeticMode();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetVisibleAlphabeticMode(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool VisibleExpand
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetVisibleExpand();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetVisibleExpand(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool VisibleCollapse
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetVisibleCollapse();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetVisibleCollapse(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool VisibleRefresh
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetVisibleRefresh();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetVisibleRefresh(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool VisiblePolling
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetVisiblePolling();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetVisiblePolling(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool VisibleVisibility
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetVisibleVisibility();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetVisibleVisibility(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool VisibleDescription
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetVisibleDescription();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetVisibleDescription(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool VisibleDescriptionSampleCode
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetVisibleDescriptionSampleCode();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetVisibleDescriptionSampleCode(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool VisibleFilter
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetVisibleFilter();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetVisibleFilter(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string FilterText
        {
            get
            {
                string value = Module1.ToManagedString(m_pIStNodeMapDisplayWnd->GetFilterText());
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetFilterText(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool EnableFilter
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetEnableFilter();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetEnableFilter(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool EnableRegularExpression
        {
            get
            {
                bool value = m_pIStNodeMapDisplayWnd->GetEnableRegularExpression();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                m_pIStNodeMapDisplayWnd->SetEnableRegularExpression(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe eStDisplayNodeMaskType DisplayNodeMaskType
        {
            get
            {
                eStDisplayNodeMaskType value = (eStDisplayNodeMaskType)m_pIStNodeMapDisplayWnd->GetDisplayNodeMaskType();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                try
                {
                    m_pIStNodeMapDisplayWnd->SetDisplayNodeMaskType((int)value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe string GetFavoriteListName(uint favoriteListIndex)
        {
            try
            {
                string name = Module1.ToManagedString(m_pIStNodeMapDisplayWnd->GetFavoriteListName(favoriteListIndex));
                GC.KeepAlive(this);
                return name;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void SetFavoriteListName(uint favoriteListIndex, string strListName)
        {
            try
            {
                m_pIStNodeMapDisplayWnd->SetFavoriteListName(favoriteListIndex, strListName);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void RegisterFavoriteNode(Beltevio.GenApiDotNET.INode node, uint favoriteListIndex)
        {
            try
            {
                m_pIStNodeMapDisplayWnd->RegisterFavoriteNode(node.Handle, favoriteListIndex);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void UnregisterFavoriteNode(Beltevio.GenApiDotNET.INode node, uint favoriteListIndex)
        {
            try
            {
                m_pIStNodeMapDisplayWnd->UnregisterFavoriteNode(node.Handle, favoriteListIndex);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }
    }

    #endregion

    /// <summary>
    /// StApi processing callback event handler.
    /// 
    /// Called when an event occurs in StApi functions.
    /// </summary>
    public delegate void CallbackEventHandler(IStCallbackParamBase @base, object[] param);

    /// <summary>
    /// Managed Allocation StApi.
    /// </summary>
    public interface IStAllocatorManaged
    {
        /// <summary>
        /// Called when StApi attempts to acquire a allocate memory region.
        /// </summary>
        /// <param name="size">memory size</param>
        /// <param name="context">your own User data</param>
        /// <returns>Return the alocated memory region.
        /// Return null to allow StApi to take over one allocation.</returns>
        byte[] Allocate(UInt32 size, out Object context);

        /// <summary>
        /// Called when StApi attempts to free a allocate memory region.
        /// </summary>
        /// <param name="size">memory size</param>
        /// <param name="context">your own User data</param>
        void Deallocate(UInt32 size, Object context);

        /// <summary>
        /// Called when StApi attempts to unregister StAllocatorManaged.
        /// </summary>
        void OnDeregister();
    }

    /// <summary>
    /// Manipulate brightness and hue.
    /// </summary>
    public interface IStBalanceRatioFilter : IStFilter
    {
        /// <summary>
        /// Get intensity ratio of RGB color.
        /// </summary>
        /// <param name="balanceRatioSelector">color</param>
        /// <returns>intensity ratio</returns>
        double GetBalanceRatio(eStBalanceRatioSelector balanceRatioSelector);

        /// <summary>
        /// Set intensity ratio of RGB color.
        /// </summary>
        /// <param name="balanceRatioSelector">color</param>
        /// <param name="value">intensity ratio</param>
        void SetBalanceRatio(eStBalanceRatioSelector balanceRatioSelector, double value);

        /// <summary>
        /// Get offset value of RGB color before Gain adjusting.
        /// </summary>
        /// <param name="balanceRatioSelector">color</param>
        /// <returns>offset value</returns>
        int GetOffsetLevelBeforeGain(eStBalanceRatioSelector balanceRatioSelector);

        /// <summary>
        /// Set offset value of RGB color before Gain adjusting.
        /// </summary>
        /// <param name="balanceRatioSelector">color</param>
        /// <param name="value">offset value</param>
        void SetOffsetLevelBeforeGain(eStBalanceRatioSelector balanceRatioSelector, int value);

        /// <summary>
        /// Get offset value of RGB color after Gain adjusting.
        /// </summary>
        /// <param name="balanceRatioSelector">color</param>
        /// <returns>offset value</returns>
        int GetOffsetLevelAfterGain(eStBalanceRatioSelector balanceRatioSelector);

        /// <summary>
        /// Set offset value of RGB color after Gain adjusting.
        /// </summary>
        /// <param name="balanceRatioSelector">color</param>
        /// <param name="value">offset value</param>
        void SetOffsetLevelAfterGain(eStBalanceRatioSelector balanceRatioSelector, int value);

        /// <summary>
        /// Auto Color Balance.
        /// Auto adjust RGB ratio.
        /// </summary>
        eStBalanceWhiteAuto BalanceWhiteAuto { get; set; }

    }

    #region callback param

    /// <summary>
    /// The base interface of StApi event data.
    /// </summary>
    public interface IStCallbackParamBase
    {
        /// <summary>
        /// Event types.
        /// </summary>
        eStCallbackType CallbackType { get; }
    }

    /// <summary>
    /// StApi event data regarding GenTL error events.
    /// </summary>
    public interface IStCallbackParamGenTLEventError : IStCallbackParamBase
    {
        /// <summary>
        /// GenTL error code.
        /// </summary>
        int GCError { get; }

        /// <summary>
        /// Description.
        /// </summary>
        String Description { get; }
    }

    /// <summary>
    /// StApi event data regarding GenTL error events.(Interface module)
    /// </summary>
    public interface IStCallbackParamGenTLEventErrorIF : IStCallbackParamGenTLEventError
    {
        /// <summary>
        /// StInterface object.
        /// For details on the member methods, follow the IStInterface reference.
        /// </summary>
        IStInterface GetIStInterface();
    }

    /// <summary>
    /// StApi event data regarding GenTL error events.(Device module)
    /// </summary>
    public interface IStCallbackParamGenTLEventErrorDEV : IStCallbackParamGenTLEventError
    {
        /// <summary>
        /// StDevice object.
        /// For details on the member methods, follow the IStDevice reference.
        /// </summary>
        IStDevice GetIStDevice();
    }

    /// <summary>
    /// StApi event data regarding GenTL error events.(StreamBuffer module)
    /// </summary>
    public interface IStCallbackParamGenTLEventErrorSB : IStCallbackParamGenTLEventError
    {
        /// <summary>
        /// StStreamBuffer object.
        /// For details on the member methods, follow the IStStreamBuffer reference.
        /// </summary>
        IStStreamBuffer GetIStStreamBuffer();
    }

    /// <summary>
    /// StApi event data regarding GenTL error events.(DataStream module)
    /// </summary>
    public interface IStCallbackParamGenTLEventErrorDS : IStCallbackParamGenTLEventError
    {
        /// <summary>
        /// StDataStream object.
        /// For details on the member methods, follow the IStDataStream reference.
        /// </summary>
        IStDataStream GetIStDataStream();
    }

    /// <summary>
    /// StApi event data regarding GenTL error events.(TransportLayer module)
    /// </summary>
    public interface IStCallbackParamGenTLEventErrorTL : IStCallbackParamGenTLEventError
    {
        /// <summary>
        /// StSystem object.
        /// For details on the member methods, follow the IStSystem reference.
        /// </summary>
        IStSystem GetIStSystem();
    }

    /// <summary>
    /// StApi event data regarding GenTL new buffer events.
    /// </summary>
    public interface IStCallbackParamGenTLEventNewBuffer : IStCallbackParamBase
    {
        /// <summary>
        /// StIDataStream object.
        /// For details on the member methods, follow the IStDataStream reference.
        /// </summary>
        IStDataStream GetIStDataStream();
    }

    /// <summary>
    /// StApi event data regarding GUI base window events.
    /// </summary>
    public interface IStCallbackParamStApiGUIEventBaseWnd : IStCallbackParamBase
    {
        /// <summary>
        /// StWnd object.
        /// For details on the member methods, follow the IStWnd reference.
        /// </summary>
        IStWnd GetIStWnd();
    }

    /// <summary>
    /// StApi event data regarding GUI error window events.
    /// </summary>
    public interface IStCallbackParamStApiGUIEventBaseWndError : IStCallbackParamStApiGUIEventBaseWnd
    {
        /// <summary>
        /// Return the exception object.
        /// </summary>
        GenericException GetException();
    }

    /// <summary>
    /// StApi event data regarding GUI close window events.
    /// </summary>
    public interface IStCallbackParamStApiGUIEventBaseWndClose : IStCallbackParamStApiGUIEventBaseWnd
    {
        /// <summary>
        /// Cancel window closing.
        /// </summary>
        void CancelClose();
    }

    /// <summary>
    /// StApi event data regarding GUI drawing events.
    /// </summary>
    public interface IStCallbackParamStApiGUIEventDrawing : IStCallbackParamStApiGUIEventBaseWnd
    {
        /// <summary>
        /// StImage object.
        /// For details on the member methods, follow the IStImage reference.
        /// </summary>
        IStImage GetIStImage();

        /// <summary>
        /// ROI OffsetX of the image.
        /// </summary>
        UInt32 ROIOffsetX { get; }

        /// <summary>
        /// ROI OffsetY of the image.
        /// </summary>
        UInt32 ROIOffsetY { get; }

        /// <summary>
        /// ROI Width of the image.
        /// </summary>
        UInt32 ROIWidth { get; }

        /// <summary>
        /// ROI Height of the image.
        /// </summary>
        UInt32 ROIHeight { get; }

        /// <summary>
        /// The display width that was used when receiving a user-drawing event.
        /// </summary>
        UInt32 DisplayWidth { get; }

        /// <summary>
        /// The display height that was used when receiving a user-drawing event.
        /// </summary>
        UInt32 DisplayHeight { get; }

        /// <summary>
        /// Get the device context.
        /// </summary>
        IntPtr GetDC();
    }

    /// <summary>
    /// StApi event data regarding IPVideoFiler Close events.
    /// </summary>
    public interface IStCallbackParamStApiIPVideoFilerClose : IStCallbackParamBase
    {
        /// <summary>
        /// StIPVideoFiler object.
        /// </summary>
        IStVideoFiler GetIStVideoFiler();

        /// <summary>
        /// Closed FileName.
        /// </summary>
        String FileName { get; }
    }

    #endregion
}
