/*
 * Releases the graph data filter's native resources through Dispose(bool), from both the finalizer
 * and explicit disposal. CheckStatus guards calls made after the native pointer is null.
 */
using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi グラフデータビューア用 フィルタ クラス
    /// 
    /// 関連 Beltevio.StApiDotNET.IStGraphDataFilter インターフェイス
    /// </summary>
    public partial class CStGraphDataFilter : CStFilter, IStGraphDataFilter, IDisposable
    {
        #region コンストラクタ

        /// <summary>
        /// ファイナライザー
        /// </summary>
        ~CStGraphDataFilter()
        {
            // false marks the call as coming from the finalizer.
            this.Dispose( false );
        }

        #endregion

        #region デストラクタ

        /// <summary>
        /// 資源の解放
        /// </summary>
        /// <param name="disposing">Dispose() から呼び出された場合 true</param>
        protected virtual void Dispose( bool disposing )
        {
            // Both branches call ReleaseUnmanagedMemory, so disposing changes nothing in what is
            // released here.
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
        /// m_pIStGraphDataFilter の状態確認
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Throws before any native call is made through a null filter pointer.
            if ( this.m_pIStGraphDataFilter == null )
            {
                throw new InvalidOperationException( "CStGraphDataFilter has been disposed" );
            }
        }

        #endregion

        #region メンバ変数

        private unsafe CStAllocatorSpecificTypeNative* m_pCStAllocatorSpecificTypeNative;

        #endregion
    }
}
