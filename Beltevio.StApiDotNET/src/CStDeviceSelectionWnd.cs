using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi デバイス選択ウィンドウ クラス (StApi Device selection window class)
    /// 
    ///  関連 Beltevio.StApiDotNET.IStDeviceSelectionWnd インターフェイス
    /// </summary>
    public partial class CStDeviceSelectionWnd : CStWnd, IStDeviceSelectionWnd, IDisposable
    {
        #region コンストラクタ

        /// <summary>
        ///  CStDeviceSelectionWnd コンストラクタ (新しいウィンドウを作成)
        /// </summary>
        public unsafe CStDeviceSelectionWnd()
            : this( Module1.CreateWnd( (StApi._EStWindowType_t)eStWindowType.DeviceSelection ) )
        {
        }

        /// <summary>
        ///  作成したネイティブウィンドウを保持する
        /// </summary>
        /// <param name="pIStWndReleasable">作成したウィンドウ</param>
        private unsafe CStDeviceSelectionWnd( StApi.IStWndReleasable* pIStWndReleasable )
            : base( (IntPtr)pIStWndReleasable )
        {
            this.m_pIStWndReleasable = pIStWndReleasable;
            this.m_pIStDeviceSelectionWnd = (StApi.IStDeviceSelectionWnd*)pIStWndReleasable;
        }

        #endregion

        #region デストラクタ

        /// <summary>
        /// 資源の解放
        /// </summary>
        /// <param name="disposing">Dispose() から呼び出された場合 true</param>
        protected virtual void Dispose( bool disposing )
        {
            // Explicit disposal also releases managed resources; the finalizer path only frees
            // native memory because other managed objects may already be finalized.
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
        /// CStDeviceSelectionWnd デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Prevents the finalizer from releasing the native window a second time.
            GC.SuppressFinalize( this );
        }
        
        #endregion

        #region メンバメソッド

        /// <summary>
        /// m_pIStDeviceSelectionWnd の状態確認 (Check the status of m_pIStDeviceSelectionWnd)
        /// </summary>
        private unsafe void CheckStatus()
        {
            // A null pointer means the window has been disposed; members call this before touching
            // native code.
            if ( this.m_pIStDeviceSelectionWnd == null )
            {
                throw new InvalidOperationException( "CStDeviceSelectionWnd has been disposed" );
            }
        }

        /// <summary>
        /// The window's members over the same native window, once the window is known to be open.
        /// </summary>
        private unsafe CStDeviceSelectionWndInside Inside
        {
            get
            {
                CheckStatus();
                return new CStDeviceSelectionWndInside( (IntPtr)this.m_pIStDeviceSelectionWnd );
            }
        }

        public void RegisterTargetIStSystem( IStSystem system )
        {
            Inside.RegisterTargetIStSystem( system );
        }

        public void RegisterTargetStSystemList( CStSystemArray systemArray )
        {
            Inside.RegisterTargetStSystemList( systemArray );
        }

        public void GetSelectedDeviceInfo( out IStInterface iInterface, out IStDeviceInfo deviceInfo )
        {
            Inside.GetSelectedDeviceInfo( out iInterface, out deviceInfo );
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Held separately from the window pointer because release goes through the releasable
        /// interface.
        /// </summary>
        private unsafe StApi.IStWndReleasable* m_pIStWndReleasable;

        #endregion
    }
}
