using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi ラインプロファイルデータリサイズ バッファ制御クラス
    /// 
    /// 関連 Beltevio.StApiDotNET.IStGraphDataBufferListResizable インターフェイス
    /// </summary>
    public partial class CStGraphDataBufferListResizable : CStGraphDataBufferList, IStGraphDataBufferListResizable, IDisposable
    {
        #region デストラクタ

        /// <summary>
        /// 資源の解放
        /// </summary>
        /// <param name="disposing">Dispose() から呼び出された場合 true</param>
        protected virtual void Dispose( bool disposing )
        {
            // Both branches release only native memory; this class has no managed resources of its
            // own to dispose.
            if ( disposing )
            {
                this.ReleaseUnmanagedMemory();
            }
            else
            {
                this.ReleaseUnmanagedMemory();
            }
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        /// m_pIStGraphDataBufferListResizable の状態確認 (Check the status of m_pIStGraphDataBufferListResizable)
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Null after disposal; guards members against a released list.
            if ( this.m_pIStGraphDataBufferListResizable == null )
            {
                throw new InvalidOperationException( "CStGraphDataBufferListResizable has been disposed" );
            }
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
