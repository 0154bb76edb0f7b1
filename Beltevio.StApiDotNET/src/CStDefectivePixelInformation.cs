/*
 * Holds one defective pixel's position and measured values, stored exactly as they are passed to
 * the constructor. Nothing in this part calls into the native library.
 */
namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StDefectivePixelInformation クラス (StDefectivePixelInformation Class)
    /// 
    ///  関連 Beltevio.StApiDotNET.IStDefectivePixelDetectionFilter インターフェイス
    /// </summary>
    public partial class CStDefectivePixelInformation
    {
        #region コンストラクタ

        /// <summary>
        /// CStDefectivePixelInformation コンストラクタ
        /// </summary>
        public CStDefectivePixelInformation( uint x, uint y, double evaluationValue, double referenceValue, double deltaRatio )
        {
            // The five values are kept as given, with no range check. The evaluation value,
            // reference value and delta ratio are stored side by side with the position.
            this.m_PosX = x;
            this.m_PosY = y;
            this.m_EvaluationValue = evaluationValue;
            this.m_ReferenceValue = referenceValue;
            this.m_DeltaRatio = deltaRatio;
        }
        #endregion
        #region プロパティ

        #endregion

        #region メンバ変数

        private uint m_PosX;

        #endregion
    }
}
