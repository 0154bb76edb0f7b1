/*
 * Checks the path from one grabbed camera frame to a rendered histogram picture. The frame passes
 * through a graph-data filter, and the filter's buffer list is registered with a graph window. The
 * window then renders the graph into an image buffer of a requested size. The top pixel row is
 * compared with the histogram bins that hold the largest count.
 */
using System.Linq;
using Beltevio.StApiDotNET;
using Xunit;

namespace Tests.StApi
{
    public class GraphWindowTests
    {
        [Fact]
        public void HistogramOfACameraFrameIsRenderedWithItsPeakAtTheTop()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system, 64, 48))
            using (CStDataStream stream = device.CreateStDataStream(0))
            using (var graph = FilterTests.Create<CStGraphDataFilter>(eStFilterType.GraphData))
            using (var window = new CStGraphDisplayWnd())
            using (var rendered = new CStImageBuffer())
            {
                // StartAcquisition(1) asks the stream for a single frame; the stream is started
                // before the device and stopped after it.
                stream.StartAcquisition(1);
                device.AcquisitionStart();
                using (CStStreamBuffer buffer = stream.RetrieveBuffer(5000))
                {
                    graph.Filter(buffer.GetIStImage());
                }
                device.AcquisitionStop();
                stream.StopAcquisition();
                IStGraphDataBufferList list = graph.GetIStGraphDataBufferList();
                window.RegisterIStGraphDataBufferList(list);
                // Renders at 256 by 100, so each of the 256 histogram bins gets one pixel column,
                // which the final assertion relies on.
                window.GetIStImage(rendered, 256, 100);
                var windows = new CStGraphDisplayWndArray();
                // Register returns an index that Deregister turns back into the same window.
                Assert.Same(window, windows.Deregister(windows.Register(window)));

                uint[] histogram = (uint[])list.GetIStGraphDataBuffer(0).GetIStGraphData().GetDataArray();
                IStImage image = rendered.GetIStImage();
                byte[] pixels = image.GetByteArray();
                Assert.Equal((256u, 100u, eStPixelFormatNamingConvention.BGR8), (image.ImageWidth, image.ImageHeight, image.ImagePixelFormat));
                // A Mono graph is black on white: its line runs along the top line where the count is largest.
                Assert.Equal(Enumerable.Range(0, 256).Where(v => histogram[v] == histogram.Max()), Enumerable.Range(0, 256).Where(x => pixels[x * 3] == 0));
            }
        }
    }
}
