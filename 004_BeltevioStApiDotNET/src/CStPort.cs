using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi ポート インターフェイス クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStPort インターフェイス
    /// </summary>
    internal class CStPort : IStPort
    {
        #region コンストラクタ

        /// <summary>
        ///  CStPort コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStPort( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle fails; the cast itself cannot tell whether the handle really
            // points to an IStPort.
            this.m_pIStPort = (StApi.IStPort*)ptr.ToPointer();
            if ( this.m_pIStPort == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStPort object" );
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed pointer; this wrapper never releases it, so the native port must stay alive
        /// while it is used.
        /// </summary>
        private unsafe StApi.IStPort* m_pIStPort;

        #endregion
    }
}
