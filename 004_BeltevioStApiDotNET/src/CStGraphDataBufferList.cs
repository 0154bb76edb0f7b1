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
        public UInt32 GraphDataBufferCount
        {
            get { throw new System.NotImplementedException("filters-2"); }
        }

        public IStGraphDataBuffer GetIStGraphDataBuffer(UInt32 index)
        {
            throw new System.NotImplementedException("filters-2");
        }

        public bool IsSaveSupported(eStGraphDataFileFormat graphDataFileFormat)
        {
            throw new System.NotImplementedException("filters-2");
        }

        public void Save(eStGraphDataFileFormat graphDataFileFormat, String fileName)
        {
            throw new System.NotImplementedException("filters-2");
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
