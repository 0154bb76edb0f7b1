using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi ラインプロファイルデータリサイズ バッファに対する入出力を行うクラス
    /// 
    /// 関連 Beltevio.StApiDotNET.IStGraphDataBufferResizable インターフェイス
    /// </summary>
    public partial class CStGraphDataBufferResizable : CStGraphDataBuffer, IStGraphDataBufferResizable, IDisposable
    {
        #region デストラクタ

        #endregion

        #region メンバメソッド

        /// <summary>
        /// m_pIStGraphDataBufferResizable の状態確認 (Check the status of m_pIStGraphDataBufferResizable)
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Null once disposed; members call this before using the native buffer.
            if ( this.m_pIStGraphDataBufferResizable == null )
            {
                throw new InvalidOperationException( "CStGraphDataBufferResizable has been disposed" );
            }
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
