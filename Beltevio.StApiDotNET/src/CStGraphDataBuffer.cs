/*
 * Reads one native graph data buffer through a single pointer: its graph data, its size in bytes
 * and its entries as an object. Each call keeps the wrapper alive until the native call returns.
 */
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
        public unsafe IStGraphData GetIStGraphData()
        {
            // A new CStGraphData wraps the native pointer on each call.
            IStGraphData graphData = new CStGraphData((IntPtr)m_pIStGraphDataBuffer->GetIStGraphData());
            GC.KeepAlive(this);
            return graphData;
        }

        /// <summary>
        /// The size of the entries in bytes.
        /// </summary>
        public unsafe UInt32 BufferSize
        {
            get
            {
                UInt32 size = m_pIStGraphDataBuffer->GetBufferSize();
                GC.KeepAlive(this);
                return size;
            }
        }

        public unsafe Object GetBufferArray()
        {
            // The entries come back typed as Object. A caller casts them to the array type the
            // native side produced.
            Object data = m_pIStGraphDataBuffer->GetBufferArray();
            GC.KeepAlive(this);
            return data;
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStGraphDataBuffer* m_pIStGraphDataBuffer;

        #endregion
    }
}
