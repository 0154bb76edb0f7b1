/*
 * Gives the public graph display window its disposal and forwards its graph calls. Each call goes
 * through Inside, a CStGraphDisplayWndInside built fresh over the same native pointer after
 * CheckStatus passes. Explicit disposal first drops the registered callbacks and then releases
 * native memory. The finalizer path only releases native memory.
 */
using System;

// StApi 
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi アプリケーション用 グラフデータビューアウィンドウ クラス
    /// </summary>
    /// <overloads>
    /// CStGraphDisplayWnd
    /// </overloads>

    public partial class CStGraphDisplayWnd : CStWnd, IStGraphDisplayWnd, IDisposable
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
                // Only explicit disposal touches the callback dictionary. The finalizer path skips
                // it.
                this.DeregisterCallbackMethods();
                this.ReleaseUnmanagedMemory();
            }
            else
            {
                this.ReleaseUnmanagedMemory();
            }
        }
        #endregion
        #region メンバメソッド

        /// <summary>
        /// m_pIStGraphDisplayWnd の状態確認
        /// </summary>
        private unsafe void CheckStatus()
        {
            // A null pointer makes every forwarded call throw InvalidOperationException instead of
            // reaching native code.
            if ( this.m_pIStGraphDisplayWnd == null )
            {
                throw new InvalidOperationException( "CStGraphDisplayWnd has been disposed" );
            }
        }

        /// <summary>
        /// The window's members over the same native window, once the window is known to be open.
        /// </summary>
        private unsafe CStGraphDisplayWndInside Inside
        {
            get
            {
                CheckStatus();
                // A new wrapper is built on every access. Each forwarded call therefore runs
                // CheckStatus first.
                return new CStGraphDisplayWndInside( (IntPtr)m_pIStGraphDisplayWnd );
            }
        }

        public void RegisterIStGraphDataBufferList( IStGraphDataBufferList graphDataBufferList )
        {
            Inside.RegisterIStGraphDataBufferList( graphDataBufferList );
        }

        public void Draw( IntPtr hDC, uint width, uint height )
        {
            // hDC, width and height are passed through unchanged.
            Inside.Draw( hDC, width, height );
        }

        public void GetIStImage( IStImageBuffer imageBuffer, uint imageWidth, uint imageHeight )
        {
            // The image buffer is filled by the native window through the Inside wrapper.
            Inside.GetIStImage( imageBuffer, imageWidth, imageHeight );
        }
        #endregion
        #region メンバ変数
        private unsafe StApi.IStGraphDisplayWnd* m_pIStGraphDisplayWnd;

        #endregion
    }
}
