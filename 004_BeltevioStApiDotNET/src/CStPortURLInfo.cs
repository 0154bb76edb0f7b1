using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  CStPortURLInfo クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStPortURLInfo インターフェイス
    /// </summary>
    internal class CStPortURLInfo : IStPortURLInfo
    {
        #region コンストラクタ

        /// <summary>
        ///  CStPortURLInfo コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStPortURLInfo( IntPtr handle )
        {
            IntPtr ptr = handle;

            // The handle is reinterpreted as a pointer with no type check, so only a zero handle
            // is rejected; a non-zero handle to another object type is accepted here.
            this.m_pIStPortURLInfo = (StApi.IStPortURLInfo*)ptr.ToPointer();
            if ( this.m_pIStPortURLInfo == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStPortURLInfo object" );
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed pointer; this class has no Dispose and never releases it, so the native object
        /// must outlive this wrapper.
        /// </summary>
        private unsafe StApi.IStPortURLInfo* m_pIStPortURLInfo;

        #endregion
    }
}
