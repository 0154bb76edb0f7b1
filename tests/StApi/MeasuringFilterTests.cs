/*
 * Exercises the measuring filters on hand-built images and, in the first test, on frames grabbed
 * from a camera. The filters covered are averaging, histogram and line or column sums, flat-field
 * correction, signal-to-noise measurement and defective pixel detection. Each test creates a
 * filter through FilterTests.Create and feeds it images with Filter. It then reads the filter's
 * result and compares it with values worked out by hand from the input pixels. Graph results are
 * compared both as data arrays and as the info values gathered by Info, and one test writes a
 * graph list to a temporary file in two formats and loads it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Beltevio.StApiDotNET;
using Xunit;
using static Tests.StApi.FilterTests;

namespace Tests.StApi
{
    public class MeasuringFilterTests
    {
        /// <summary>The info values of a graph, in the order of eStGraphDataInfoUint32.</summary>
        static uint[] Info(IStGraphData graph) => Enumerable.Range(0, (int)eStGraphDataInfoUint32.Count).Select(i => graph.GetGraphDataInfoUint32((eStGraphDataInfoUint32)i)).ToArray();

        /// <summary>
        /// Four 16 by 16 frames, one byte per pixel, pass through the graph filter and then the
        /// averaging filter; each frame's bytes are kept so that the expected average and histogram
        /// can be recomputed afterwards.
        /// </summary>
        [Fact]
        public void CameraFramesGiveAnAverageAndAHistogram()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system, 16, 16))
            using (CStDataStream stream = device.CreateStDataStream())
            using (var averaging = Create<CStImageAveragingFilter>(eStFilterType.ImageAveraging))
            using (var graph = Create<CStGraphDataFilter>(eStFilterType.GraphData))
            using (var averaged = new CStImageBuffer())
            {
                var frames = new List<byte[]>();
                // The stream is limited to four frames, so IsGrabbing turns false after the fourth
                // and the loop ends.
                stream.StartAcquisition(4);
                device.AcquisitionStart();
                while (stream.IsGrabbing)
                {
                    using (CStStreamBuffer buffer = stream.RetrieveBuffer(1000))
                    {
                        // The graph filter's return value is handed on to the averaging filter, so
                        // both see the same frame; the bytes are taken while the stream buffer is
                        // still held.
                        frames.Add(averaging.Filter(graph.Filter(buffer.GetIStImage())).GetByteArray());
                    }
                }
                device.AcquisitionStop();
                stream.StopAcquisition();

                averaging.GetAveragedImage(averaged);
                Assert.Equal(4u, averaging.FrameCount);
                // Each expected pixel is the sum over the four frames plus 2, divided by 4, which
                // rounds to nearest: for example 10, 11, 11, 11 sum to 43, and (43 + 2) / 4 = 11.
                Assert.Equal(Enumerable.Range(0, 256).Select(i => (byte)((frames.Sum(f => f[i]) + 2) / 4)), averaged.GetIStImage().GetByteArray());
                IStGraphData histogram = graph.GetIStGraphDataBufferList().GetIStGraphDataBuffer(0).GetIStGraphData();
                // The graph holds the histogram of the last frame only: bin v counts the bytes of
                // frames[3] equal to v.
                Assert.Equal(Enumerable.Range(0, 256).Select(v => (uint)frames[3].Count(b => b == v)), (uint[])histogram.GetDataArray());
                Assert.Equal((uint)eStPixelComponent.Mono, histogram.GetGraphDataInfoUint32(eStGraphDataInfoUint32.PixelComponent));
            }
        }

        [Fact]
        public void FlatFieldCalibratesOnAveragedFramesThenMultipliesOrAdds()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var flat = Create<CStFlatFieldCorrectionFilter>(eStFilterType.FlatFieldCorrection))
            {
                // The mode is set before calibration starts; it is switched again later without a
                // new calibration.
                flat.CalibrationTargetValue = 150;
                flat.FlatFieldCorrectionMode = eStFlatFieldCorrectionMode.Multiplication;
                flat.CalibrationEnable = true;
                // Calibration: the mean of 90, 190, 0 and 110, 210, 0 is 100, 200, 0; the frames stay.
                Assert.Equal(new byte[] { 90, 190, 0 }, flat.Filter(Image(buffer, 3, 1, eStPixelFormatNamingConvention.Mono8, 90, 190, 0)).GetByteArray());
                // Second calibration frame; its output is not checked.
                flat.Filter(Image(buffer, 3, 1, eStPixelFormatNamingConvention.Mono8, 110, 210, 0));
                // Turning calibration off ends it, so the following frames are corrected against
                // the mean of the two calibration frames.
                flat.CalibrationEnable = false;
                // Multiplication by 150 / calibration (0 leaves the value): 50 * 1.5, 100 * 0.75, 30.
                Assert.Equal(new byte[] { 75, 75, 30 }, flat.Filter(Image(buffer, 3, 1, eStPixelFormatNamingConvention.Mono8, 50, 100, 30)).GetByteArray());
                // Only the mode changes; the calibration from the two earlier frames is reused.
                flat.FlatFieldCorrectionMode = eStFlatFieldCorrectionMode.Addition;
                // Addition of 150 - calibration: +50, -50, +150.
                Assert.Equal(new byte[] { 100, 50, 180 }, flat.Filter(Image(buffer, 3, 1, eStPixelFormatNamingConvention.Mono8, 50, 100, 30)).GetByteArray());
            }
        }

        [Fact]
        public void SNMeasurementOfThreeFramesOverAManualRegion()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var sn = Create<CStSNMeasurementFilter>(eStFilterType.SNMeasurement))
            {
                // A result needs three frames; the region is one line of two pixels starting at x
                // = 1 of a 3 by 1 image.
                sn.FrameCount = 3;
                sn.ROIMode = eStROIMode.Manual;
                sn.OffsetX = 1;
                sn.Width = 2;
                sn.Height = 1;
                // The first pixel lies outside the region.
                foreach (byte[] frame in new[] { new byte[] { 255, 10, 20 }, new byte[] { 0, 12, 22 }, new byte[] { 99, 14, 24 } })
                {
                    sn.Filter(Image(buffer, 3, 1, eStPixelFormatNamingConvention.Mono8, frame));
                }
                // Waits with a timeout of 1000 for the result built from the three frames.
                IStSNMeasurementResult result = sn.RetrieveIStSNMeasurementResult(1000);
                Assert.Equal(1u, result.ComponentCount);
                result.GetSNMeasurementValue(0, out eStPixelComponent component, out uint pixelCount, out double average, out double temporal, out double frameDeviation);
                // Average of 10..24 is 17; each pixel moves 12 +- 2 over the frames: sqrt(8 / 3); each frame is a +- 5.
                Assert.Equal((eStPixelComponent.Mono, 2u, 17.0, 5.0), (component, pixelCount, average, frameDeviation));
                // Compared to 12 decimal places, since the square root is not exact.
                Assert.Equal(Math.Sqrt(8.0 / 3), temporal, 12);
            }
        }

        [Fact]
        public void SNMeasurementTimeoutThrowsOrReturnsNull()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var sn = Create<CStSNMeasurementFilter>(eStFilterType.SNMeasurement))
            {
                // Two frames are needed, but only one is given before each retrieval.
                sn.FrameCount = 2;
                sn.Filter(Image(buffer, 1, 1, eStPixelFormatNamingConvention.Mono8, 7));
                // With eStTimeoutHandling.Return the unfinished result comes back as null; the
                // default handling throws the GenApi TimeoutException instead.
                Assert.Null(sn.RetrieveIStSNMeasurementResult(20, eStTimeoutHandling.Return));
                Assert.Throws<Beltevio.GenApiDotNET.TimeoutException>(() => sn.RetrieveIStSNMeasurementResult(20));
                // ClearGrabbedImage drops the frame already taken, so one more frame again leaves
                // one of two and no result.
                sn.ClearGrabbedImage();
                sn.Filter(Image(buffer, 1, 1, eStPixelFormatNamingConvention.Mono8, 7));
                Assert.Null(sn.RetrieveIStSNMeasurementResult(20, eStTimeoutHandling.Return));
            }
        }

        [Fact]
        public void GraphDataCountsValuesAndSumsColumnsAndLines()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var graph = Create<CStGraphDataFilter>(eStFilterType.GraphData))
            {
                // A 3 by 2 Mono8 image: row 0 is 1, 2, 3 and row 1 is 4, 5, 1.
                IStImage image = Image(buffer, 3, 2, eStPixelFormatNamingConvention.Mono8, 1, 2, 3, 4, 5, 1);
                uint mono = (uint)eStPixelComponent.Mono;
                // Vertical integration sums each column over the 2 rows (1 + 4 = 5, 2 + 5 = 7, 3 +
                // 1 = 4), so its ceiling is 2 * 255 and its largest sum 7 sits at index 1;
                // horizontal integration sums each row over 3 columns (6 and 10), ceiling 3 * 255;
                // the histogram's ceiling is the 6 pixels.
                var expected = new Dictionary<eStGraphDataType, (uint[] Data, uint[] Info)>
                {
                    // Info: component, theoretical maximum, index of the maximum, maximum, integration count.
                    [eStGraphDataType.Histogram] = (new uint[256], new uint[] { mono, 6, 1, 2, 6 }),
                    [eStGraphDataType.VerticalIntegration] = (new uint[] { 5, 7, 4 }, new uint[] { mono, 2 * 255, 1, 7, 2 }),
                    [eStGraphDataType.HorizontalIntegration] = (new uint[] { 6, 10 }, new uint[] { mono, 3 * 255, 1, 10, 3 }),
                };
                // Value 1 occurs twice and values 2 to 5 once each; all other bins stay 0, so bin
                // 1 holds the maximum count 2.
                expected[eStGraphDataType.Histogram].Data[1] = 2;
                expected[eStGraphDataType.Histogram].Data[2] = expected[eStGraphDataType.Histogram].Data[3] = 1;
                expected[eStGraphDataType.Histogram].Data[4] = expected[eStGraphDataType.Histogram].Data[5] = 1;
                foreach (var pair in expected)
                {
                    // One filter serves all three kinds; setting GraphDataType before Filter makes
                    // the list hold a single buffer of the new kind.
                    graph.GraphDataType = pair.Key;
                    graph.Filter(image);
                    IStGraphDataBufferList list = graph.GetIStGraphDataBufferList();
                    IStGraphData data = list.GetIStGraphDataBuffer(0).GetIStGraphData();
                    Assert.Equal((1u, pair.Key, eStNumberDataType.UInt32), (list.GraphDataBufferCount, data.GraphDataType, data.NumberDataType));
                    Assert.Equal(pair.Value.Data, (uint[])data.GetDataArray());
                    Assert.Equal(pair.Value.Info, Info(data));
                }
            }
        }

        [Fact]
        public void ImageAveragingOfTwoImagesAtEightAndSixteenBits()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var averaged = new CStImageBuffer())
            using (var averaging = Create<CStImageAveragingFilter>(eStFilterType.ImageAveraging))
            {
                averaging.Filter(Image(buffer, 2, 1, eStPixelFormatNamingConvention.Mono8, 10, 21));
                averaging.Filter(Image(buffer, 2, 1, eStPixelFormatNamingConvention.Mono8, 20, 40));
                // Means 15 and 30.5; at 16 bits times 256: 3840 and 7808.
                averaging.GetAveragedImage(averaged);
                // 30.5 comes back as 31, so the 8-bit result rounds halves up.
                Assert.Equal(new byte[] { 15, 31 }, averaged.GetIStImage().GetByteArray());
                // With 16 bits the mean is scaled by 256 and returned as Mono16 in little-endian
                // order: 3840 = 0x0F00 gives 00 0F, and 7808 = 0x1E80 gives 80 1E.
                averaging.GetAveragedImage(averaged, 16);
                Assert.Equal(eStPixelFormatNamingConvention.Mono16, averaged.GetIStImage().ImagePixelFormat);
                Assert.Equal(new byte[] { 0x00, 0x0F, 0x80, 0x1E }, averaged.GetIStImage().GetByteArray());
                // ClearImageData empties the accumulated frames, which sets FrameCount back to 0.
                averaging.ClearImageData();
                Assert.Equal(0u, averaging.FrameCount);
            }
        }

        [Fact]
        public void DefectivePixelDetectionFindsTwoPlantedPixelsAndFailsOnTooMany()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var detection = Create<CStDefectivePixelDetectionFilter>(eStFilterType.DefectivePixelDetection))
            {
                // A flat 5 by 5 image of 100, indexed row * 5 + column: 250 is planted at x 1, y 1
                // and 0 at x 3, y 4.
                byte[] pixels = Enumerable.Repeat((byte)100, 25).ToArray();
                pixels[1 * 5 + 1] = 250;
                pixels[4 * 5 + 3] = 0;
                IStImage image = Image(buffer, 5, 5, eStPixelFormatNamingConvention.Mono8, pixels);
                // Before any Filter call the result reports NotRun with a count of 0.
                detection.SetThreshold(eStDefectivePixelDetectionThresholdTarget.Mono, 50);
                detection.GetDetectionResult(out eStDefectivePixelDetectionStatus status, out uint count);
                Assert.Equal((eStDefectivePixelDetectionStatus.NotRun, 0u), (status, count));

                // Around (1, 1) and (3, 4) all is 100; their neighbours differ from their own
                // surroundings by 50 at the most.
                detection.Filter(image);
                CStDefectivePixelInformation[] found = detection.GetDetectionResult(out status);
                Assert.Equal(eStDefectivePixelDetectionStatus.Succeeded, status);
                // Each hit gives its position, its own value and the surrounding value 100; here
                // they come in row order.
                Assert.Equal(new[] { (1u, 1u, 250.0, 100.0), (3u, 4u, 0.0, 100.0) }, found.Select(p => (p.PosX, p.PosY, p.EvaluationValue, p.ReferenceValue)));
                // The difference 250 - 100 = 150, times 100 over the 8-bit full scale 255, is
                // about 58.82.
                Assert.Equal(100 * 150 / 255.0, found[0].DeltaRatio, 9);

                // Allowing one pixel makes the same two-pixel image fail with a count of 0;
                // ClearDetectionResult then resets the status to NotRun.
                detection.MaximumPixelCount = 1;
                detection.Filter(image);
                detection.GetDetectionResult(out status, out count);
                Assert.Equal((eStDefectivePixelDetectionStatus.TooManyDefectivePixelDetectedFailed, 0u), (status, count));
                detection.ClearDetectionResult();
                detection.GetDetectionResult(out status, out count);
                Assert.Equal(eStDefectivePixelDetectionStatus.NotRun, status);
            }
        }

        [Fact]
        public void GraphDataListSavedAndLoadedBackEqual()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var graph = Create<CStGraphDataFilter>(eStFilterType.GraphData))
            {
                graph.GraphDataType = eStGraphDataType.VerticalIntegration;
                // A 2 by 1 RGB8 image with pixels 1, 2, 3 and 40, 50, 60; vertical integration
                // gives one graph per colour component, hence the 3 buffers checked below.
                graph.Filter(Image(buffer, 2, 1, eStPixelFormatNamingConvention.RGB8, 1, 2, 3, 40, 50, 60));
                IStGraphDataBufferList saved = graph.GetIStGraphDataBufferList();
                // GetTempFileName creates an empty file; the finally block deletes it even when an
                // assertion fails.
                string file = Path.GetTempFileName();
                try
                {
                    // Each format is written over the same file and read into a fresh list, after
                    // checking that the saving list and the loading list both support it.
                    foreach (eStGraphDataFileFormat format in new[] { eStGraphDataFileFormat.CSV, eStGraphDataFileFormat.StApiRaw })
                    {
                        using (var loaded = new CStGraphDataBufferListResizable())
                        {
                            Assert.True(saved.IsSaveSupported(format) && loaded.IsLoadSupported(format));
                            saved.Save(format, file);
                            loaded.Load(file);
                            Assert.Equal(3u, loaded.GraphDataBufferCount);
                            for (uint i = 0; i < 3; i++)
                            {
                                // Each loaded buffer must match the saved one in data type, info
                                // values and data.
                                IStGraphData before = saved.GetIStGraphDataBuffer(i).GetIStGraphData(), after = loaded.GetIStGraphDataBuffer(i).GetIStGraphData();
                                Assert.Equal((before.GraphDataType, before.NumberDataType), (after.GraphDataType, after.NumberDataType));
                                Assert.Equal(Info(before), Info(after));
                                Assert.Equal((uint[])before.GetDataArray(), (uint[])after.GetDataArray());
                            }
                        }
                    }
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }
    }
}
