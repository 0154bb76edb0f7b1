using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi 画像表示用ウィンドウ クラス
    /// </summary>
    public partial class CStImageDisplayWnd : CStWnd, IStImageDisplayWnd, IDisposable
    {
        #region デストラクタ

        /// <summary>
        /// 資源の解放
        /// </summary>
        /// <param name="disposing">Dispose() から呼び出された場合 true</param>
        protected virtual void Dispose( bool disposing )
        {
            // Only explicit disposal deregisters callbacks; the finalizer path skips it since
            // managed callback objects may be gone.
            if ( disposing )
            {
                // Callbacks are removed before native memory is freed, so none can fire into a
                // released window.
                this.DeregisterCallbackMethods();
                this.ReleaseUnmanagedMemory();
            }
            else
            {
                this.ReleaseUnmanagedMemory();
            }
        }

        /// <summary>
        /// CStImageDisplayWnd デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Prevents a second native release from the finalizer.
            GC.SuppressFinalize( this );
        }
        #endregion
        #region メンバメソッド

        public void RegisterIStImage( IStImage image )
        {
            throw new NotImplementedException("windows");
        }

        public bool HasImage
        {
            get { throw new NotImplementedException("windows"); }
        }

        public IStImage GetRegisteredIStImage()
        {
            throw new NotImplementedException("windows");
        }

        public IStImage GetConvertedIStImage()
        {
            throw new NotImplementedException("windows");
        }

        public void ScreenToImage( ref int x, ref int y )
        {
            throw new NotImplementedException("windows");
        }

        public IStPixelFormatConverter GetIStPixelFormatConverter()
        {
            throw new NotImplementedException("windows");
        }

        public eStPreviewPixelFormatMode PreviewPixelFormatMode
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public int ScrollHMaximum
        {
            get { throw new NotImplementedException("windows"); }
        }

        public int ScrollHPosition
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public int ScrollVMaximum
        {
            get { throw new NotImplementedException("windows"); }
        }

        public int ScrollVPosition
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public int RefreshInterval
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public eStZoomMode ZoomMode
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public double ManualZoomMagnification
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public eStBackgroundStyle BackgroundStyle
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public uint ForegroundColor
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public uint BackgroundColor
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public bool BuiltInDrawingToolbar
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public bool EnableDrawingOnSavingImage
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public IStDrawingTool GetIStDrawingTool()
        {
            throw new NotImplementedException("windows");
        }

        public void RegisterCStStreamBuffer( IntPtr handle )
        {
            throw new NotImplementedException("windows");
        }

        public void ReleaseRegisteredCStStreamBuffer()
        {
            throw new NotImplementedException("windows");
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Native allocator that must stay valid while the window can allocate image memory.
        /// </summary>
        private unsafe CStAllocatorNative* m_pCStAllocatorNative;

        #endregion
    }
}
