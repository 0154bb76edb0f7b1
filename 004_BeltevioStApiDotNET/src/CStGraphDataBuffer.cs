using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi ラインプロファイルデータバッファに対する入出力を行うクラス
    /// 
    /// 関連 Beltevio.StApiDotNET.IStGraphDataBuffer インターフェイス
    /// </summary>
    public class CStGraphDataBuffer : IStGraphDataBuffer
    {
        #region コンストラクタ

        /// <summary>
        ///  CStGraphDataBuffer コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStGraphDataBuffer( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle fails; derived resizable buffers also pass through this check.
            this.m_pIStGraphDataBuffer = (StApi.IStGraphDataBuffer*)ptr.ToPointer();
            if ( this.m_pIStGraphDataBuffer == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStGraphDataBuffer object" );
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
                // Returns the native pointer held by this wrapper; it must not be used after the
                // native buffer is released.
                IntPtr ptr = new IntPtr( this.m_pIStGraphDataBuffer );
                return ptr;
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed in this base class; release, where it happens, belongs to the resizable
        /// subclass.
        /// </summary>
        private unsafe StApi.IStGraphDataBuffer* m_pIStGraphDataBuffer;

        #endregion
    }
}
