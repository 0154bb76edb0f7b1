/*
 * Gives the public image display window its disposal and forwards each image, scroll, zoom, color
 * and drawing member. Each member goes to a CStImageDisplayWndInside created over the same native
 * pointer on every access. Every forwarded call therefore runs CheckStatus first, so any member
 * throws once the window pointer is null. Explicit disposal deregisters callbacks before releasing
 * native memory. The finalizer path, with disposing false, only releases native memory.
 */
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
            if ( disposing )
            {
                // Callbacks are dropped only on explicit disposal. The finalizer path below leaves
                // the dictionary alone.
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
            // SuppressFinalize keeps any finalizer from running Dispose(false) after this explicit
            // disposal.
            GC.SuppressFinalize( this );
        }
        #endregion
        #region メンバメソッド

        /// <summary>
        /// The window's members over the same native window, once the window is known to be open.
        /// </summary>
        private unsafe CStImageDisplayWndInside Inside
        {
            get
            {
                CheckStatus();
                // Built anew on each access, so each get or set of a forwarded property checks the
                // pointer and wraps it again.
                return new CStImageDisplayWndInside( (IntPtr)m_pIStImageDisplayWnd );
            }
        }

        public void RegisterIStImage( IStImage image )
        {
            Inside.RegisterIStImage( image );
        }

        public bool HasImage
        {
            get { return Inside.HasImage; }
        }

        public IStImage GetRegisteredIStImage()
        {
            return Inside.GetRegisteredIStImage();
        }

        public IStImage GetConvertedIStImage()
        {
            return Inside.GetConvertedIStImage();
        }

        public void ScreenToImage( ref int x, ref int y )
        {
            // x and y are passed by reference and updated in place by the Inside call.
            Inside.ScreenToImage( ref x, ref y );
        }

        public IStPixelFormatConverter GetIStPixelFormatConverter()
        {
            return Inside.GetIStPixelFormatConverter();
        }

        public eStPreviewPixelFormatMode PreviewPixelFormatMode
        {
            get { return Inside.PreviewPixelFormatMode; }
            // Setters forward the value unchanged. Any range rule is applied on the native side,
            // not here.
            set { Inside.PreviewPixelFormatMode = value; }
        }

        public int ScrollHMaximum
        {
            // ScrollHMaximum and ScrollVMaximum are read-only. Only the positions can be set.
            get { return Inside.ScrollHMaximum; }
        }

        public int ScrollHPosition
        {
            get { return Inside.ScrollHPosition; }
            set { Inside.ScrollHPosition = value; }
        }

        public int ScrollVMaximum
        {
            get { return Inside.ScrollVMaximum; }
        }

        public int ScrollVPosition
        {
            get { return Inside.ScrollVPosition; }
            set { Inside.ScrollVPosition = value; }
        }

        public int RefreshInterval
        {
            get { return Inside.RefreshInterval; }
            set { Inside.RefreshInterval = value; }
        }

        public eStZoomMode ZoomMode
        {
            get { return Inside.ZoomMode; }
            set { Inside.ZoomMode = value; }
        }

        public double ManualZoomMagnification
        {
            get { return Inside.ManualZoomMagnification; }
            set { Inside.ManualZoomMagnification = value; }
        }

        public eStBackgroundStyle BackgroundStyle
        {
            get { return Inside.BackgroundStyle; }
            set { Inside.BackgroundStyle = value; }
        }

        public uint ForegroundColor
        {
            get { return Inside.ForegroundColor; }
            // Colors are uint values passed through unchanged.
            set { Inside.ForegroundColor = value; }
        }

        public uint BackgroundColor
        {
            get { return Inside.BackgroundColor; }
            set { Inside.BackgroundColor = value; }
        }

        public bool BuiltInDrawingToolbar
        {
            get { return Inside.BuiltInDrawingToolbar; }
            set { Inside.BuiltInDrawingToolbar = value; }
        }

        public bool EnableDrawingOnSavingImage
        {
            get { return Inside.EnableDrawingOnSavingImage; }
            set { Inside.EnableDrawingOnSavingImage = value; }
        }

        public IStDrawingTool GetIStDrawingTool()
        {
            // Each call returns whatever drawing tool object the Inside wrapper builds.
            return Inside.GetIStDrawingTool();
        }

        public void RegisterCStStreamBuffer( IntPtr handle )
        {
            // handle is passed on as given. ReleaseRegisteredCStStreamBuffer is the counterpart
            // call.
            Inside.RegisterCStStreamBuffer( handle );
        }

        public void ReleaseRegisteredCStStreamBuffer()
        {
            Inside.ReleaseRegisteredCStStreamBuffer();
        }

        #endregion

        #region メンバ変数

        private unsafe CStAllocatorNative* m_pCStAllocatorNative;

        #endregion
    }
}
