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
        #endregion
        #region メンバ変数

        #endregion
    }
}
