using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi システム情報インターフェイス クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStSystemInfo インターフェイス
    /// </summary>
    internal class CStSystemInfo : IStSystemInfo
    {
        #region コンストラクタ

        /// <summary>
        ///  CStSystemInfo コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStSystemInfo( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle fails; a non-zero handle is taken as IStSystemInfo unchecked.
            this.m_pIStSystemInfo = (StApi.IStSystemInfo*)ptr.ToPointer();
            if ( this.m_pIStSystemInfo == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStSystemInfo object" );
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed pointer; never released here, so the native system information must outlive the
        /// wrapper.
        /// </summary>
        private unsafe StApi.IStSystemInfo* m_pIStSystemInfo;

        #endregion
    }
}
