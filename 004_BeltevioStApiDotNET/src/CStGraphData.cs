using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi プロファイル情報データの制御
    /// </summary>
    internal class CStGraphData : IStGraphData
    {
        #region コンストラクタ

        /// <summary>
        ///  CStGraphData コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStGraphData( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected; the object type is not checked.
            this.m_pIStGraphData = (StApi.IStGraphData*)ptr.ToPointer();
            if ( this.m_pIStGraphData == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStGraphData object" );
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed pointer; never released here, so the native graph data must outlive the
        /// wrapper.
        /// </summary>
        private unsafe StApi.IStGraphData* m_pIStGraphData;

        #endregion
    }
}
