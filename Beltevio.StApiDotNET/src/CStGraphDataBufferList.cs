/*
 * Wraps a native list of graph data buffers. It gives a count, per-index access that wraps each
 * buffer in a new CStGraphDataBuffer, and a format check plus a save to file. Native GenTL errors
 * from index access and saving are rethrown as managed exceptions.
 */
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
    public partial class CStGraphDataBufferList : IStGraphDataBufferList
    {
        #region コンストラクタ
        #endregion
        #region メンバメソッド
        public unsafe UInt32 GraphDataBufferCount
        {
            get
            {
                UInt32 count = m_pIStGraphDataBufferList->GetGraphDataBufferCount();
                GC.KeepAlive(this);
                return count;
            }
        }

        public unsafe IStGraphDataBuffer GetIStGraphDataBuffer(UInt32 index)
        {
            try
            {
                // The wrapper does no range check of its own. index goes to the native list
                // unchanged, and the count to compare it against is GraphDataBufferCount.
                IStGraphDataBuffer buffer = new CStGraphDataBuffer((IntPtr)m_pIStGraphDataBufferList->GetIStGraphDataBuffer(index));
                GC.KeepAlive(this);
                return buffer;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe bool IsSaveSupported(eStGraphDataFileFormat graphDataFileFormat)
        {
            // The enum is passed as its int value. Calling this before Save tells whether a format
            // can be written.
            bool supported = m_pIStGraphDataBufferList->IsSaveSupported((int)graphDataFileFormat);
            GC.KeepAlive(this);
            return supported;
        }

        /// <summary>
        /// Saves the graphs as CSV (a column a graph) or in the raw format.
        /// </summary>
        public unsafe void Save(eStGraphDataFileFormat graphDataFileFormat, String fileName)
        {
            try
            {
                // The format enum goes over as an int, and fileName as the managed string.
                m_pIStGraphDataBufferList->Save((int)graphDataFileFormat, fileName);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStGraphDataBufferList* m_pIStGraphDataBufferList;

        #endregion
    }
}
