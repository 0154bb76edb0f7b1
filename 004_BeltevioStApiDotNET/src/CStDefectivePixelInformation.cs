namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StDefectivePixelInformation クラス (StDefectivePixelInformation Class)
    /// 
    ///  関連 Beltevio.StApiDotNET.IStDefectivePixelDetectionFilter インターフェイス
    /// </summary>
    public class CStDefectivePixelInformation
    {
        #region コンストラクタ

        /// <summary>
        /// CStDefectivePixelInformation コンストラクタ
        /// </summary>
        public CStDefectivePixelInformation( uint x, uint y, double evaluationValue, double referenceValue, double deltaRatio )
        {
            // Values are stored as given with no range check; coordinates are unsigned, so
            // negative positions cannot be represented.
            this.m_PosX = x;
            this.m_PosY = y;
            this.m_EvaluationValue = evaluationValue;
            this.m_ReferenceValue = referenceValue;
            // The ratio is taken from the caller as is; this class never recomputes it from the
            // evaluation and reference values, so the three may disagree.
            this.m_DeltaRatio = deltaRatio;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 欠陥画素の X 座標 (The X-coordinate of a defective pixel)
        /// </summary>
        public uint PosX
        {
            get { return this.m_PosX; }
        }

        /// <summary>
        /// 欠陥画素の Y 座標 (The Y-coordinate of a defective pixel)
        /// </summary>
        public uint PosY
        {
            get { return this.m_PosY; }
        }

        /// <summary>
        /// 欠陥画素の評価値 (An evaluation value of a defective pixel)
        /// </summary>
        public double EvaluationValue
        {
            get { return this.m_EvaluationValue; }
        }
        
        /// <summary>
        /// 周辺画素の基準値 (A reference value of the peripheral pixels)
        /// </summary>
        public double ReferenceValue
        {
            get { return this.m_ReferenceValue; }
        }

        /// <summary>
        /// 欠陥画素と周辺画素の基準値の差分比率 (A differential ratio of a defective pixel and the peripheral pixels)
        /// </summary>
        public double DeltaRatio
        {
            get { return this.m_DeltaRatio; }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// All fields are set only in the constructor and have only getters, so an instance never
        /// changes after creation.
        /// </summary>
        private uint m_PosX;
        private uint m_PosY;
        private double m_EvaluationValue;
        private double m_ReferenceValue;
        private double m_DeltaRatio;

        #endregion
    }
}
