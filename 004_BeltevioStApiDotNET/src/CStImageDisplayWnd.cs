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

        #endregion

        #region メンバ変数

        /// <summary>
        /// Native allocator that must stay valid while the window can allocate image memory.
        /// </summary>
        private unsafe CStAllocatorNative* m_pCStAllocatorNative;

        #endregion
    }
}
