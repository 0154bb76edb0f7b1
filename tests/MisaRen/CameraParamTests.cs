/*
 * Checks the stream packet arithmetic of CameraParam: payload bytes from size and pixel format,
 * how the payload splits into packets, header and trailer sizes with and without extended IDs,
 * frame time and maximum frame rate. It also checks how AutoAdjust sets the delays of several
 * cameras that share one link.
 */
using System;
using System.Collections.Generic;
using MisaRen;
using Xunit;

namespace Tests.MisaRen
{
    public class CameraParamTests
    {
        /// <summary>
        /// Builds camera number no with width, height and format set. All other settings keep their
        /// defaults.
        /// </summary>
        static CameraParam Camera(uint width, uint height, PixelFormat_t format = PixelFormat_t.PixelFormat_8, int no = 0)
        {
            var camera = new CameraParam(no, null);
            camera.Width = width;
            camera.Height = height;
            camera.PixelFormat = format;
            return camera;
        }

        [Fact]
        public void PayloadRoundsBitDepthsThatDoNotFillWholeBytesUp()
        {
            // Bytes are rounded up from bits. Three 10-bit pixels are 30 bits, 3.75 bytes, so 4.
            // Three 12-bit pixels are 36 bits, so 5, and four are exactly 6. 24 bits are 3 whole
            // bytes per pixel, so 12 for 4 pixels.
            Assert.Equal(4u, Camera(3, 1, PixelFormat_t.PixelFormat_10p).PayloadSize);
            Assert.Equal(5u, Camera(3, 1, PixelFormat_t.PixelFormat_10Packed_12Packed_12p).PayloadSize);
            Assert.Equal(6u, Camera(4, 1, PixelFormat_t.PixelFormat_10Packed_12Packed_12p).PayloadSize);
            Assert.Equal(12u, Camera(4, 1, PixelFormat_t.PixelFormat_24).PayloadSize);
        }

        [Fact]
        public void PayloadPacketCountIsCeilingAndLastPacketHoldsTheRest()
        {
            var camera = Camera(4000, 3000);
            // 12,000,000 payload bytes at 8116 per packet: 1478 full packets hold 11,995,448
            // bytes, and the 4552 bytes left need a 1479th packet.
            Assert.Equal(8116u, camera.EachPacketMaxDataSize);
            Assert.Equal(1479u, camera.PayloadPacketCount);
            Assert.Equal(12000000u - 1478 * 8116, camera.LastPayloadPacketDataSize);

            // 16232 bytes is exactly two packets, and the last one holds a full 8116, not 0.
            camera = Camera(8116, 2);
            Assert.Equal(2u, camera.PayloadPacketCount);
            Assert.Equal(8116u, camera.LastPayloadPacketDataSize);
        }

        [Fact]
        public void ExtendedIdWidensHeaderAndDropsBlockIdFromTrailer()
        {
            var camera = Camera(100, 100);
            // Extended mode is on by default. Turning it off shrinks the header by 12 bytes and
            // grows the trailer by 2. In both modes the per-packet overhead is the header plus 38
            // (86 = 48 + 38, 74 = 36 + 38).
            Assert.Equal(48u, camera.GVSPPacketHeaderSize);
            Assert.Equal(8u, camera.TrailerDataSize);
            Assert.Equal(86u, camera.EachPacketOverheadSize);
            camera.IsExtendedMode = false;
            Assert.Equal(36u, camera.GVSPPacketHeaderSize);
            Assert.Equal(10u, camera.TrailerDataSize);
            Assert.Equal(74u, camera.EachPacketOverheadSize);
            Assert.Equal(36u, camera.LeaderDataSize);
        }

        [Fact]
        public void FrameTimeAndMaximumFrameRateCountEveryDelay()
        {
            var camera = Camera(4000, 3000);
            camera.GevSCFTD = 1000;
            camera.InterfaceType = InterfaceType_t.InterfaceType_10G;
            // 12127410 is the total byte count of a 4000 x 3000 8-bit frame and 1481 its packet
            // count. Each packet adds 6000 ns of packet delay and the frame adds 1000 ns of frame
            // delay. At 10 Gbit/s one bit takes 0.1 ns, hence bits / 10. The rate is 1e9 /
            // FrameTimeNs rewritten as 10e9 / (bits + 10 * delay).
            double bits = 12127410.0 * 8;
            double delayNs = 1000 + 6000.0 * 1481;
            Assert.Equal(bits / 10 + delayNs, camera.FrameTimeNs, 0);
            Assert.Equal(10e9 / (bits + delayNs * 10), camera.TheoreticalMaximumFrameRate, 6);
        }

        [Fact]
        public void AutoAdjustStaggersFrameStartsAndZeroesSaturatedCameras()
        {
            var cameras = new List<CameraParam> { Camera(640, 480, no: 0), Camera(640, 480, no: 1), Camera(640, 480, no: 2) };
            // 90 is the percent of one link that the three cameras may share. Camera 0 starts at
            // once and each later camera's frame delay grows by the same step, so camera 2 waits
            // about twice as long as camera 1, within 1 for rounding.
            CameraParam.AutoAdjust(cameras, 90);
            Assert.Equal(0u, cameras[0].GevSCFTD);
            Assert.True(cameras[1].GevSCFTD > 0);
            Assert.InRange(cameras[2].GevSCFTD, 2 * cameras[1].GevSCFTD - 1, 2 * cameras[1].GevSCFTD + 1);
            Assert.True(cameras[0].GevSCPD > 0);
            // The three share 90% of one link: each frame with its delays takes three times its wire time / 0.9.
            Assert.InRange(cameras[0].TheoreticalMaximumFrameRate * 3 / 0.9, 1e9 / (cameras[0].TotalDataSize * 8.0) * 0.99, 1e9 / (cameras[0].TotalDataSize * 8.0) * 1.01);

            var alone = new List<CameraParam> { Camera(640, 480, no: 0), Camera(640, 480, no: 1) };
            alone[1].GevSCFTD = 5;
            // With 250, both delays of the second camera are set to 0, overwriting the 5 set just
            // before.
            CameraParam.AutoAdjust(alone, 250);
            Assert.Equal(0u, alone[1].GevSCFTD);
            Assert.Equal(0u, alone[1].GevSCPD);
        }

        [Fact]
        public void UndefinedPixelFormatThrows()
        {
            // The test treats 6 as an undefined PixelFormat_t value. PayloadSize then throws a
            // plain Exception, and Assert.Throws requires exactly that type.
            var camera = Camera(10, 10, (PixelFormat_t)6);
            Assert.Throws<Exception>(() => camera.PayloadSize);
        }
    }
}
