/*
 * Main window. It keeps one CCamera per camera, each pairing a parameter object with its editor
 * control. It lays the editors side by side and passes the parameter list to the DrawPacket view.
 * The track bars set the view's OffsetNs and Magnification. Parameter updates, resizing and
 * interface changes repaint the view. Auto Adjust passes every camera's parameters, the band width
 * percentage and the selected interface to CameraParam.AutoAdjust.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MisaRen
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// When the parameters raise OnUpdated, the editor control reloads its displayed values.
        /// </summary>
        class CCamera
        {
            public CameraParam m_CameraParam;
            public CameraParamCtrl m_CameraParamCtrl;
            public CCamera(int nCameraNo, CCamera camera)
            {
                // Passes the previous camera's parameters to the new ones, or null for the first
                // camera.
                m_CameraParam = new CameraParam(nCameraNo, camera == null ? null : camera.m_CameraParam);
                m_CameraParamCtrl = new CameraParamCtrl(m_CameraParam);
                m_CameraParam.OnUpdated += new CameraParam.OnEvent(OnCameraSettingUpdated);
            }
            private void OnCameraSettingUpdated(object sender, EventArgs e)
            {
                m_CameraParamCtrl.UpdateDispValue();
            }
        }
        private List<CCamera> m_CameraList;
        public frmMain()
        {
            InitializeComponent();

            m_CameraList = new List<CCamera>();
            // Builds the cameras for the designer's initial count before the interface list is
            // bound.
            SetCameraCount((int)this.numericUpDownCameraCount.Value);

            comboBoxInterface.DataSource = Enum.GetValues(typeof(InterfaceType_t));
            comboBoxInterface.SelectedIndex = 0;

            // 5000 - 999 = 4001, which the Scroll formula maps to 5000 - 4001 + 1 = 1000, matching
            // the view's default. Setting Value in code does not raise Scroll, so the view keeps
            // its own 1000.
            trackBarMag.Value = trackBarMag.Maximum - 999;

        }

        private void trackBarOffset_Scroll(object sender, EventArgs e)
        {
            // Each track bar step is 10,000 ns, so the maximum of 50000 reaches 500,000,000 ns.
            ulong nOffsetNs = (ulong)(trackBarOffset.Value) * 10000;
            this.drawPacketAll.OffsetNs = nOffsetNs;
        }

        private void trackBarMag_Scroll(object sender, EventArgs e)
        {
            // Reversed so that moving right lowers the nanoseconds per pixel: the range 2000..5000
            // maps to 3001 down to 1.
            uint nMagnification = (uint)(trackBarMag.Maximum - trackBarMag.Value + 1);

            if (nMagnification == 0)
            {
                nMagnification = 1;
            }

            drawPacketAll.Magnification = nMagnification;
        }

        private void buttonAutoAdjust_Click(object sender, EventArgs e)
        {
            List<CameraParam> cameraParamList = new List<CameraParam>();
            foreach (CCamera pCamera in m_CameraList)
            {
                cameraParamList.Add(pCamera.m_CameraParam);
            }

            // The selected index is cast straight to InterfaceType_t.
            var eInterfaceType = (InterfaceType_t)(comboBoxInterface.SelectedIndex);

            CameraParam.AutoAdjust(cameraParamList, (float)this.numericUpDownBandWidth.Value, eInterfaceType);

            this.drawPacketAll.Invalidate();
        }

        /// <summary>
        /// Trims cameras from the end, disposing their editors, then grows by seeding each new
        /// camera from the last one. Going from 2 to 4 creates cameras 2 and 3 in that order. It
        /// then re-adds all editors left to right and gives the view a fresh list.
        /// </summary>
        private void SetCameraCount(int nCameraCount)
        {
            // Clear detaches the editors without disposing them, so the kept ones can be added
            // again below.
            if (0 < panelCameraSetting.Controls.Count)
            {
                panelCameraSetting.Controls.Clear();
            }
            while (nCameraCount < m_CameraList.Count)
            {
                m_CameraList[m_CameraList.Count - 1].m_CameraParamCtrl.Dispose();
                m_CameraList.RemoveAt(m_CameraList.Count - 1);
            }

            while (m_CameraList.Count < nCameraCount)
            {
                CCamera cCamera;

                if (m_CameraList.Count == 0)
                {
                    cCamera = new CCamera(m_CameraList.Count, null);
                }
                else
                {
                    cCamera = new CCamera(m_CameraList.Count, m_CameraList[m_CameraList.Count - 1]);
                }

                // A second OnUpdated handler, alongside CCamera's own, so a parameter change also
                // repaints the timeline.
                cCamera.m_CameraParam.OnUpdated += new CameraParam.OnEvent(OnCameraSettingUpdated);
                m_CameraList.Add(cCamera);
            }

            int nLeft = 0;
            List<ICameraParam> cameraParamList = new List<ICameraParam>();
            foreach (CCamera cCamera in m_CameraList)
            {
                var cCameraControl = cCamera.m_CameraParamCtrl;
                cCameraControl.Left = nLeft;
                panelCameraSetting.Controls.Add(cCameraControl);
                // Each editor starts where the previous one ends.
                nLeft = cCameraControl.Right;
                cameraParamList.Add(cCamera.m_CameraParam);
            }
            // A new list is built each time, so the view does not hold m_CameraList itself.
            drawPacketAll.SetICameraParam(cameraParamList);
        }
        private void OnCameraSettingUpdated(object sender, EventArgs e)
        {
            this.drawPacketAll.Invalidate();
        }

        private void numericUpDownCameraCount_ValueChanged(object sender, EventArgs e)
        {
            SetCameraCount((int)this.numericUpDownCameraCount.Value);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            var cpAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            var version = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The title is the assembly name, " v", and the four file version parts joined by
            // dots.
            this.Text = cpAssembly.GetName().Name + " v" + version.FileMajorPart.ToString() + "." + version.FileMinorPart.ToString() + "." + version.FileBuildPart.ToString() + "." + version.FilePrivatePart.ToString();

        }

        private void drawPacketAll_SizeChanged(object sender, EventArgs e)
        {
            drawPacketAll.Invalidate();
        }

        private void comboBoxInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            drawPacketAll.Invalidate();
        }

        private void comboBoxInterface_Format(object sender, ListControlConvertEventArgs e)
        {
            // Shows each interface's rate name in place of the enum name.
            e.Value = CStCommon.GetRateName((InterfaceType_t)e.ListItem);
        }
    }
}
