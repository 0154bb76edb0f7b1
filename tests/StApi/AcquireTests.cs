/*
 * Runs acquisition through the Beltevio.StApiDotNET classes. Each test opens the API with
 * CStApiAutoInit, creates a system, opens cameras with OpenCamera and streams frames, and the
 * nested using blocks dispose everything in reverse order. The tests check that a stream delivers
 * exactly the frames asked for and then times out, and that device and stream arrays collect
 * frames from both cameras. They also cover image buffer copies, arithmetic and regions, that a
 * caller's allocator gets every buffer back, and that holding the only buffer makes the camera run
 * into underruns. TimeoutException is fully qualified because System is imported too and would
 * make the name ambiguous.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Beltevio.GenApiDotNET;
using Beltevio.StApiDotNET;
using Xunit;

namespace Tests.StApi
{
    public class AcquireTests
    {
        /// <summary>Opens the first camera at width x height in the given format.</summary>
        internal static CStDevice OpenCamera(CStSystem system, int width = 32, int height = 16, string format = "Mono8")
        {
            // The settings are made through the node map of the device's remote port, before any
            // stream is created. ConvertTests uses this helper as well.
            CStDevice device = system.CreateFirstStDevice();
            INodeMap nodeMap = device.GetRemoteIStPort().GetINodeMap();
            nodeMap.GetNode<IInteger>("Width").Value = width;
            nodeMap.GetNode<IInteger>("Height").Value = height;
            nodeMap.GetNode<IEnum>("PixelFormat").StringValue = format;
            nodeMap.GetNode<IFloat>("ExposureTime").Value = 10000;
            return device;
        }

        /// <summary>Counts what the stream asks of a caller's allocator.</summary>
        class CountingAllocator : IStAllocatorManaged
        {
            public int Allocated, Deallocated, Deregistered;

            /// <summary>
            /// The context handed out is the running Allocated count, so the n-th buffer allocated
            /// carries n, starting at 1.
            /// </summary>
            public byte[] Allocate(uint size, out object context)
            {
                context = ++Allocated;
                return new byte[size];
            }

            /// <summary>
            /// Deallocate and OnDeregister only count calls, which lets a test check that every
            /// buffer comes back and that deregistration happens exactly once.
            /// </summary>
            public void Deallocate(uint size, object context) => Deallocated++;

            public void OnDeregister() => Deregistered++;
        }

        [Fact]
        public void CameraDeliversTheFramesAskedForThenTimesOut()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = OpenCamera(system, 320, 240))
            using (CStDataStream stream = device.CreateStDataStream(0))
            {
                // Only 4 buffers serve 10 frames, so each buffer must go back to the stream before
                // later frames can arrive. The using block around each buffer does that when it
                // disposes the buffer.
                stream.StreamBufferCount = 4;
                stream.StartAcquisition(10);
                device.AcquisitionStart();
                var ids = new List<ulong>();
                // IsGrabbing turns false once the 10 frames asked of StartAcquisition have been
                // delivered.
                while (stream.IsGrabbing)
                {
                    using (CStStreamBuffer buffer = stream.RetrieveBuffer(1000))
                    {
                        IStStreamBufferInfo info = buffer.GetIStStreamBufferInfo();
                        IStImage image = buffer.GetIStImage();
                        ids.Add(info.FrameID);
                        Assert.Equal(320u, image.ImageWidth);
                        Assert.Equal(240u, info.Height);
                        Assert.Equal(eStPixelFormatNamingConvention.Mono8, image.ImagePixelFormat);
                        // Mono8 uses one byte per pixel, so the array holds 320 x 240 bytes.
                        Assert.Equal(320 * 240, image.GetByteArray().Length);
                    }
                }
                // Frame IDs start at 0 and run without gaps.
                Assert.Equal(Enumerable.Range(0, 10).Select(i => (ulong)i), ids);
                Assert.Equal(10ul, stream.GetIStDataStreamInfo().NumDelivered);
                Assert.Equal(4u, stream.GetIStDataStreamInfo().NumAnnounced);
                // Once the stream is done, the default timeout handling throws, while
                // eStTimeoutHandling.Return gives null instead.
                Assert.Throws<Beltevio.GenApiDotNET.TimeoutException>(() => stream.RetrieveBuffer(50));
                Assert.Null(stream.RetrieveBuffer(50, eStTimeoutHandling.Return));
                device.AcquisitionStop();
                stream.StopAcquisition();
            }
        }

        [Fact]
        public void ArraysAcquireFromBothCameras()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (var devices = new CStDeviceArray())
            using (var streams = new CStDataStreamArray())
            {
                // Only the first camera is configured by OpenCamera. The second
                // CreateFirstStDevice call opens the other camera, as the two serial numbers show.
                devices.Register(OpenCamera(system));
                devices.Register(system.CreateFirstStDevice());
                foreach (CStDevice device in devices)
                {
                    // Each stream is created from its own device and registered in device order.
                    streams.Register(device.CreateStDataStream());
                }
                // Each stream takes 3 frames, so 6 retrievals collect all of them, in whatever
                // order they arrive.
                streams.StartAcquisition(3);
                devices.AcquisitionStart();
                var serials = new List<string>();
                for (int i = 0; i < 6; i++)
                {
                    using (CStStreamBuffer buffer = streams.RetrieveBuffer(1000))
                    {
                        serials.Add(buffer.GetIStDataStream().GetIStDevice().GetIStDeviceInfo().SerialNumber);
                    }
                }
                // Each camera delivered exactly its 3 frames, after which no stream is grabbing
                // any more.
                Assert.Equal(3, serials.Count(s => s == "SN0001"));
                Assert.Equal(3, serials.Count(s => s == "SN0002"));
                Assert.False(streams.IsGrabbingAny);
                Assert.Throws<Beltevio.GenApiDotNET.TimeoutException>(() => streams.RetrieveBuffer(50));
                devices.AcquisitionStop();
                streams.StopAcquisition();
            }
        }

        [Fact]
        public void ImageBufferCopiesAndComputesImages()
        {
            using (new CStApiAutoInit())
            using (var first = new CStImageBuffer())
            using (var second = new CStImageBuffer())
            using (var result = new CStImageBuffer())
            {
                // A 4 x 2 Mono8 buffer holds 8 bytes, filled in advance by the Chart_1
                // initialization. CopyImage reproduces them exactly.
                first.CreateBuffer(4, 2, eStPixelFormatNamingConvention.Mono8, eStMemoryInitialization.Chart_1);
                second.CopyImage(first.GetIStImage());
                Assert.Equal(first.GetIStImage().GetByteArray(), second.GetIStImage().GetByteArray());
                Assert.Equal(8L, second.BufferSize);

                byte[] a = { 10, 200, 30, 40, 50, 60, 70, 80 };
                byte[] b = { 20, 100, 30, 1, 0, 0, 0, 0 };
                // The computations below are expected to use these bytes, written into the
                // buffers' data arrays.
                Array.Copy(a, (byte[])first.BufferData, 8);
                Array.Copy(b, (byte[])second.BufferData, 8);
                // Subtraction stops at 0: 10 - 20 gives 0 and 40 - 1 gives 39.
                result.StoreComputedImage(eStOperationType.Subtraction, eStPixelFormatNamingConvention.Mono8, first.GetIStImage(), second.GetIStImage());
                Assert.Equal(new byte[] { 0, 100, 0, 39, 50, 60, 70, 80 }, result.GetIStImage().GetByteArray());
                // Addition stops at 255: 200 + 100 gives 255.
                result.StoreComputedImage(eStOperationType.Addition, eStPixelFormatNamingConvention.Mono8, first.GetIStImage(), second.GetIStImage());
                Assert.Equal(new byte[] { 30, 255, 60, 41, 50, 60, 70, 80 }, result.GetIStImage().GetByteArray());
                // Division keeps the integer part (200 / 100 is 2, 10 / 20 is 0), and dividing by
                // a 0 byte gives 255.
                result.StoreComputedImage(eStOperationType.Division, eStPixelFormatNamingConvention.Mono8, first.GetIStImage(), second.GetIStImage());
                Assert.Equal(new byte[] { 0, 2, 1, 40, 255, 255, 255, 255 }, result.GetIStImage().GetByteArray());
                // Absolute difference: |10 - 20| gives 10.
                result.StoreComputedImage(eStOperationType.AbsoluteDifference, eStPixelFormatNamingConvention.Mono8, first.GetIStImage(), second.GetIStImage());
                Assert.Equal(new byte[] { 10, 100, 0, 39, 50, 60, 70, 80 }, result.GetIStImage().GetByteArray());

                // The arguments are x 1, y 0, width 2, height 2. Row 0 gives bytes 1 and 2 (200,
                // 30) and row 1 gives bytes 5 and 6 (60, 70). ImageOffset is 1, the first byte
                // taken.
                IStImage roi = first.GetIStImage().GetROIImage(1, 0, 2, 2);
                Assert.Equal(new byte[] { 200, 30, 60, 70 }, roi.GetByteArray());
                Assert.Equal(1u, roi.ImageOffset);
                // Starting at x 3 with width 2 would reach past the 4 columns of the image.
                Assert.Throws<CStGenTLErrorException>(() => first.GetIStImage().GetROIImage(3, 0, 2, 2));
                // An undefined format value is refused as an invalid argument. Mono12p is a
                // defined format, but creating a buffer in it fails with CStGenTLErrorException.
                Assert.Throws<Beltevio.GenApiDotNET.InvalidArgumentException>(() => first.CreateBuffer(4, 2, (eStPixelFormatNamingConvention)12345));
                Assert.Throws<CStGenTLErrorException>(() => first.CreateBuffer(4, 2, eStPixelFormatNamingConvention.Mono12p));
            }
        }

        [Fact]
        public void CallersAllocatorGivesEveryBufferAndGetsThemAllBack()
        {
            var allocator = new CountingAllocator();
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = OpenCamera(system))
            {
                // Passing the allocator makes the stream take its buffers from it.
                using (CStDataStream stream = device.CreateStDataStream(0, allocator))
                {
                    stream.StreamBufferCount = 3;
                    stream.StartAcquisition(2);
                    device.AcquisitionStart();
                    stream.RetrieveBuffer(1000).Dispose();
                    // The first frame's buffer goes back through Dispose, and the second frame
                    // arrives in the buffer whose allocator context is 2.
                    Assert.Equal(2, (int)stream.RetrieveBuffer(1000).GetIStStreamBufferInfo().UserContext);
                    Assert.Equal(3, allocator.Allocated);
                    stream.StopAcquisition();
                    // Stopping acquisition does not deregister the allocator. Disposing the stream
                    // frees all 3 buffers and deregisters it once.
                    Assert.Equal(0, allocator.Deregistered);
                }
                Assert.Equal(3, allocator.Deallocated);
                Assert.Equal(1, allocator.Deregistered);
            }
        }

        [Fact]
        public void FramesRunOnAndAnUnreturnedBufferLeadsToUnderruns()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = OpenCamera(system))
            using (CStDataStream stream = device.CreateStDataStream())
            {
                // With one buffer and no frame limit, keeping that buffer leaves the camera
                // nowhere to put later frames.
                stream.StreamBufferCount = 1;
                stream.StartAcquisition();
                device.AcquisitionStart();
                CStStreamBuffer kept = stream.RetrieveBuffer(1000);
                IStImage image = kept.GetIStImage();
                byte[] firstPixels = image.GetByteArray();
                ulong firstID = kept.GetIStStreamBufferInfo().FrameID;
                System.Threading.Thread.Sleep(50);
                // After 50 ms, frames have arrived with no free buffer, and the stream counts them
                // as underruns. No frame can be retrieved in the meantime.
                Assert.NotEqual(0ul, stream.GetIStDataStreamInfo().NumUnderrun);
                Assert.Null(stream.RetrieveBuffer(10, eStTimeoutHandling.Return));

                // Disposing the buffer also ends the image taken from it: both refuse further use
                // with InvalidOperationException.
                kept.Dispose();
                Assert.Throws<InvalidOperationException>(() => image.GetByteArray());
                Assert.Throws<InvalidOperationException>(() => kept.GetIStImage());
                using (CStStreamBuffer next = stream.RetrieveBuffer(1000))
                {
                    // Frames kept coming while the buffer was held, so the next one has a larger
                    // ID and different pixels.
                    Assert.True(next.GetIStStreamBufferInfo().FrameID > firstID);
                    Assert.NotEqual(firstPixels, next.GetIStImage().GetByteArray());
                }
                stream.StopAcquisition();
            }
        }
    }
}
