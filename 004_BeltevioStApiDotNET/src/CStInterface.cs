using System;

// System
using System.Collections.Generic;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi インターフェイス インターフェイス クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStInterface インターフェイス
    /// </summary>
    internal partial class CStInterface : IStInterface
    {
        #region コンストラクタ

        /// <summary>
        ///  CStInterface コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStInterface( IntPtr handle )
        {
            IntPtr ptr = handle;

            // A zero handle throws before the dictionary is created, so a failed construction
            // leaves no callback state behind.
            this.m_pIStInterface = (StApi.IStInterface*)ptr.ToPointer();
            if ( this.m_pIStInterface == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStInterface object" );
            }

            // Maps each registration identifier to its CCallback so the callback objects stay
            // referenced while registered.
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
        public virtual unsafe IntPtr RegisterCallbackMethod( CallbackEventHandler handler, object[] param )
        {
            IntPtr retptr;

            IntPtr ptr = new IntPtr( this.m_pIStInterface );
            // A new CCallback is made per registration, each bound to this interface's native
            // pointer.
            CCallback ccb = new CCallback( ptr );
            retptr = ccb.RegisterMethod( handler, param );
            // Dictionary.Add throws ArgumentException if the same identifier comes back twice, so
            // identifiers must be unique per instance.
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
            // A null parameter array is passed on to the handler when no parameters are given.
            return this.RegisterCallbackMethod( handler, null );
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
