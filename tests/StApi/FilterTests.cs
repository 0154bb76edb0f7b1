/*
 * Tests the image-processing filters by running them on small images built byte by byte and
 * comparing the output bytes with values worked out by hand. The Image helper refills a reusable
 * buffer with given pixels, and Create casts what the filter factory returns to the concrete
 * filter class. Most tests set a filter's parameters, filter the image in place and check the
 * bytes. One test sends a camera frame through a filter array. The others check correction points,
 * CopySettings, format support and use after disposal.
 */
using System;
using System.Linq;
using Beltevio.GenApiDotNET;
using Beltevio.StApiDotNET;
using Xunit;

namespace Tests.StApi
{
    public class FilterTests
    {
        /// <summary>Makes the buffer hold an image of these pixels.</summary>
        internal static IStImage Image(CStImageBuffer buffer, uint width, uint height, eStPixelFormatNamingConvention format, params byte[] pixels)
        {
            // Each call recreates the buffer at the new size and format, so one buffer can be
            // reused for differently shaped images in a test.
            buffer.CreateBuffer(width, height, format);
            // Only pixels.Length bytes are copied, so a shorter array leaves the rest of the
            // buffer as CreateBuffer left it.
            Array.Copy(pixels, (byte[])buffer.BufferData, pixels.Length);
            return buffer.GetIStImage();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the factory returns a filter of another class
        /// for this type.
        /// </summary>
        internal static T Create<T>(eStFilterType type) where T : CStFilter => (T)CStApiDotNet.CreateStFilter(type);

        [Fact]
        public void CameraFrameRunsThroughAFilterArrayOfTwo()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system, 16, 16, "RGB8"))
            using (CStDataStream stream = device.CreateStDataStream())
            using (var filters = new CStFilterArray())
            {
                var invert = Create<CStLevelAdjustmentFilter>(eStFilterType.LevelAdjustment);
                invert.LevelAdjustmentMode = eStLevelAdjustmentMode.Manual_Points;
                foreach (eStPixelComponent component in new[] { eStPixelComponent.R, eStPixelComponent.G, eStPixelComponent.B })
                {
                    // The two points (0, 255) and (255, 0) map every value v of R, G and B to 255
                    // - v.
                    invert.SetLevelAdjustmentCorrectionPoints(component, new[] { new SStLevelAdjustPointInfo(0, 255), new SStLevelAdjustPointInfo(255, 0) });
                }
                var balance = Create<CStBalanceRatioFilter>(eStFilterType.BalanceRatio);
                balance.SetBalanceRatio(eStBalanceRatioSelector.Blue, 2);
                // Filters run in the order they are registered: the inversion first, then the blue
                // gain.
                filters.Register(invert);
                filters.Register(balance);

                stream.StartAcquisition(1);
                device.AcquisitionStart();
                using (CStStreamBuffer buffer = stream.RetrieveBuffer(1000))
                {
                    IStImage image = buffer.GetIStImage();
                    byte[] before = image.GetByteArray();
                    // The array filters the image in place and returns the same image object.
                    Assert.Same(image, filters.Filter(image));
                    // In RGB8 every third byte (i % 3 == 2) is blue, which is inverted and then
                    // doubled up to 255. Example: v = 200 gives 2 * 55 = 110, while v = 100 gives
                    // 310, which is cut to 255.
                    byte[] expected = before.Select((v, i) => (byte)(i % 3 == 2 ? Math.Min(255, 2 * (255 - v)) : 255 - v)).ToArray();
                    Assert.Equal(expected, image.GetByteArray());
                }
                device.AcquisitionStop();
                stream.StopAcquisition();
            }
        }

        [Fact]
        public void GammaRaisesValuesToItsPowerOverTheRange()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var gamma = Create<CStGammaCorrectionFilter>(eStFilterType.GammaCorrection))
            {
                IStImage image = Image(buffer, 4, 1, eStPixelFormatNamingConvention.Mono8, 0, 51, 128, 255);
                // Set through the node map and read back through the property, showing both give
                // the same setting.
                gamma.GetINodeMap().GetNode<IFloat>("GammaValue").Value = 2;
                Assert.Equal(2, gamma.GammaValue);
                gamma.Filter(image);
                // 255 * (v / 255)^2: 51 -> 10.2, 128 -> 64.25.
                Assert.Equal(new byte[] { 0, 10, 64, 255 }, image.GetByteArray());
            }
        }

        [Fact]
        public void ColorTransformationAppliesMatrixHueAndSaturation()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var transform = Create<CStColorTransformationFilter>(eStFilterType.ColorTransformation))
            {
                // BGR8: R 90, G 20, B 0.
                IStImage image = Image(buffer, 1, 1, eStPixelFormatNamingConvention.BGR8, 0, 20, 90);
                // Gain_ij weighs input component j into output component i in R, G, B order. These
                // four gains give R' = B and B' = R, while G keeps its own gain and gets Offset_1
                // added: 20 + 10 = 30.
                transform.ColorTransformationEnable = true;
                transform.SetColorTransformationValue(eStColorTransformationValueSelector.Gain_00, 0);
                transform.SetColorTransformationValue(eStColorTransformationValueSelector.Gain_02, 1);
                transform.SetColorTransformationValue(eStColorTransformationValueSelector.Gain_20, 1);
                transform.SetColorTransformationValue(eStColorTransformationValueSelector.Gain_22, 0);
                transform.SetColorTransformationValue(eStColorTransformationValueSelector.Offset_1, 10);
                transform.HueCorrection = 120;
                transform.SaturationCorrection = 0.5;
                // Trace of the saturation step: the grey of 90, 0, 30 is 40, and halving each
                // distance to it gives R 65, G 20, B 35, stored in BGR order as 35, 20, 65.
                transform.Filter(image);
                // Matrix: R, G, B = 0, 30, 90 (grey 40). Hue +120 moves R to G, G to B, B to R: 90, 0, 30.
                // Half the saturation: 65, 20, 35.
                Assert.Equal(new byte[] { 35, 20, 65 }, image.GetByteArray());
            }
        }

        [Fact]
        public void EdgeEnhancementSharpensWherePastTheThreshold()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var edge = Create<CStEdgeEnhancementFilter>(eStFilterType.EdgeEnhancement))
            {
                // A 3 by 3 Mono8 image with one bright centre of 40 among values of 10.
                IStImage image = Image(buffer, 3, 3, eStPixelFormatNamingConvention.Mono8, 10, 10, 10, 10, 40, 10, 10, 10, 10);
                edge.Strength = 0.5;
                // Strength scales the difference from the neighbours' mean that is added back, and
                // only differences larger than Threshold count. The corner has 3 neighbours inside
                // the image (10, 10, 40, mean 20), and a side has 5 (sum 80, mean 16); both
                // differences stay below 12.
                edge.Threshold = 12;
                edge.Filter(image);
                // Centre: 40 - mean 10 = 30 > 12 -> 40 + 15. Corner: 10 - mean 20 and side: 10 - mean 16 stay.
                Assert.Equal(new byte[] { 10, 10, 10, 10, 55, 10, 10, 10, 10 }, image.GetByteArray());
            }
        }

        [Fact]
        public void BalanceRatioGainsEachColourSiteBetweenItsOffsets()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var balance = Create<CStBalanceRatioFilter>(eStFilterType.BalanceRatio))
            {
                // BayerRG8: R G over G B.
                IStImage image = Image(buffer, 2, 2, eStPixelFormatNamingConvention.BayerRG8, 100, 50, 60, 20);
                // Trace: red (100 - 20) * 1.5 = 120; both greens get 5 after their gain, 50 to 55
                // and 60 to 65; blue 20 * 2 = 40.
                balance.SetOffsetLevelBeforeGain(eStBalanceRatioSelector.Red, -20);
                balance.SetBalanceRatio(eStBalanceRatioSelector.Red, 1.5);
                balance.SetOffsetLevelAfterGain(eStBalanceRatioSelector.Green, 5);
                balance.SetBalanceRatio(eStBalanceRatioSelector.Blue, 2);
                balance.Filter(image);
                Assert.Equal(new byte[] { 120, 55, 65, 40 }, image.GetByteArray());
            }
        }

        [Fact]
        public void AutoWhiteBalanceOnceMakesATintedImageGrey()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var balance = Create<CStBalanceRatioFilter>(eStFilterType.BalanceRatio))
            {
                // Two RGB8 pixels with the same tint: red is twice green and blue is half of it.
                IStImage image = Image(buffer, 2, 1, eStPixelFormatNamingConvention.RGB8, 100, 50, 25, 60, 30, 15);
                // Once computes ratios that bring red and blue to green's level: red 50 / 100 =
                // 0.5 and blue 50 / 25 = 2. The same ratios turn the second pixel into 30, 30, 30,
                // and afterwards the mode is back to Off.
                balance.BalanceWhiteAuto = eStBalanceWhiteAuto.Once;
                balance.Filter(image);
                Assert.Equal(new byte[] { 50, 50, 50, 30, 30, 30 }, image.GetByteArray());
                Assert.Equal(0.5, balance.GetBalanceRatio(eStBalanceRatioSelector.Red));
                Assert.Equal(2, balance.GetBalanceRatio(eStBalanceRatioSelector.Blue));
                Assert.Equal(eStBalanceWhiteAuto.Off, balance.BalanceWhiteAuto);
            }
        }

        [Fact]
        public void NoiseReductionSmoothsOrSubtractsTheDarkImage()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var noise = Create<CStNoiseReductionFilter>(eStFilterType.NoiseReduction))
            {
                IStImage image = Image(buffer, 3, 3, eStPixelFormatNamingConvention.Mono8, 10, 10, 10, 10, 100, 10, 10, 10, 10);
                // Simple mode replaces each pixel with the mean of its 3 by 3 window, clipped to
                // the image; the corner's 130 / 4 = 32.5 comes out as 33.
                noise.NoiseReductionMode = eStNoiseReductionMode.Simple;
                noise.Filter(image);
                // Means of the 3x3 within the image: corner 130 / 4, side 150 / 6, centre 180 / 9.
                Assert.Equal(new byte[] { 33, 25, 33, 25, 20, 25, 33, 25, 33 }, image.GetByteArray());

                // With calibration on, the image filtered next (5, 12) is taken as the dark image
                // used by the subtracting mode.
                noise.CalibrationEnable = true;
                noise.Filter(Image(buffer, 2, 1, eStPixelFormatNamingConvention.Mono8, 5, 12));
                noise.CalibrationEnable = false;
                noise.NoiseReductionMode = eStNoiseReductionMode.SubtractingLightShieldingImage;
                image = Image(buffer, 2, 1, eStPixelFormatNamingConvention.Mono8, 50, 10);
                // Trace: 50 - 5 = 45, and 10 - 12 is clamped to 0.
                noise.Filter(image);
                Assert.Equal(new byte[] { 45, 0 }, image.GetByteArray());
            }
        }

        [Fact]
        public void ChromaSuppressionDesaturatesDarkAndBrightPixels()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var chroma = Create<CStChromaSuppressionFilter>(eStFilterType.ChromaSuppression))
            {
                // Luminance here is the mean of the three components: (30 + 10 + 20) / 3 = 20,
                // (120 + 100 + 80) / 3 = 100 and (250 + 200 + 225) / 3 = 225.
                IStImage image = Image(buffer, 3, 1, eStPixelFormatNamingConvention.RGB8, 30, 10, 20, 120, 100, 80, 250, 200, 225);
                chroma.SetThresholdValue(eStChromaSuppressionPartSelector.LowLuminancePart, 50);
                chroma.SetSuppressionValue(eStChromaSuppressionPartSelector.LowLuminancePart, 50);
                chroma.SetThresholdValue(eStChromaSuppressionPartSelector.HighLuminancePart, 200);
                chroma.SetSuppressionValue(eStChromaSuppressionPartSelector.HighLuminancePart, 100);
                // The low part's suppression 50 moves the first pixel half way to its grey of 20
                // (30 to 25, 10 to 15), and the high part's 100 makes the third pixel fully grey.
                chroma.Filter(image);
                // Luminance 20: half way to grey; 100: kept; 225: grey.
                Assert.Equal(new byte[] { 25, 15, 20, 120, 100, 80, 225, 225, 225 }, image.GetByteArray());
            }
        }

        [Fact]
        public void LevelAdjustmentMapsThroughPointsStretchesAndEqualises()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var level = Create<CStLevelAdjustmentFilter>(eStFilterType.LevelAdjustment))
            {
                IStImage image = Image(buffer, 4, 1, eStPixelFormatNamingConvention.Mono8, 50, 150, 250, 0);
                // The points form a piecewise linear curve: 50 lies half way from 0 to 100 and
                // maps to 100, and 0 stays 0.
                level.SetLevelAdjustmentCorrectionPoints(eStPixelComponent.Mono, new[] { new SStLevelAdjustPointInfo(0, 0), new SStLevelAdjustPointInfo(100, 200), new SStLevelAdjustPointInfo(200, 255) });
                level.LevelAdjustmentMode = eStLevelAdjustmentMode.Manual_Points;
                level.Filter(image);
                // 150 lies half way from 200 to 255; 250 is past the last point.
                Assert.Equal(new byte[] { 100, 228, 255, 0 }, image.GetByteArray());

                // Range adjustment stretches the image's own minimum 50 and maximum 150 to 0 and
                // 255, so 100 maps to 127.5, stored as 128.
                level.LevelAdjustmentMode = eStLevelAdjustmentMode.Auto_RangeAdjustment;
                image = Image(buffer, 4, 1, eStPixelFormatNamingConvention.Mono8, 50, 100, 150, 50);
                level.Filter(image);
                Assert.Equal(new byte[] { 0, 128, 255, 0 }, image.GetByteArray());

                level.LevelAdjustmentMode = eStLevelAdjustmentMode.Auto_HistogramEqualization;
                // Values 0 (twice), 100 and 200 give cumulative counts 2, 3 and 4. (count - 2) /
                // (4 - 2) * 255 maps 0 to 0, 100 to 127.5 (stored as 128) and 200 to 255.
                image = Image(buffer, 4, 1, eStPixelFormatNamingConvention.Mono8, 0, 200, 100, 0);
                level.Filter(image);
                // Cumulative counts 2, 3, 4 spread over 0..255 from the first.
                Assert.Equal(new byte[] { 0, 255, 128, 0 }, image.GetByteArray());
            }
        }

        [Fact]
        public void CorrectionPointsRoundTripAndCopyToAFilterOfTheSameType()
        {
            using (new CStApiAutoInit())
            using (var level = Create<CStLevelAdjustmentFilter>(eStFilterType.LevelAdjustment))
            using (var other = new CStLevelAdjustmentFilter())
            using (var gamma = new CStGammaCorrectionFilter())
            {
                // Fractional coordinates such as 128.5 and 100.25 are expected to come back
                // exactly.
                var points = new[] { new SStLevelAdjustPointInfo(0, 10), new SStLevelAdjustPointInfo(128.5, 100.25), new SStLevelAdjustPointInfo(255, 250) };
                level.SetLevelAdjustmentCorrectionPoints(eStPixelComponent.R, points);
                Assert.Equal(points, level.GetLevelAdjustmentCorrectionPoints(eStPixelComponent.R));
                // This overload gives only the number of stored points.
                level.GetLevelAdjustmentCorrectionPoints(eStPixelComponent.R, out uint count);
                Assert.Equal(3u, count);
                // This overload returns at most the given number of points, here the first two.
                level.GetLevelAdjustmentCorrectionPoints(eStPixelComponent.R, 2, out SStLevelAdjustPointInfo[] firstTwo);
                Assert.Equal(points.Take(2), firstTwo);
                // No points were set for G, so its list is empty.
                Assert.Empty(level.GetLevelAdjustmentCorrectionPoints(eStPixelComponent.G));

                other.CopySettings(level);
                Assert.Equal(points, other.GetLevelAdjustmentCorrectionPoints(eStPixelComponent.R));
                // Copying settings works between filters of the same class but throws when the
                // source is of a different filter class.
                Assert.Throws<CStGenTLErrorException>(() => gamma.CopySettings(level));
            }
        }

        [Fact]
        public void UnsupportedFormatThrowsAsFilterInfoSays()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            using (var chroma = Create<CStChromaSuppressionFilter>(eStFilterType.ChromaSuppression))
            {
                // The filter info reports the filter's type and which pixel formats it accepts;
                // Filter throws for a format that IsSupported rejects.
                IStFilterInfo info = chroma.GetIStFilterInfo();
                Assert.Equal(eStFilterType.ChromaSuppression, info.FilterType);
                Assert.True(info.IsSupported(eStPixelFormatNamingConvention.BGR8));
                Assert.False(info.IsSupported(eStPixelFormatNamingConvention.Mono8));
                Assert.Throws<CStGenTLErrorException>(() => chroma.Filter(Image(buffer, 2, 1, eStPixelFormatNamingConvention.Mono8, 1, 2)));
            }
        }

        [Fact]
        public void DisposedFilterThrowsInvalidOperationException()
        {
            using (new CStApiAutoInit())
            {
                // The filter is disposed while the library is still initialised, so the exception
                // below comes from the disposed object itself.
                var gamma = new CStGammaCorrectionFilter();
                gamma.Dispose();
                Assert.Throws<InvalidOperationException>(() => gamma.GammaValue = 2);
            }
        }
    }
}
