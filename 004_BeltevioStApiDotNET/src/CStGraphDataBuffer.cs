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
    public partial class CStGraphDataBuffer : IStGraphDataBuffer
    {
        #region コンストラクタ
        #endregion
        #region メンバメソッド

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
