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
        #endregion
        #region プライベートメソッド

        #endregion
    }
}
