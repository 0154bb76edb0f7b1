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
    internal partial class CStSystemInside : IStSystem
    {
        #region コンストラクタ

        /// <summary>
        ///  CStSystemInside コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStSystemInside( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected; unlike CStSystem this wrapper takes the plain
            // interface and does not own the native system.
            this.m_pIStSystem = (StApi.IStSystem*)ptr.ToPointer();
            if ( this.m_pIStSystem == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStSystem object" );
            }

            // Created only after the pointer is validated, so a rejected handle leaves no callback
            // table.
            this.m_Dict = new Dictionary<IntPtr, CCallback>();
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        ///  最初の使用可能なデバイスを保持する Beltevio.StApiDotNET.CStDevice インスタンスの新規生成
        /// </summary>
        /// <returns>Beltevio.StApiDotNET.CStDevice インスタンス</returns>
        public virtual CStDevice CreateFirstStDevice()
        {
            // Opens the first available device with CONTROL access.
            return this.CreateFirstStDevice( eDeviceAccessFlags.CONTROL );
        }

        /// <summary>
        ///  インスタンスハンドルの取得
        /// </summary>
        /// <returns> インスタンスハンドル ( IntPtr )</returns>
        public virtual unsafe IntPtr Handle
        {
            get
            {
                // Returns the borrowed native pointer; it stays valid only while the owning system
                // is alive.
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
        public virtual unsafe IntPtr RegisterCallbackMethod( CallbackEventHandler handler, object[] param )
        {
            IntPtr retptr;

            IntPtr ptr = new IntPtr( this.m_pIStSystem );
            // One CCallback per registration, bound to the borrowed system pointer.
            CCallback ccb = new CCallback( ptr );
            retptr = ccb.RegisterMethod( handler, param );
            // A repeated identifier makes Dictionary.Add throw.
            this.m_Dict.Add( retptr, ccb );
            return retptr;
        }

        /// <summary>
        ///  デリゲートの登録 (コールバック実行時のパラメータなし)
        /// </summary>
        /// <param name="handler">コールバック実行時に実行されるメソッド</param>
        /// <returns>登録されたデリゲートを特定する識別子</returns>
        public virtual IntPtr RegisterCallbackMethod( CallbackEventHandler handler )
        {
            // Registers the handler with a null parameter array.
            return this.RegisterCallbackMethod( handler, null );
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed pointer; this class has no Dispose, so it never releases the system.
        /// </summary>
        private unsafe StApi.IStSystem* m_pIStSystem;
        private Dictionary<IntPtr, CCallback> m_Dict;

        #endregion
    }
}
