using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi ポート情報インターフェイス クラス (Port information interface class)
    /// 
    ///  関連 Beltevio.StApiDotNET.IStPortInfo インターフェイス
    /// </summary>
    internal class CStPortInfo : IStPortInfo
    {
        #region コンストラクタ

        /// <summary>
        ///  CStPortInfo コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStPortInfo( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected; any non-zero handle is taken as an IStPortInfo
            // without checking its type.
            this.m_pIStPortInfo = (StApi.IStPortInfo*)ptr.ToPointer();
            if ( this.m_pIStPortInfo == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStPortInfo object" );
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed pointer with no release path here; the native port information must outlive
        /// this wrapper.
        /// </summary>
        private unsafe StApi.IStPortInfo* m_pIStPortInfo;

        #endregion
    }
}
