using System;
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi シェーディング補正フィルタ クラス (StApi FlatFieldCorrectionFilter Class)
    /// 
    /// 関連 Beltevio.StApiDotNET.IStFlatFieldCorrectionFilter インターフェイス (IStFlatFieldCorrectionFilter Interface)
    /// </summary>
    public partial class CStFlatFieldCorrectionFilter : CStFilter, IStFlatFieldCorrectionFilter, IDisposable
    {
        #region デストラクタ

        #endregion

        #region メンバメソッド

        /// <summary>
        /// m_pIStFlatFieldCorrectionFilter の状態確認 (Check the status of m_pIStFlatFieldCorrectionFilter)
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Null after disposal; members call this so a disposed filter throws a managed
            // exception.
            if ( this.m_pIStFlatFieldCorrectionFilter == null )
            {
                throw new InvalidOperationException( "CStFlatFieldCorrectionFilter has been disposed" );
            }
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
