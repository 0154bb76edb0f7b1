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
        public IStGraphData GetIStGraphData()
        {
            throw new System.NotImplementedException("filters-2");
        }

        public UInt32 BufferSize
        {
            get { throw new System.NotImplementedException("filters-2"); }
        }

        public Object GetBufferArray()
        {
            throw new System.NotImplementedException("filters-2");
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
