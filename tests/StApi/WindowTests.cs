/*
 * Drives the library's image display window and device selection window from xUnit facts. Each
 * test reaches into the WinForms controls behind a shown window. Each fact opens the API inside an
 * auto-init scope, builds a window, shows it modeless, and checks its public properties, the
 * callbacks it raises, or its child controls. Find walks the form found from the window handle,
 * and Mouse raises protected mouse handlers by reflection, so tests can click and drag without
 * real input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Beltevio.StApiDotNET;
using Xunit;

namespace Tests.StApi
{
    public class WindowTests
    {
        /// <summary>The controls of a type in a shown window's form.</summary>
        static IEnumerable<T> Find<T>(IStWnd window)
        {
            // Recursive pre-order walk: Prepend puts each child before its own descendants, and
            // the root passed in is never yielded itself.
            IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => All(c).Prepend(c));
            // OfType tests the runtime type, so subclasses of T also match.
            return All(Control.FromHandle(window.GetWindowHandle())).OfType<T>();
        }

        static void Mouse(Control control, string method, int x, int y)
        {
            // OnMouseDown and its siblings are protected instance members of Control, hence
            // NonPublic | Instance. The event reports one left-button press at client point (x, y)
            // with wheel delta 0.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void ImageWindowShowsACameraFrameZoomedAndScrolled()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system, 64, 48, "BayerRG8"))
            using (CStDataStream stream = device.CreateStDataStream(0))
            using (var window = new CStImageDisplayWnd())
            {
                // Records the ROI width and the image height each time the window draws.
                var drawings = new List<(uint, uint)>();
                window.RegisterCallbackMethod((p, param) =>
                {
                    if (p is IStCallbackParamStApiGUIEventDrawing drawing)
                    {
                        drawings.Add((drawing.ROIWidth, drawing.GetIStImage().ImageHeight));
                    }
                });
                // The stream is set to receive a single frame before the camera starts sending.
                stream.StartAcquisition(1);
                device.AcquisitionStart();
                using (CStStreamBuffer buffer = stream.RetrieveBuffer(5000))
                {
                    // Hands the retrieved buffer's handle to the window, which shows the frame
                    // until it is released.
                    window.RegisterCStStreamBuffer(buffer.MoveHandle());
                }
                window.SetPosition(0, 0, 300, 240);
                window.Show(eStWindowMode.Modaless);
                // Pumps pending messages so painting and the drawing callback run before the
                // asserts.
                Application.DoEvents();

                IStImage converted = window.GetConvertedIStImage();
                // The 64x48 BayerRG8 frame is converted to BGR8 for display, with the same size.
                Assert.Equal((64u, 48u, eStPixelFormatNamingConvention.BGR8), (converted.ImageWidth, converted.ImageHeight, converted.ImagePixelFormat));
                Assert.Contains((64u, 48u), drawings);
                // With the default zoom mode the image needs no scrolling in a 300x240 window.
                Assert.Equal((0, 0), (window.ScrollHMaximum, window.ScrollVMaximum));
                window.ZoomMode = eStZoomMode.Manual;
                window.ManualZoomMagnification = 8;
                // Reading the maxima at 8x and again at 12x lets the differences cancel the fixed
                // window size.
                int width = window.ScrollHMaximum, height = window.ScrollVMaximum;
                window.ManualZoomMagnification = 12;
                // Going from 8x to 12x adds 4 display pixels per image pixel: 4*64 = 256 wide and
                // 4*48 = 192 high.
                Assert.Equal((4 * 64, 4 * 48), (window.ScrollHMaximum - width, window.ScrollVMaximum - height));
                window.ScrollHPosition = 100000;
                // An out-of-range scroll position is clamped to the maximum.
                Assert.Equal(window.ScrollHMaximum, window.ScrollHPosition);
                window.ReleaseRegisteredCStStreamBuffer();
                Assert.False(window.HasImage);
                // Stops in the reverse of the start order: the camera first, then the stream.
                device.AcquisitionStop();
                stream.StopAcquisition();
            }
        }

        [Fact]
        public void DeviceSelectionListsBothCamerasAndGivesThePickedOne()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (var window = new CStDeviceSelectionWnd())
            {
                // The system's cameras fill the list view.
                window.RegisterTargetIStSystem(system);
                window.Show(eStWindowMode.Modaless);
                ListView list = Find<ListView>(window).Single();
                // SubItems[0] repeats the item text, so skipping it joins only the remaining
                // columns with spaces.
                Assert.Equal(new[] { "StandInCam SN0001 ReadWrite", "StandInCam SN0002 ReadWrite" },
                    list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))));
                // Before anything is picked, both outputs come back null.
                window.GetSelectedDeviceInfo(out IStInterface none, out IStDeviceInfo nothing);
                Assert.Null(none);
                Assert.Null(nothing);

                list.Items[1].Selected = true;
                // Clicking OK with the second row selected records that camera and hides the
                // window.
                Find<Button>(window).Single(b => b.Text == "OK").PerformClick();
                window.GetSelectedDeviceInfo(out IStInterface picked, out IStDeviceInfo info);
                Assert.False(window.IsVisible);
                // The returned interface and device ID open the picked camera, whose serial
                // confirms the second row.
                using (CStDevice device = picked.CreateStDevice(info.ID))
                {
                    Assert.Equal("SN0002", device.GetIStDeviceInfo().SerialNumber);
                }
            }
        }

        [Fact]
        public void ScreenToImageGoesThroughScrollAndZoom()
        {
            using (new CStApiAutoInit())
            using (var image = new CStImageBuffer())
            using (var window = new CStImageDisplayWnd())
            {
                image.CreateBuffer(200, 160, eStPixelFormatNamingConvention.Mono8);
                window.RegisterIStImage(image.GetIStImage());
                // A 50x40 view over a 200x160 image, so at 2x and 4x both axes can scroll.
                window.SetPosition(0, 0, 50, 40);
                window.ZoomMode = eStZoomMode.Manual;
                window.ManualZoomMagnification = 2;
                window.ScrollHPosition = 30;
                int x = 10, y = 6;
                // At 2x with horizontal scroll 30 and vertical scroll 0, x = (10 + 30) / 2 = 20
                // and y = 6 / 2 = 3.
                window.ScreenToImage(ref x, ref y);
                Assert.Equal((20, 3), (x, y));

                window.ManualZoomMagnification = 4;
                x = 10;
                y = 6;
                window.ScreenToImage(ref x, ref y);
                // At 4x the same point gives x = (10 + 30) / 4 = 10 and y = 6 / 4 = 1, truncated
                // toward zero.
                Assert.Equal((10, 1), (x, y));
            }
        }

        [Fact]
        public void CancelCloseKeepsTheWindowOpen()
        {
            using (new CStApiAutoInit())
            using (var window = new CStImageDisplayWnd())
            {
                var events = new List<eStCallbackType>();
                window.RegisterCallbackMethod((p, param) =>
                {
                    events.Add(p.CallbackType);
                    // The event is counted before this check, so only the first close request is
                    // vetoed.
                    if (p is IStCallbackParamStApiGUIEventBaseWndClose close && events.Count(e => e == eStCallbackType.GUI_WndClose) == 1)
                    {
                        close.CancelClose();
                    }
                });
                window.Show(eStWindowMode.Modaless);
                window.Close();
                // The first Close was cancelled and the window stays up; the second goes through.
                Assert.True(window.IsVisible);
                window.Close();
                Assert.False(window.IsVisible);
                // Drawing events are filtered out because their number depends on how often the
                // window repaints.
                Assert.Equal(new[] { eStCallbackType.GUI_WndCreate, eStCallbackType.GUI_WndClose, eStCallbackType.GUI_WndClose, eStCallbackType.GUI_WndDestroy }, events.Where(e => e != eStCallbackType.GUI_DisplayImageWndDrawing).ToArray());
            }
        }

        [Fact]
        public void WindowOnItsOwnThreadClosesCleanly()
        {
            using (new CStApiAutoInit())
            using (var window = new CStDeviceSelectionWnd())
            {
                var threads = new List<Thread>();
                // Records the thread that raises each callback.
                window.RegisterCallbackMethod((p, param) => threads.Add(Thread.CurrentThread));
                window.Show(eStWindowMode.ModalessOnNewThread);
                window.Title = "Pick a camera";
                Assert.Equal("Pick a camera", Find<ListView>(window).Single().FindForm().Text);
                Assert.True(window.IsVisible);

                window.Close();
                Assert.False(window.IsVisible);
                // The first callback came from a thread other than the test's, and that thread has
                // ended by the time Close returns.
                Assert.Equal(3, threads.Count);
                Assert.NotEqual(Thread.CurrentThread, threads[0]);
                Assert.False(threads[0].IsAlive);
            }
        }

        [Fact]
        public void DrawnRectangleIsBurntIntoTheBuffer()
        {
            using (new CStApiAutoInit())
            using (var image = new CStImageBuffer())
            using (var window = new CStImageDisplayWnd())
            {
                // Zero-filled, so only drawn pixels become nonzero.
                image.CreateBuffer(64, 48, eStPixelFormatNamingConvention.Mono8, eStMemoryInitialization.FilledWith0);
                window.RegisterIStImage(image.GetIStImage());
                window.ZoomMode = eStZoomMode.Manual;
                // White; it burns into the Mono8 buffer as 255.
                window.ForegroundColor = 0xFFFFFF;
                // The toolbar supplies the Rectangle button clicked below.
                window.BuiltInDrawingToolbar = true;
                window.Show(eStWindowMode.Modaless);
                Find<ToolStrip>(window).SelectMany(t => t.Items.OfType<ToolStripButton>()).Single(b => b.Text == "Rectangle").PerformClick();
                PictureBox display = Find<PictureBox>(window).Single();
                // Drags from (10, 5) to (20, 15); the asserts show these points land on the same
                // image coordinates.
                Mouse(display, "OnMouseDown", 10, 5);
                Mouse(display, "OnMouseMove", 20, 15);
                Mouse(display, "OnMouseUp", 20, 15);

                window.GetIStDrawingTool().DrawOnIStImageBuffer(image);
                byte[] pixels = image.GetIStImage().GetByteArray();
                // Indexes are row * 64 + column. The four corners are 255, the centre (15, 10)
                // stays 0 because only the outline is drawn, and (21, 5) just past the right edge
                // stays 0.
                Assert.Equal(new byte[] { 255, 255, 255, 255, 0, 0 }, new[] { pixels[5 * 64 + 10], pixels[5 * 64 + 20], pixels[15 * 64 + 10], pixels[15 * 64 + 20], pixels[10 * 64 + 15], pixels[5 * 64 + 21] });
            }
        }

        [Fact]
        public void DisposedWindowsThrow()
        {
            using (new CStApiAutoInit())
            {
                // Created outside using blocks so they can be disposed before they are used.
                var image = new CStImageDisplayWnd();
                var selection = new CStDeviceSelectionWnd();
                image.Dispose();
                selection.Dispose();
                // Members called after Dispose throw InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => image.ZoomMode);
                Assert.Throws<InvalidOperationException>(() => selection.GetSelectedDeviceInfo(out IStInterface iInterface, out IStDeviceInfo info));
            }
        }
    }
}
