/*
 * Base wrapper for the native windows. It holds the IStWnd pointer for title, position,
 * visibility, menu, status bar, showing, closing and the settings node map, plus a dictionary of
 * callbacks registered on the window. Derived windows pass their native pointer up to this
 * constructor. Show converts native GenTL errors to managed exceptions, while the other calls let
 * exceptions through as raised. The class never releases the native window itself.
 */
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

            // Only a zero handle is rejected. Any other value is taken as a native window pointer
            // as given.
            this.m_pIStWnd = (StApi.IStWnd*)ptr.ToPointer();
            if ( this.m_pIStWnd == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStWnd object" );
            }

            // Created per wrapper instance, so two wrappers over one native window keep separate
            // callback maps.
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
            // Each registration gets its own CCallback, bound to this window's native pointer.
            CCallback ccb = new CCallback( ptr );
            retptr = ccb.RegisterMethod( handler, param );
            // Dictionary.Add throws ArgumentException on an identifier already in the map.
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

        public unsafe IStWndInfo GetIStWndInfo()
        {
            // Wraps the native info pointer in a new CStWndInfo on each call.
            IStWndInfo info = new CStWndInfo( (IntPtr)this.m_pIStWnd->GetIStWndInfo() );
            GC.KeepAlive( this );
            return info;
        }

        public unsafe IntPtr GetWindowHandle()
        {
            IntPtr value = this.m_pIStWnd->GetWindowHandle();
            GC.KeepAlive( this );
            return value;
        }

        public unsafe string Title
        {
            get
            {
                string value = Module1.ToManagedString( this.m_pIStWnd->GetTitle() );
                GC.KeepAlive( this );
                return value;
            }
            set
            {
                // The managed string goes straight to the native SetTitle.
                this.m_pIStWnd->SetTitle( value );
                GC.KeepAlive( this );
            }
        }

        public unsafe void GetPosition( out int x, out int y, out int width, out int height )
        {
            // The native call writes all four values through the out parameters.
            this.m_pIStWnd->GetPosition( out x, out y, out width, out height );
            GC.KeepAlive( this );
        }

        public unsafe void SetPosition( int x, int y, int width, int height )
        {
            // The four values are passed unchanged. No size or position check is made here.
            this.m_pIStWnd->SetPosition( x, y, width, height );
            GC.KeepAlive( this );
        }

        public unsafe bool IsVisible
        {
            get
            {
                bool value = this.m_pIStWnd->IsVisible();
                GC.KeepAlive( this );
                return value;
            }
        }

        public unsafe bool VisibleMenu
        {
            get
            {
                bool value = this.m_pIStWnd->GetVisibleMenu();
                GC.KeepAlive( this );
                return value;
            }
            set
            {
                this.m_pIStWnd->SetVisibleMenu( value );
                GC.KeepAlive( this );
            }
        }

        public unsafe bool VisibleStatusBar
        {
            get
            {
                bool value = this.m_pIStWnd->GetVisibleStatusBar();
                GC.KeepAlive( this );
                return value;
            }
            set
            {
                this.m_pIStWnd->SetVisibleStatusBar( value );
                GC.KeepAlive( this );
            }
        }

        public unsafe void SetUserStatusBarText( string value )
        {
            // The text is passed as the managed string, with no length check.
            this.m_pIStWnd->SetUserStatusBarText( value );
            GC.KeepAlive( this );
        }

        /// <summary>
        /// Modal returns once the window is closed; ModalessOnNewThread once the window is up on
        /// its own thread; Child needs the handle of the control to sit in.
        /// </summary>
        public unsafe void Show( IntPtr hParentWnd, eStWindowMode windowMode )
        {
            try
            {
                // The window mode goes over as its int value. A GenTL error from showing is
                // rethrown as a managed exception.
                this.m_pIStWnd->Show( hParentWnd, (int)windowMode );
                GC.KeepAlive( this );
            }
            catch ( StApi.GenTLException e )
            {
                throw Module1.ToManagedException( e );
            }
        }

        public unsafe void Close()
        {
            this.m_pIStWnd->Close();
            GC.KeepAlive( this );
        }

        /// <summary>
        /// The window's settings as a node map.
        /// </summary>
        public unsafe Beltevio.GenApiDotNET.INodeMap GetINodeMap()
        {
            Beltevio.GenApiDotNET.INodeMap nodeMap = new Beltevio.GenApiDotNET.NodeMap( this.m_pIStWnd->GetINodeMap() );
            GC.KeepAlive( this );
            return nodeMap;
        }

        public void Show( eStWindowMode windowMode )
        {
            // Passes a zero parent handle, so this overload gives the window no parent.
            this.Show( IntPtr.Zero, windowMode );
        }

        public void DeregisterCallbackMethod( IntPtr handle )
        {
            // The handle is an identifier that RegisterCallbackMethod returned on this instance.
            CCallback.DisposeOne(m_Dict, handle);
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStWnd* m_pIStWnd;
        /// <summary>
        /// Maps each registration identifier to its CCallback. It starts empty in the constructor.
        /// </summary>
        private Dictionary<IntPtr, CCallback> m_Dict;

        #endregion
    }
}
