/*
 * Tests the image side of Beltevio.StApiDotNET: pixel format and component information, reading
 * pixel components, and the pixel format and reverse converters. The images are either camera
 * frames from AcquireTests.OpenCamera or small images written byte by byte through Image. Values
 * reads every component of one pixel, so results can be compared as arrays. The tests cover format
 * conversion with line padding, hand-worked Bayer interpolation, gamma, mirroring and quarter
 * turns, copying settings between converters, and the errors from unsupported or disposed
 * converters.
 */
using System;
using System.Linq;
using Beltevio.GenApiDotNET;
using Beltevio.StApiDotNET;
using Xunit;

namespace Tests.StApi
{
    public class ConvertTests
    {
        /// <summary>Makes the buffer hold a width x height image of the format with these bytes.</summary>
        static IStImage Image(CStImageBuffer buffer, uint width, uint height, eStPixelFormatNamingConvention format, params byte[] bytes)
        {
            // The bytes go to the start of the data. A shorter list leaves the rest as
            // CreateBuffer left it, and an empty list copies nothing.
            buffer.CreateBuffer(width, height, format);
            Array.Copy(bytes, (byte[])buffer.BufferData, bytes.Length);
            return buffer.GetIStImage();
        }

        /// <summary>
        /// Count decides how many components are read, starting from index 0.
        /// </summary>
        static long[] Values(IStPixelComponentValue value) => Enumerable.Range(0, (int)value.Count).Select(i => value.GetValue((uint)i)).ToArray();

        [Fact]
        public void PixelFormatInfoAndPixelValuesAreRead()
        {
            using (new CStApiAutoInit())
            using (var buffer = new CStImageBuffer())
            {
                IStPixelFormatInfo info = CStApiDotNet.GetIStPixelFormatInfo(eStPixelFormatNamingConvention.BGR8);
                Assert.Equal("BGR8", info.Name);
                // BGR8 has 3 components of 8 bits each, 24 bits per pixel.
                Assert.Equal(24u, info.EachPixelTotalBitCount);
                Assert.Equal(3u, info.EachPixelTotalComponentCount);
                Assert.True(info.IsColor);
                Assert.Equal(8u, CStApiDotNet.GetIStPixelComponentInfo(eStPixelComponent.G8).BitCount);

                // Pixel (1, 0) of a 2 x 1 BGR8 image is bytes 3 to 5, so 4, 5 and 6 in B, G, R
                // order.
                IStPixelComponentValue value = Image(buffer, 2, 1, eStPixelFormatNamingConvention.BGR8, 1, 2, 3, 4, 5, 6).GetIStPixelComponentValue(1, 0);
                Assert.Equal(new[] { eStPixelComponent.B8, eStPixelComponent.G8, eStPixelComponent.R8 }, Enumerable.Range(0, 3).Select(i => value.GetPixelComponent((uint)i)).ToArray());
                Assert.Equal(new long[] { 4, 5, 6 }, Values(value));
                // GetValueF gives the same component value as a double.
                Assert.Equal(6.0, value.GetValueF(2));
            }
        }

        [Fact]
        public void CameraFrameIsConvertedToAnotherFormat()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system, 32, 16, "BayerRG8"))
            using (CStDataStream stream = device.CreateStDataStream(0))
            using (var converter = (CStPixelFormatConverter)CStApiDotNet.CreateStConverter(eStConverterType.PixelFormat))
            using (var rgb = new CStImageBuffer())
            {
                stream.StartAcquisition(1);
                device.AcquisitionStart();
                using (CStStreamBuffer buffer = stream.RetrieveBuffer(1000))
                {
                    // The settings are made and Convert is called inside the using block, while
                    // the camera buffer is still held.
                    converter.DestinationPixelFormat = eStPixelFormatNamingConvention.RGB8;
                    converter.LinePitchAlignment = 64;
                    converter.Convert(buffer.GetIStImage(), rgb);
                }
                IStImage image = rgb.GetIStImage();
                Assert.Equal(eStPixelFormatNamingConvention.RGB8, image.ImagePixelFormat);
                Assert.Equal(32u, image.ImageWidth);
                // An RGB8 line of 32 pixels is 96 bytes, padded up to 128, the next multiple of
                // 64.
                Assert.Equal(128u, image.ImageLinePitch);
                // Each RGB8 pixel has 3 components.
                Assert.Equal(3u, image.GetIStPixelComponentValue(2, 1).Count);
                // GetByteArray still holds 32 x 16 x 3 bytes, without the 32 padding bytes of each
                // line.
                Assert.Equal(32 * 16 * 3, image.GetByteArray().Length);
                device.AcquisitionStop();
                stream.StopAcquisition();
            }
        }

        [Fact]
        public void CameraFrameIsMirrored()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system))
            using (CStDataStream stream = device.CreateStDataStream(0))
            using (var reverser = (CStReverseConverter)CStApiDotNet.CreateStConverter(eStConverterType.Reverse))
            using (var mirrored = new CStImageBuffer())
            {
                stream.StartAcquisition(1);
                device.AcquisitionStart();
                using (CStStreamBuffer buffer = stream.RetrieveBuffer(1000))
                {
                    IStImage image = buffer.GetIStImage();
                    // Mirroring along x sends column 31 of the 32-pixel-wide frame to column 0,
                    // and row 2 is compared.
                    reverser.ReverseX = true;
                    reverser.Convert(image, mirrored);
                    Assert.Equal(Values(image.GetIStPixelComponentValue(31, 2)), Values(mirrored.GetIStImage().GetIStPixelComponentValue(0, 2)));
                }
                device.AcquisitionStop();
                stream.StopAcquisition();
            }
        }

        [Fact]
        public void PackedAndBayerFormatsTellTheirBitsAndColourFilters()
        {
            using (new CStApiAutoInit())
            {
                IStPixelFormatInfo packed = CStApiDotNet.GetIStPixelFormatInfo(eStPixelFormatNamingConvention.Mono12Packed);
                // In Mono12Packed every component has 12 valid bits out of 12. PixelIncrementX 2
                // means pixels come in pairs along x.
                Assert.Equal(new uint[] { 12, 12, 12, 2, 1 }, new[] { packed.EachPixelTotalBitCount, packed.EachComponentTotalBitCount, packed.EachComponentValidBitCount, packed.PixelIncrementX, packed.PixelIncrementY });
                Assert.True(packed.IsMono);
                Assert.Equal(eStPixelColorFilter.None, packed.GetPixelColorFilter());

                IStPixelFormatInfo bayer = CStApiDotNet.GetIStPixelFormatInfo(eStPixelFormatNamingConvention.BayerGB8);
                // BayerGB8 steps by 2 in both x and y, so the colour filter pattern repeats every
                // 2 x 2 pixels.
                Assert.Equal(new uint[] { 8, 8, 8, 2, 2 }, new[] { bayer.EachPixelTotalBitCount, bayer.EachComponentTotalBitCount, bayer.EachComponentValidBitCount, bayer.PixelIncrementX, bayer.PixelIncrementY });
                Assert.True(bayer.IsBayer && bayer.IsColor && !bayer.IsMono);
                // The filter named is the 2 x 2 pattern as seen from that pixel. One step right
                // turns GB into BG, one step down turns it into RG, and (3, 3) repeats (1, 1),
                // which is GR.
                Assert.Equal(new[] { eStPixelColorFilter.BayerGB, eStPixelColorFilter.BayerBG, eStPixelColorFilter.BayerRG, eStPixelColorFilter.BayerGR },
                    new[] { bayer.GetPixelColorFilter(0, 0), bayer.GetPixelColorFilter(1, 0), bayer.GetPixelColorFilter(0, 1), bayer.GetPixelColorFilter(3, 3) });
            }
        }

        [Fact]
        public void BayerToRGBInterpolatesFromTheNeighbours()
        {
            using (new CStApiAutoInit())
            using (var converter = new CStPixelFormatConverter())
            using (var bayer = new CStImageBuffer())
            using (var rgb = new CStImageBuffer())
            {
                // R G R G / G B G B rows.
                IStImage image = Image(bayer, 4, 4, eStPixelFormatNamingConvention.BayerRG8,
                    200, 10, 100, 30,
                    40, 80, 20, 60,
                    50, 90, 150, 70,
                    120, 16, 44, 250);
                // (2, 1) is a green pixel on a blue row, so it is read as component Gb8.
                Assert.Equal(eStPixelComponent.Gb8, image.GetIStPixelComponentValue(2, 1).GetPixelComponent(0));
                converter.DestinationPixelFormat = eStPixelFormatNamingConvention.RGB8;
                converter.BayerInterpolationMethod = eStBayerInterpolationMethod.BiLinear;
                converter.Convert(image, rgb);
                IStImage result = rgb.GetIStImage();
                // Integer division truncates. At the red pixel (0, 0), green is the mean of its
                // right and lower neighbours, 25, and blue is its only diagonal neighbour, 80.
                Assert.Equal(new long[] { 200, (10 + 40) / 2, 80 }, Values(result.GetIStPixelComponentValue(0, 0)));
                // At the blue pixel (1, 1), red is the mean of the four diagonals, 125, and green
                // the mean of the four side neighbours, 40.
                Assert.Equal(new long[] { (200 + 100 + 50 + 150) / 4, (10 + 40 + 20 + 90) / 4, 80 }, Values(result.GetIStPixelComponentValue(1, 1)));
                // At the green pixel (2, 1) on a blue row, red comes from above and below, 125,
                // and blue from left and right, 70.
                Assert.Equal(new long[] { (100 + 150) / 2, 20, (80 + 60) / 2 }, Values(result.GetIStPixelComponentValue(2, 1)));
                // At the corner blue pixel (3, 3), only one red diagonal, 150, and two greens, (70
                // + 44) / 2 = 57, lie inside the image.
                Assert.Equal(new long[] { 150, 57, 250 }, Values(result.GetIStPixelComponentValue(3, 3)));

                // With interpolation off, pixel (1, 1) gets its own 80 in all three components.
                converter.BayerInterpolationMethod = eStBayerInterpolationMethod.Off;
                converter.Convert(image, rgb);
                Assert.Equal(new long[] { 80, 80, 80 }, Values(rgb.GetIStImage().GetIStPixelComponentValue(1, 1)));
            }
        }

        [Fact]
        public void GammaAndReverseYChangeThePixels()
        {
            using (new CStApiAutoInit())
            using (var converter = new CStPixelFormatConverter())
            using (var source = new CStImageBuffer())
            using (var result = new CStImageBuffer())
            {
                converter.DestinationPixelFormat = eStPixelFormatNamingConvention.Mono8;
                converter.GammaValue = 2;
                converter.ReverseY = true;
                // 64 becomes 255 * sqrt(64 / 255), about 127.7, so 128. 16 becomes about 63.9, so
                // 64, while 0 and 255 stay as they are. The source rows [0, 255] and [64, 16] come
                // out in swapped order.
                converter.Convert(Image(source, 2, 2, eStPixelFormatNamingConvention.Mono8, 0, 255, 64, 16), result);
                // 255 * (v / 255)^(1 / 2), rows swapped.
                Assert.Equal(new byte[] { 128, 64, 0, 255 }, result.GetIStImage().GetByteArray());
            }
        }

        [Fact]
        public void QuarterTurnsSwapWidthAndHeightAndMoveThePixels()
        {
            using (new CStApiAutoInit())
            using (var reverser = new CStReverseConverter())
            using (var source = new CStImageBuffer())
            using (var result = new CStImageBuffer())
            {
                // A 4 x 2 image whose only bright pixel is at (3, 0).
                IStImage image = Image(source, 4, 2, eStPixelFormatNamingConvention.Mono8, 0, 0, 0, 255, 0, 0, 0, 0);
                reverser.RotationMode = eStRotationMode.Clockwise90;
                // A clockwise quarter turn sends (x, y) to (height - 1 - y, x), so (3, 0) goes to
                // (1, 3) in a 2 x 4 result.
                reverser.Convert(image, result);
                Assert.Equal(new[] { 2u, 4u }, new[] { result.GetIStImage().ImageWidth, result.GetIStImage().ImageHeight });
                Assert.Equal(255, result.GetIStImage().GetIStPixelComponentValue(1, 3).GetValue(0));

                reverser.RotationMode = eStRotationMode.Counterclockwise90;
                // A counterclockwise turn sends (x, y) to (y, width - 1 - x), so (3, 0) goes to
                // (0, 0). The same result buffer is reused.
                reverser.Convert(image, result);
                Assert.Equal(255, result.GetIStImage().GetIStPixelComponentValue(0, 0).GetValue(0));
            }
        }

        [Fact]
        public void CopySettingsCarriesTheSettingsOfAConverterOfTheSameType()
        {
            using (new CStApiAutoInit())
            using (var from = new CStPixelFormatConverter())
            using (var to = new CStPixelFormatConverter())
            using (var reverser = new CStReverseConverter())
            {
                from.DestinationPixelFormat = eStPixelFormatNamingConvention.Mono16;
                from.BayerInterpolationMethod = eStBayerInterpolationMethod.NearestNeighbor;
                from.GammaValue = 1.5;
                from.ReverseY = true;
                // CopySettings takes over destination format, interpolation method, gamma and
                // ReverseY. Gamma is read back through the converter's own node map, as the
                // GammaValue float node.
                to.CopySettings(from);
                Assert.Equal(eStPixelFormatNamingConvention.Mono16, to.DestinationPixelFormat);
                Assert.Equal(eStBayerInterpolationMethod.NearestNeighbor, to.BayerInterpolationMethod);
                Assert.True(to.ReverseY);
                Assert.Equal(1.5, to.GetINodeMap().GetNode<IFloat>("GammaValue").Value);
                // Settings from a reverse converter are refused.
                Assert.Throws<CStGenTLErrorException>(() => to.CopySettings(reverser));
            }
        }

        [Fact]
        public void UnsupportedConversionsThrow()
        {
            using (new CStApiAutoInit())
            using (var converter = new CStPixelFormatConverter())
            using (var bayer = new CStImageBuffer())
            using (var result = new CStImageBuffer())
            {
                // Mono12 is refused as soon as it is set as the destination.
                Assert.Throws<CStGenTLErrorException>(() => converter.DestinationPixelFormat = eStPixelFormatNamingConvention.Mono12);
                // BiCubic is accepted when set, and the refusal only comes when a BayerBG8 image
                // is converted. The image gets no bytes, since only its format matters here.
                converter.BayerInterpolationMethod = eStBayerInterpolationMethod.BiCubic;
                Assert.Throws<CStGenTLErrorException>(() => converter.Convert(Image(bayer, 2, 2, eStPixelFormatNamingConvention.BayerBG8), result));
            }
        }

        [Fact]
        public void DisposedConvertersThrow()
        {
            using (new CStApiAutoInit())
            {
                var converter = new CStPixelFormatConverter();
                var reverser = new CStReverseConverter();
                converter.Dispose();
                reverser.Dispose();
                // After Dispose, a converter refuses both reading and writing its settings.
                Assert.Throws<InvalidOperationException>(() => converter.GammaValue);
                Assert.Throws<InvalidOperationException>(() => reverser.RotationMode = eStRotationMode.Clockwise90);
            }
        }
    }
}
