/*
 * Binds one camera's parameter object to the panel's input controls and read-only result boxes.
 * Each input handler writes its control's value into the parameter object while m_isUpdatingParam
 * is set. UpdateDispValue copies the object's values back into the controls only when that flag is
 * clear, then always refreshes the derived sizes, packet count and frame rate. The combo boxes
 * list enum values, and their Format handlers supply the display text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MisaRen
{
    public partial class CameraParamCtrl : UserControl
    {
        /* 変数 */
        protected bool m_isUpdatingParam;
        protected ICameraParam m_ICameraParam;
        
        /* コンストラクタ */
        public CameraParamCtrl(ICameraParam pICameraParam)
        {
            // カメラパラメータコントロール初期化
            InitializeComponent();

            // コンボボックス初期化
            this.comboBoxPixelFormat.DataSource = Enum.GetValues(typeof(PixelFormat_t));
            this.comboBoxInterfaceType.DataSource = Enum.GetValues(typeof(InterfaceType_t));

            // カメラパラメータの設定
            m_ICameraParam = pICameraParam;

            // カメラ名表示
            labelCameraName.Text = "Camera " + m_ICameraParam.CameraNo;

            // 表示更新
            UpdateDispValue();
        }

        /* 外部枠描画 */
        private void panelBorder_Paint(object sender, PaintEventArgs e)
        {
            if (m_ICameraParam != null)
            {
                // The border is drawn in the camera's PacketColor, so it is only drawn once a
                // parameter object exists.
                ControlPaint.DrawBorder(e.Graphics, panelBorder.ClientRectangle, m_ICameraParam.PacketColor, ButtonBorderStyle.Solid);
            }
        }

        #region イベントハンドラ
        /* Widthの増減 */
        private void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_ICameraParam != null)
            {
                m_isUpdatingParam = true;
                // Minimum is left at its default of 0 and Maximum is 65536, so the decimal always
                // fits in a uint.
                m_ICameraParam.Width = (uint)numericUpDownWidth.Value;
                m_isUpdatingParam = false;
            }
        }

        /* Heightの増減 */
        private void numericUpDownHeight_ValueChanged(object sender, EventArgs e) 
        {
            if (m_ICameraParam != null)
            {
                m_isUpdatingParam = true;
                m_ICameraParam.Height = (uint)numericUpDownHeight.Value;
                m_isUpdatingParam = false;
            }
        }

        /* PixelFormatの変更 */
        private void comboBoxPixelFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ICameraParam != null)
            {
                m_isUpdatingParam = true;
                m_ICameraParam.PixelFormat = (PixelFormat_t)comboBoxPixelFormat.SelectedItem;
                m_isUpdatingParam = false;
            }
        }

        /* PixelFormat表記変更 */
        private void comboBoxPixelFormat_Format(object sender, ListControlConvertEventArgs e)
        {
            // An enum value with no case here leaves e.Value unchanged, so the combo box shows the
            // item's default text.
            switch ((PixelFormat_t)e.ListItem)
            {
                case PixelFormat_t.PixelFormat_8:
                    e.Value = "8bit";
                    break;

                case PixelFormat_t.PixelFormat_16:
                    e.Value = "16bit(10,12,14,16)";
                    break;

                case PixelFormat_t.PixelFormat_24:
                    e.Value = "24bit";
                    break;

                case PixelFormat_t.PixelFormat_32:
                    e.Value = "32bit";
                    break;

                case PixelFormat_t.PixelFormat_10p:
                    e.Value = "10bit(10p)";
                    break;

                case PixelFormat_t.PixelFormat_10Packed_12Packed_12p:
                    e.Value = "12bit(12p,10Packed,12Packed)";
                    break;
            }
        }

        /* PacketSizeの増減 */
        private void numericUpDownPacketSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_ICameraParam != null)
            {
                m_isUpdatingParam = true;
                m_ICameraParam.PacketSize = (uint)numericUpDownPacketSize.Value;
                m_isUpdatingParam = false;
            }
        }

        /* ExtendedIDチェック状態変更 */
        private void checkBoxExtendedID_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ICameraParam != null)
            {
                m_isUpdatingParam = true;
                m_ICameraParam.IsExtendedMode = checkBoxExtendedID.Checked;
                m_isUpdatingParam = false;
            }
        }

        /* GevSCFTDの増減 */
        private void numericUpDownGevSCFTD_ValueChanged(object sender, EventArgs e)
        {
            if (m_ICameraParam != null)
            {
                m_isUpdatingParam = true;
                // The designer Maximum is built from a low word of -1, which is 4294967295
                // (uint.MaxValue), so this cast cannot overflow.
                m_ICameraParam.GevSCFTD = (uint)numericUpDownGevSCFTD.Value;
                m_isUpdatingParam = false;
            }
        }

        /* GevSCPDの増減 */
        private void numericUpDownGevSCPD_ValueChanged(object sender, EventArgs e)
        {
            if (m_ICameraParam != null)
            {
                m_isUpdatingParam = true;
                m_ICameraParam.GevSCPD = (uint)numericUpDownGevSCPD.Value;
                m_isUpdatingParam = false;
            }
        }

        /* InterfaceTypeの変更 */
        private void comboBoxInterfaceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ICameraParam != null)
            {
                m_isUpdatingParam = true;
                m_ICameraParam.InterfaceType = (InterfaceType_t)comboBoxInterfaceType.SelectedItem;
                m_isUpdatingParam = false;
            }
        }

        /* InterfaceType表記変更 */
        private void comboBoxInterfaceType_Format(object sender, ListControlConvertEventArgs e)
        {
            // The display text for each interface type comes from CStCommon.GetRateName rather
            // than from the enum name.
            e.Value = CStCommon.GetRateName((InterfaceType_t)e.ListItem);
        }
        #endregion

        #region ユーザーメソッド
        /* 表示更新 */
        public void UpdateDispValue()
        {
            // Setting a NumericUpDown Value outside its range throws, so parameter values above
            // 65536 for width or height, or above 16384 for packet size, would fail here.
            if (m_isUpdatingParam == false)
            {
                // カメラインタフェースタイプ更新
                comboBoxInterfaceType.SelectedItem = m_ICameraParam.InterfaceType;

                // Width更新
                numericUpDownWidth.Value = m_ICameraParam.Width;

                // Height更新
                numericUpDownHeight.Value = m_ICameraParam.Height;

                // PixelFormat更新
                comboBoxPixelFormat.SelectedItem = m_ICameraParam.PixelFormat;

                // PacketSize更新
                numericUpDownPacketSize.Value = m_ICameraParam.PacketSize;

                // ExtendedID更新
                checkBoxExtendedID.Checked = m_ICameraParam.IsExtendedMode;

                // GevSCPD更新
                numericUpDownGevSCPD.Value = m_ICameraParam.GevSCPD;

                // GevSCFTD更新
                numericUpDownGevSCFTD.Value = m_ICameraParam.GevSCFTD;
            }

            // TotalSize更新
            textBoxTotalSize.Text = m_ICameraParam.TotalDataSize.ToString();

            // PacketCount更新
            textBoxPacketCount.Text = (m_ICameraParam.PayloadPacketCount + 2).ToString();

            // PayloadSize更新
            textBoxPayloadSize.Text = m_ICameraParam.PayloadSize.ToString();

            // 理論上限フレームレート更新
            textBoxTheoreticalMaximumFrameRate.Text = m_ICameraParam.TheoreticalMaximumFrameRate.ToString("0.00");
        }
        #endregion
    }
}
