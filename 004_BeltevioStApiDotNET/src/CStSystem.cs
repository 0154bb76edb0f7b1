using System;

// System
using System.Collections.Generic;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi システムインターフェース クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStSystem インターフェイス
    /// </summary>
    public partial class CStSystem : IStSystem, IDisposable
    {
        #region デストラクタ

        /// <summary>
        /// 資源の解放
        /// </summary>
        /// <param name="disposing">Dispose() から呼び出された場合 true</param>
        protected virtual void Dispose( bool disposing )
        {
            // Only the explicit path disposes managed members; finalization restricts itself to
            // native memory because other managed objects may already be gone.
            if ( disposing )
            {
                this.DisposeResources();
            }
            else
            {
                this.ReleaseUnmanagedMemory();
            }
        }

        /// <summary>
        /// CStSystem デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Skips finalization so native memory is not released twice.
            GC.SuppressFinalize( this );
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        ///  最初の使用可能なデバイスを保持する Beltevio.StApiDotNET.CStDevice インスタンスの新規生成
        /// </summary>
        /// <returns>Beltevio.StApiDotNET.CStDevice インスタンス</returns>
        public CStDevice CreateFirstStDevice()
        {
            // Opens the first available device with CONTROL access.
            return this.CreateFirstStDevice( eDeviceAccessFlags.CONTROL );
        }

        /// <summary>
        ///  インスタンスハンドルの取得
        /// </summary>
        /// <returns> インスタンスハンドル ( IntPtr )</returns>
        public unsafe IntPtr Handle
        {
            get
            {
                // Returns zero after disposal because the pointer is cleared then; callers should
                // not pass a zero handle on.
                IntPtr ptr = new IntPtr( this.m_pIStSystem );
                return ptr;
            }
        }

        /// <summary>
        ///  デリゲートの登録 (コールバック実行時のパラメータ付き)
        /// </summary>
        /// <param name="handler">コールバック実行時に実行されるメソッド</param>
        /// <param name="param">コールバック実行時のパラメータ</param>
        /// <returns>登録されたデリゲートを特定する識別子</returns>
        public unsafe IntPtr RegisterCallbackMethod( CallbackEventHandler handler, object[] param )
        {
            IntPtr retptr;

            IntPtr ptr = new IntPtr( this.m_pIStSystem );
            // Each registration gets its own CCallback bound to this system's native pointer.
            CCallback ccb = new CCallback( ptr );
            retptr = ccb.RegisterMethod( handler, param );
            // Identifiers must be unique; Dictionary.Add throws on a repeat.
            this.m_Dict.Add( retptr, ccb );
            return retptr;
        }

        /// <summary>
        ///  デリゲートの登録 (コールバック実行時のパラメータなし)
        /// </summary>
        /// <param name="handler">コールバック実行時に実行されるメソッド</param>
        /// <returns>登録されたデリゲートを特定する識別子</returns>
        public IntPtr RegisterCallbackMethod( CallbackEventHandler handler )
        {
            // Registers the handler with no parameters, passing null.
            return this.RegisterCallbackMethod( handler, null );
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Unlike the inside wrapper this holds the releasable interface, so this class owns the
        /// native system.
        /// </summary>
        private unsafe StApi.IStSystemReleasable* m_pIStSystem;
        private Dictionary<IntPtr, CCallback> m_Dict;

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// m_pIStSystem の状態確認
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Null after disposal; guards every member from dereferencing a released system.
            if ( this.m_pIStSystem == null )
            {
                throw new InvalidOperationException( "System has been disposed" );
            }
        }

        #endregion
    }
}
