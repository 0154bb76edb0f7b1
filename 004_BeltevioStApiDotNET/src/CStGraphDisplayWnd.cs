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
            // Only explicit disposal deregisters callbacks; the finalizer skips it since the
            // managed callback objects may already be finalized.
            if ( disposing )
            {
                // Callbacks are deregistered before native memory is released, so no callback can
                // fire into a released window.
                this.DeregisterCallbackMethods();
                this.ReleaseUnmanagedMemory();
            }
            else
            {
                this.ReleaseUnmanagedMemory();
            }
        }

        /// <summary>
        /// CStGraphDisplayWnd デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Prevents a second native release from the finalizer.
            GC.SuppressFinalize( this );
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        /// 画像の取得
        /// </summary>
        /// <param name="imageBuffer">取得する IStImage を格納したインスタンス</param>
        public void GetIStImage( IStImageBuffer imageBuffer )
        {
            // Forwards with zero for both extra arguments.
            this.GetIStImage( imageBuffer, 0, 0 );
        }

        /// <summary>
        /// m_pIStGraphDisplayWnd の状態確認
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Null once disposed; members call this first.
            if ( this.m_pIStGraphDisplayWnd == null )
            {
                throw new InvalidOperationException( "CStGraphDisplayWnd has been disposed" );
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Native allocator that must outlive the window while it can still allocate.
        /// </summary>
        private unsafe CStAllocatorSpecificTypeNative* m_pCStAllocatorSpecificTypeNative;
        private unsafe StApi.IStWndReleasable* m_pIStWndReleasable;
        private unsafe StApi.IStGraphDisplayWnd* m_pIStGraphDisplayWnd;

        #endregion
    }
}
