/*
 * Drives the main window through its controls the way a user would, finding each control by name.
 * The tests check the start-up state, that the camera count adds and removes camera panels, that
 * stream settings in a panel refresh its derived text boxes, that the timing chart draws and its
 * sliders scroll and zoom, and that auto-adjust writes delays into the panels. The constructor
 * shows the form and pumps its messages before any test runs, and Dispose releases it afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MisaRen;
using Xunit;

namespace Tests.MisaRen
{
    public class MainWindowTests : IDisposable
    {
        readonly frmMain form = new frmMain();

        public MainWindowTests()
        {
            form.Show();
            // DoEvents runs the pending window messages, so the form's loading and layout are
            // finished before the tests read its controls.
            Application.DoEvents();
        }

        public void Dispose() => form.Dispose();

        /// <summary>
        /// Searches all nested controls, and Single makes a missing or duplicated name fail the
        /// test.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Panels come back in the order of the setting panel's Controls collection, which the
        /// tests treat as camera order.
        /// </summary>
        CameraParamCtrl[] Panels() => Find<Panel>("panelCameraSetting").Controls.OfType<CameraParamCtrl>().ToArray();

        static T In<T>(Control panel, string name) where T : Control => (T)panel.Controls.Find(name, true).Single();

        static void Scroll(TrackBar bar, int value)
        {
            bar.Value = value;
            // Setting Value alone does not raise the Scroll event, so the protected OnScroll is
            // invoked through reflection, as a user drag would do.
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void StartOpensTitledWindowWithTwoCameraPanelsAndChart()
        {
            Assert.Equal("MisaRen v1.0.0.0", form.Text);
            var panels = Panels();
            Assert.Equal(2, panels.Length);
            // 4000 x 3000 at 8 bits is 12,000,000 bytes. These numbers match the CameraParam tests
            // for the same camera.
            Assert.Equal("12000000", In<TextBox>(panels[0], "textBoxPayloadSize").Text);
            Assert.Equal("1481", In<TextBox>(panels[0], "textBoxPacketCount").Text);
            Assert.Equal("12127410", In<TextBox>(panels[0], "textBoxTotalSize").Text);
            Assert.Equal(1000u, Find<DrawPacket>("drawPacketAll").Magnification);
        }

        [Fact]
        public void CameraCountLaysOutNewCamerasFromThePreviousAndTrimsFromTheEnd()
        {
            In<NumericUpDown>(Panels()[1], "numericUpDownWidth").Value = 640;
            // Camera 1's width is changed first so the test can see that each new panel copies the
            // one before it: camera 3 gets 640 through camera 2, while camera 0 keeps 4000.
            Find<NumericUpDown>("numericUpDownCameraCount").Value = 4;

            var panels = Panels();
            Assert.Equal(new[] { "Camera 0", "Camera 1", "Camera 2", "Camera 3" }, panels.Select(p => In<Label>(p, "labelCameraName").Text));
            // No panel's right edge may pass the next panel's left edge.
            Assert.True(panels.Zip(panels.Skip(1), (a, b) => a.Right <= b.Left).All(x => x));
            Assert.Equal(640m, In<NumericUpDown>(panels[3], "numericUpDownWidth").Value);
            Assert.Equal(4000m, In<NumericUpDown>(panels[0], "numericUpDownWidth").Value);

            // Lowering the count removes panels from the end.
            Find<NumericUpDown>("numericUpDownCameraCount").Value = 1;
            Assert.Equal("Camera 0", In<Label>(Panels().Single(), "labelCameraName").Text);
        }

        [Fact]
        public void StreamSettingsUpdateDerivedValues()
        {
            var panel = Panels()[0];
            In<NumericUpDown>(panel, "numericUpDownWidth").Value = 1000;
            In<ComboBox>(panel, "comboBoxPixelFormat").SelectedItem = PixelFormat_t.PixelFormat_16;
            In<CheckBox>(panel, "checkBoxExtendedID").Checked = false;
            In<NumericUpDown>(panel, "numericUpDownGevSCPD").Value = 0;

            // 1000 x 3000 x 2 bytes in packets of 8164 - 36 header bytes.
            Assert.Equal("6000000", In<TextBox>(panel, "textBoxPayloadSize").Text);
            // Each packet carries 8128 bytes. 738 full packets hold 5,998,464 bytes and the last
            // 1536 bytes need a 739th; two more packets bring the count to 741.
            Assert.Equal("741", In<TextBox>(panel, "textBoxPacketCount").Text);
            // The total is the payload, plus 36 and 10 bytes, plus 74 bytes of overhead on each of
            // the 741 packets. The expected rate has no delay term, because the packet delay was
            // set to 0.
            Assert.Equal((6000000 + 36 + 10 + 74 * 741).ToString(), In<TextBox>(panel, "textBoxTotalSize").Text);
            Assert.Equal((1e9 / ((6000000 + 36 + 10 + 74 * 741) * 8.0)).ToString("0.00"), In<TextBox>(panel, "textBoxTheoreticalMaximumFrameRate").Text);
            // Changes in panel 0 leave panel 1 at 4000.
            Assert.Equal("4000", In<NumericUpDown>(Panels()[1], "numericUpDownWidth").Value.ToString());
        }

        static Bitmap Render(Control chart)
        {
            // Renders the chart control into a bitmap so that its pixels can be counted.
            var bmp = new Bitmap(chart.Width, chart.Height);
            chart.DrawToBitmap(bmp, new Rectangle(0, 0, chart.Width, chart.Height));
            return bmp;
        }

        /// <summary>
        /// Counts the pixels whose ARGB value exactly equals the colour.
        /// </summary>
        static int Count(Bitmap bmp, Color colour)
        {
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == colour.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void TimingChartDrawsEachCameraInItsColourAndSlidersScrollAndZoom()
        {
            var chart = Find<DrawPacket>("drawPacketAll");
            using (var bmp = Render(chart))
            {
                // Camera 0 is drawn in blue and camera 1 in red.
                Assert.True(Count(bmp, Color.Blue) > 0);
                Assert.True(Count(bmp, Color.Red) > 0);
            }

            Scroll(Find<TrackBar>("trackBarOffset"), 3);
            // Each offset step is 10,000 ns.
            Assert.Equal(30000ul, chart.OffsetNs);
            Scroll(Find<TrackBar>("trackBarMag"), 5000);
            // Both readings fit Magnification = 5001 - slider value: 5000 gives 1 and 2000 gives
            // 3001.
            Assert.Equal(1u, chart.Magnification);
            Scroll(Find<TrackBar>("trackBarMag"), 2000);
            Assert.Equal(3001u, chart.Magnification);
        }

        [Fact]
        public void AutoAdjustSetsDelaysOfEveryCameraAndInterfaceListShowsRateNames()
        {
            var combo = Find<ComboBox>("comboBoxInterface");
            // GetItemText shows each item by its rate name.
            Assert.Equal(new[] { "1G", "2.5G", "5G", "10G" }, combo.Items.Cast<object>().Select(combo.GetItemText));

            Find<NumericUpDown>("numericUpDownBandWidth").Value = 80;
            // PerformClick runs the button's Click handler as a user click would.
            Find<Button>("buttonAutoAdjust").PerformClick();

            var panels = Panels();
            // The first camera keeps a frame delay of 0 and the second gets one. Both panels have
            // the same settings, so they get the same packet delay, which is no longer 6000.
            Assert.Equal(0m, In<NumericUpDown>(panels[0], "numericUpDownGevSCFTD").Value);
            Assert.True(In<NumericUpDown>(panels[1], "numericUpDownGevSCFTD").Value > 0);
            Assert.NotEqual(6000m, In<NumericUpDown>(panels[0], "numericUpDownGevSCPD").Value);
            Assert.Equal(In<NumericUpDown>(panels[0], "numericUpDownGevSCPD").Value, In<NumericUpDown>(panels[1], "numericUpDownGevSCPD").Value);
        }
    }
}
