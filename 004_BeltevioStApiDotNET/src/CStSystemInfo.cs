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
    internal partial class CStSystemInfo : IStSystemInfo
    {
        #region コンストラクタ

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
