using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi ラインプロファイルデータ バッファ制御クラス
    /// 
    /// 関連 Beltevio.StApiDotNET.IStGraphDataBufferList インターフェイス
    /// </summary>
    public class CStGraphDataBufferList : IStGraphDataBufferList
    {
        #region コンストラクタ

        /// <summary>
        ///  CStGraphDataBufferList コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStGraphDataBufferList( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle fails; resizable lists pass through this check too.
            this.m_pIStGraphDataBufferList = (StApi.IStGraphDataBufferList*)ptr.ToPointer();
            if ( this.m_pIStGraphDataBufferList == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStGraphDataBufferList object" );
            }
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        ///  インスタンスハンドルの取得
        /// </summary>
        /// <returns> インスタンスハンドル ( IntPtr )</returns>
        public unsafe IntPtr Handle
        {
            get
            {
                // Returns the native pointer held by this wrapper, valid only while the native
                // list lives.
                IntPtr ptr = new IntPtr( this.m_pIStGraphDataBufferList );
                return ptr;
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed in this base class; the resizable subclass holds the releasable form.
        /// </summary>
        private unsafe StApi.IStGraphDataBufferList* m_pIStGraphDataBufferList;

        #endregion
    }
}
