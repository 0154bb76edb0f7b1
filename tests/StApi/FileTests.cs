/*
 * Tests the still-image filer, the video filer and the feature bag by writing files into a new
 * temporary directory and reading them back. xUnit makes one instance of the class per test, so
 * the constructor gives each test its own empty directory and Dispose deletes it with everything
 * written into it. The Acquire helper opens the camera and passes a fixed number of frames to a
 * callback, which saves them or records them as video. IndexedFrames counts the entries of a
 * written AVI file's index, so tests can check how many frames each video holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Beltevio.GenApiDotNET;
using Beltevio.StApiDotNET;
using Xunit;

namespace Tests.StApi
{
    public class FileTests : IDisposable
    {
        /// <summary>
        /// The "N" format writes the Guid as 32 hex digits without hyphens, so every instance gets
        /// a directory name of its own.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "FileTests-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes every image, video and text file the test wrote.
            Directory.Delete(dir, true);
        }

        string PathOf(string name) => Path.Combine(dir, name);

        /// <summary>Acquires frames from the first camera and hands each image on with its index.</summary>
        static void Acquire(int count, string format, Action<IStImage, uint> each)
        {
            // Opens no CStApiAutoInit scope of its own, so callers must already hold one open, as
            // every test here does.
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system, 64, 48, format))
            using (CStDataStream stream = device.CreateStDataStream(0))
            {
                // The stream stops after count frames, which matches the loop below.
                stream.StartAcquisition((ulong)count);
                device.AcquisitionStart();
                for (uint i = 0; i < count; i++)
                {
                    // RetrieveBuffer waits up to 1000 ms for each frame.
                    using (CStStreamBuffer buffer = stream.RetrieveBuffer(1000))
                    {
                        // The image belongs to the buffer that is disposed right after, so the
                        // callback must finish its work with it before returning.
                        each(buffer.GetIStImage(), i);
                    }
                }
                device.AcquisitionStop();
                stream.StopAcquisition();
            }
        }

        /// <summary>The number of entries of an AVI file's idx1 index.</summary>
        static int IndexedFrames(string file)
        {
            // ASCII decoding turns each byte into one character, so the index LastIndexOf finds is
            // also the byte offset of the last "idx1" chunk id.
            string text = Encoding.ASCII.GetString(File.ReadAllBytes(file));
            // Skipping the 4-byte id reaches the chunk's 32-bit size, and each index entry is 16
            // bytes long: for 10 frames the size is 160 and the result is 10.
            return BitConverter.ToInt32(File.ReadAllBytes(file), text.LastIndexOf("idx1") + 4) / 16;
        }

        [Fact]
        public void CameraFrameIsSavedInEveryFormatAndPicturesLoadBack()
        {
            using (new CStApiAutoInit())
            using (var filer = (CStStillImageFiler)CStApiDotNet.CreateStFiler(eStFilerType.StillImage))
            using (var buffer = new CStImageBuffer())
            {
                // Set once on the filer, before any image is saved.
                filer.Quality = 90;
                Acquire(1, "RGB8", (image, i) =>
                {
                    // Every member of the enum except Count is saved, each to a name such as
                    // "frame.JPEG" made from the member's name.
                    foreach (eStStillImageFileFormat format in Enum.GetValues(typeof(eStStillImageFileFormat)).Cast<eStStillImageFileFormat>().Where(f => f != eStStillImageFileFormat.Count))
                    {
                        // The test expects every format to accept the RGB8 frame the camera
                        // delivers.
                        Assert.True(filer.IsSaveSupported(image.ImagePixelFormat, format));
                        filer.Save(image, format, PathOf("frame." + format));
                    }
                });
                // Only JPEG and TIFF are loaded back; the checks cover the 64-pixel width and the
                // RGB8 pixel format.
                foreach (string name in new[] { "frame.JPEG", "frame.TIFF" })
                {
                    filer.Load(buffer, PathOf(name));
                    Assert.Equal(64u, buffer.GetIStImage().ImageWidth);
                    Assert.Equal(eStPixelFormatNamingConvention.RGB8, buffer.GetIStImage().ImagePixelFormat);
                }
                Assert.Equal(eStFilerType.StillImage, filer.GetIStFilerInfo().FilerType);
            }
        }

        [Fact]
        public void Mono8AndRGB8ImagesRoundTripThroughRawPngAndBmp()
        {
            using (new CStApiAutoInit())
            using (var filer = new CStStillImageFiler())
            using (var source = new CStImageBuffer())
            using (var loaded = new CStImageBuffer())
            {
                foreach (eStPixelFormatNamingConvention format in new[] { eStPixelFormatNamingConvention.Mono8, eStPixelFormatNamingConvention.RGB8 })
                {
                    // The odd 13 by 7 size and the Chart_1 pattern give each row real content, so
                    // the byte comparison below checks the pixels and not just the size.
                    source.CreateBuffer(13, 7, format, eStMemoryInitialization.Chart_1);
                    foreach (eStStillImageFileFormat file in new[] { eStStillImageFileFormat.StApiRaw, eStStillImageFileFormat.PNG, eStStillImageFileFormat.Bitmap })
                    {
                        // Every format is written to the same name with no extension, and Load
                        // takes no format, so the filer has to tell raw, PNG and bitmap apart by
                        // the file's content.
                        filer.Save(source.GetIStImage(), file, PathOf("image"));
                        filer.Load(loaded, PathOf("image"));
                        Assert.Equal(format, loaded.GetIStImage().ImagePixelFormat);
                        // Byte-for-byte equality shows that all three formats are lossless for
                        // Mono8 and RGB8.
                        Assert.Equal(source.GetIStImage().GetByteArray(), loaded.GetIStImage().GetByteArray());
                    }
                }
            }
        }

        [Fact]
        public void CsvFileHoldsThePixelValuesRowByRow()
        {
            using (new CStApiAutoInit())
            using (var filer = new CStStillImageFiler())
            using (var image = new CStImageBuffer())
            {
                // DoNothing leaves the contents unset; the copy below then writes all 3 times 2
                // bytes.
                image.CreateBuffer(3, 2, eStPixelFormatNamingConvention.Mono8, eStMemoryInitialization.DoNothing);
                // The bytes are written into the array BufferData returns, and the test expects
                // them to appear in the image.
                Array.Copy(new byte[] { 1, 2, 3, 40, 50, 255 }, (byte[])image.BufferData, 6);
                filer.Save(image.GetIStImage(), eStStillImageFileFormat.CSV, PathOf("image.csv"));
                // A 3 by 2 Mono8 image gives one line per row of three comma-separated values,
                // first row first.
                Assert.Equal(new[] { "1,2,3", "40,50,255" }, File.ReadAllLines(PathOf("image.csv")));
            }
        }

        [Fact]
        public void UnsupportedFormatPairThrows()
        {
            using (new CStApiAutoInit())
            using (var filer = new CStStillImageFiler())
            using (var image = new CStImageBuffer())
            {
                image.CreateBuffer(4, 4, eStPixelFormatNamingConvention.Mono16);
                // Mono16 cannot be saved as PNG, and Mono8 cannot be loaded from CSV.
                Assert.False(filer.IsSaveSupported(eStPixelFormatNamingConvention.Mono16, eStStillImageFileFormat.PNG));
                Assert.False(filer.IsLoadSupported(eStPixelFormatNamingConvention.Mono8, eStStillImageFileFormat.CSV));
                Assert.Throws<CStGenTLErrorException>(() => filer.Save(image.GetIStImage(), eStStillImageFileFormat.PNG, PathOf("image.png")));
                // The failed save must leave no file behind.
                Assert.False(File.Exists(PathOf("image.png")));
            }
        }

        [Fact]
        public void CameraFramesAreRecordedAsAviAndWebM()
        {
            using (new CStApiAutoInit())
            using (var settings = new CStVideoFiler())
            using (var avi = (CStVideoFiler)CStApiDotNet.CreateStFiler(eStFilerType.Video))
            using (var webm = new CStVideoFiler())
            {
                // This filer only holds settings; CopySettings passes its format, compression and
                // FPS on to the avi filer.
                settings.VideoFileFormat = eStVideoFileFormat.AVI2;
                settings.VideoFileCompression = eStVideoFileCompression.MotionJPEG;
                settings.FPS = 15;
                avi.CopySettings(settings);
                // The output file is registered before any frame is, so the first frame has a file
                // to go into.
                avi.RegisterFileName(PathOf("video.avi"));
                webm.VideoFileFormat = eStVideoFileFormat.WebM;
                webm.VideoFileCompression = eStVideoFileCompression.VP8;
                webm.RegisterFileName(PathOf("video.webm"));
                Acquire(10, "Mono8", (image, i) =>
                {
                    // The loop index i is the frame number given with each image.
                    avi.RegisterIStImage(image, i);
                    webm.RegisterIStImage(image, i);
                });
                // The filer is still running until Reset closes its file; the files are only read
                // after the using block has disposed both filers.
                Assert.False(avi.IsStopped);
                avi.Reset();
                webm.Reset();
                Assert.True(avi.IsStopped);
            }
            byte[] aviBytes = File.ReadAllBytes(PathOf("video.avi"));
            // An AVI file starts with a RIFF header, and the video stream header holds the "vids"
            // type followed by the MJPG handler.
            Assert.Equal("RIFF", Encoding.ASCII.GetString(aviBytes, 0, 4));
            Assert.Contains("vidsMJPG", Encoding.ASCII.GetString(aviBytes));
            Assert.Equal(10, IndexedFrames(PathOf("video.avi")));
            byte[] webmBytes = File.ReadAllBytes(PathOf("video.webm"));
            // A WebM file starts with the four-byte EBML header id, and its codec id for VP8 video
            // is "V_VP8".
            Assert.Equal(new byte[] { 0x1A, 0x45, 0xDF, 0xA3 }, webmBytes.Take(4));
            Assert.Contains("V_VP8", Encoding.ASCII.GetString(webmBytes));
        }

        [Fact]
        public void FrameGapRepeatsTheLastFrameAndMaximumFrameCountSplitsFilesWithTheirEvents()
        {
            using (new CStApiAutoInit())
            using (var filer = new CStVideoFiler())
            using (var image = new CStImageBuffer())
            using (var mono16 = new CStImageBuffer())
            {
                var events = new List<string>();
                // Open and close events add the file name and error events add the exception's
                // type name; any other event kind would make the cast throw.
                filer.RegisterCallbackMethod((p, param) => events.Add(p.CallbackType + " " + (p is IStCallbackParamStApiIPVideoFilerOpen open ? Path.GetFileName(open.FileName)
                    : p is IStCallbackParamStApiIPVideoFilerClose close ? Path.GetFileName(close.FileName)
                    : ((IStCallbackParamStApiIPVideoFilerError)p).GetException().GetType().Name)));
                image.CreateBuffer(8, 6, eStPixelFormatNamingConvention.BGR8, eStMemoryInitialization.Chart_1);
                filer.RegisterFileName(PathOf("gap.avi"));
                // Frame 2 is missing, and the filer fills the gap by repeating the previous frame,
                // so the file indexes 4 frames: 0, 1, 1 and 3.
                foreach (uint frame in new uint[] { 0, 1, 3 })
                {
                    filer.RegisterIStImage(image.GetIStImage(), frame);
                }
                filer.Reset();
                Assert.Equal(4, IndexedFrames(PathOf("gap.avi")));

                // Two frames per file and two queued names: frames 0 and 1 go to part1, 2 and 3 to
                // part2, and with no name left for frame 4 the filer stops.
                filer.MaximumFrameCountPerFile = 2;
                filer.RegisterFileName(PathOf("part1.avi"));
                filer.RegisterFileName(PathOf("part2.avi"));
                for (uint frame = 0; frame < 5; frame++)
                {
                    filer.RegisterIStImage(image.GetIStImage(), frame);
                }
                Assert.True(filer.IsStopped);
                Assert.Equal(2, IndexedFrames(PathOf("part1.avi")));
                Assert.Equal(2, IndexedFrames(PathOf("part2.avi")));

                mono16.CreateBuffer(8, 6, eStPixelFormatNamingConvention.Mono16);
                filer.RegisterFileName(PathOf("mono16.avi"));
                // The Mono16 image is rejected with an exception and also raises an error event.
                Assert.Throws<CStGenTLErrorException>(() => filer.RegisterIStImage(mono16.GetIStImage(), 0));
                // Each file gives an open and a close event in order, and the error comes last;
                // mono16.avi never gets an open event.
                Assert.Equal(new[]
                {
                    "IP_VideoFilerOpen gap.avi", "IP_VideoFilerClose gap.avi",
                    "IP_VideoFilerOpen part1.avi", "IP_VideoFilerClose part1.avi",
                    "IP_VideoFilerOpen part2.avi", "IP_VideoFilerClose part2.avi",
                    "IP_VideoFilerError CStGenTLErrorException",
                }, events);
            }
        }

        [Fact]
        public void FeatureBagRestoresCameraSettingsFromAFile()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system, 320, 240))
            using (var bag = new CStFeatureBag())
            using (var restored = new CStFeatureBag())
            {
                // The remote port's node map holds the camera's own features, and storing them is
                // expected to put 10 entries into the bag.
                INodeMap nodeMap = device.GetRemoteIStPort().GetINodeMap();
                Assert.Equal(10, bag.StoreNodeMapToBag(nodeMap));
                bag.SaveToFile(PathOf("camera.txt"));
                // Both features are changed after saving so the restore below can show that it
                // really wrote them back.
                nodeMap.GetNode<IInteger>("Width").Value = 64;
                nodeMap.GetNode<IFloat>("ExposureTime").Value = 5000;

                restored.StoreFileToBag(PathOf("camera.txt"));
                // Load returns true and leaves the errors empty when every stored feature could be
                // written.
                Assert.True(restored.Load(nodeMap, true, out string[] errors));
                Assert.Empty(errors);
                Assert.Equal(320, nodeMap.GetNode<IInteger>("Width").Value);
                Assert.Equal(10000, nodeMap.GetNode<IFloat>("ExposureTime").Value);
            }
        }

        [Fact]
        public void FeatureBagLoadReportsAReadOnlyFeature()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system))
            using (var bag = new CStFeatureBag())
            {
                // Each line is a feature name, a tab and a value; PayloadSize is the feature
                // expected to fail.
                bag.StoreStringToBag("Width\t48\nPayloadSize\t1\n");
                Assert.False(bag.Load(device.GetRemoteIStPort().GetINodeMap(), true, out string[] errors));
                // Exactly one error is reported, and its text before the first colon names the
                // failing feature.
                Assert.Equal("PayloadSize", Assert.Single(errors).Split(':')[0]);
                // Width was still written although PayloadSize failed, so Load goes on past a
                // feature it cannot set.
                Assert.Equal(48, device.GetRemoteIStPort().GetINodeMap().GetNode<IInteger>("Width").Value);
            }
        }
    }
}
