using System;

// System
using System.Collections.Generic;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi ウィンドウ基底インターフェース クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStWnd インターフェイス
    /// </summary>
    public class CStWnd : IStWnd
    {
        #region コンストラクタ

        /// <summary>
        ///  CStWnd コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStWnd( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected; derived windows pass their native window through
            // this base constructor.
            this.m_pIStWnd = (StApi.IStWnd*)ptr.ToPointer();
            if ( this.m_pIStWnd == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStWnd object" );
            }

            // Keeps each CCallback reachable by its identifier for as long as the window keeps it
            // registered.
            this.m_Dict = new Dictionary<IntPtr, CCallback>();
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        ///  デリゲートの登録 (コールバック実行時のパラメータ付き)
        /// </summary>
        /// <param name="handler">コールバック実行時に実行されるメソッド</param>
        /// <param name="param">コールバック実行時のパラメータ</param>
        /// <returns>登録されたデリゲートを特定する識別子</returns>
        public unsafe IntPtr RegisterCallbackMethod( CallbackEventHandler handler, object[] param )
        {
            IntPtr retptr;

            IntPtr ptr = new IntPtr( this.m_pIStWnd );
            // One CCallback per registration, bound to this window's native pointer.
            CCallback ccb = new CCallback( ptr );
            retptr = ccb.RegisterMethod( handler, param );
            // Throws if the identifier is already present, so a duplicate registration fails after
            // the native registration has been made.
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
            // Registers the handler with a null parameter array.
            return this.RegisterCallbackMethod( handler, null );
        }

        /// <summary>
        ///  全デリゲートの登録解除: 保持している CCallback を破棄して空にする
        /// </summary>
        public void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
            GC.KeepAlive( this );
        }

        public IStWndInfo GetIStWndInfo()
        {
            throw new NotImplementedException("windows");
        }

        public IntPtr GetWindowHandle()
        {
            throw new NotImplementedException("windows");
        }

        public string Title
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public void GetPosition( out int x, out int y, out int width, out int height )
        {
            throw new NotImplementedException("windows");
        }

        public void SetPosition( int x, int y, int width, int height )
        {
            throw new NotImplementedException("windows");
        }

        public bool IsVisible
        {
            get { throw new NotImplementedException("windows"); }
        }

        public bool VisibleMenu
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public bool VisibleStatusBar
        {
            get { throw new NotImplementedException("windows"); }
            set { throw new NotImplementedException("windows"); }
        }

        public void SetUserStatusBarText( string value )
        {
            throw new NotImplementedException("windows");
        }

        public void Show( IntPtr hParentWnd, eStWindowMode windowMode )
        {
            throw new NotImplementedException("windows");
        }

        public void Close()
        {
            throw new NotImplementedException("windows");
        }

        public Beltevio.GenApiDotNET.INodeMap GetINodeMap()
        {
            throw new NotImplementedException("windows");
        }

        public void Show( eStWindowMode windowMode )
        {
            throw new NotImplementedException("windows");
        }

        public void DeregisterCallbackMethod( IntPtr handle )
        {
            CCallback.DisposeOne(m_Dict, handle);
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// This base class has no Dispose; releasing is left to derived classes.
        /// </summary>
        private unsafe StApi.IStWnd* m_pIStWnd;
        /// <summary>
        /// Holds each registered CCallback so it is not collected while native code can still call
        /// it.
        /// </summary>
        private Dictionary<IntPtr, CCallback> m_Dict;

        #endregion
    }
}
