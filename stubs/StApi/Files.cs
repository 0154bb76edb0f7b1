// Stand-in for the camera SDK's filers and feature bag (outside code that cannot be had here): a still
// image filer that saves an image as the SDK's raw format (a small header, then the pixels), as BMP,
// JPEG, TIFF or PNG through System.Drawing, or as CSV, and loads raw and picture files back into an
// image buffer; a video filer that records registered images into the files of its file name queue,
// as RIFF AVI (uncompressed DIB or Motion JPEG frames, with the AVI-2.0 OpenDML index for AVI2) or as
// WebM (VP8 frames from SkiaSharp's WebP encoder); and a feature bag that keeps the readable and
// writable features of a node map as text and applies them again.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace StApi
{
    /// <summary>A filer: its type and name; its settings are its node map.</summary>
    public class Filer : StandIn
    {
        protected Filer(int type, string name, params GenApi.Node[] settings) : base("filer", type, IntPtr.Zero, settings)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>A filer of EStFilerType_t: 0 still image, 1 video.</summary>
        public static Filer Create(EStFilerType_t type)
        {
            switch ((int)type)
            {
                case 0: return new StillImageFiler();
                case 1: return new VideoFiler();
                default: throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"Filer type {type} does not exist.");
            }
        }

        /// <summary>A setting's value: a boolean as 1 or 0, an enumeration as its entry's value.</summary>
        public double Get(string name)
        {
            switch (Settings.GetNode(name))
            {
                case GenApi.BooleanNode node: return node.Value ? 1 : 0;
                case GenApi.EnumerationNode node: return node.IntValue;
                case GenApi.FloatNode node: return node.Value;
                default: return Setting<GenApi.IntegerNode>(name).Value;
            }
        }

        /// <summary>Runs a file operation; a failure of the file system or of an encoder becomes the SDK's I/O error.</summary>
        internal static T FileIO<T>(Func<T> operation)
        {
            try
            {
                return operation();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is ExternalException || e is NotSupportedException)
            {
                throw new GenTLException(GenTLException.GC_ERR_IO, e.Message);
            }
        }
    }

    /// <summary>
    /// An image as a device-independent bitmap: Mono8 as 8 bits a pixel with a gray palette, RGB8 and
    /// BGR8 as 24 bits in B, G, R order, each row padded to 4 bytes, rows stored bottom-up.
    /// </summary>
    public static class Dib
    {
        public static bool IsHeld(EStPixelFormatNamingConvention_t format) => format == EStPixelFormatNamingConvention_t.Mono8 || format == EStPixelFormatNamingConvention_t.RGB8 || format == EStPixelFormatNamingConvention_t.BGR8;

        public static int Bits(Image image) => image.Components == 1 ? 8 : 24;

        public static int Stride(uint width, int bits) => (int)(width * bits / 8 + 3) & ~3;

        /// <summary>The index within an image pixel of each byte of a bitmap pixel (B, G, R; or the one gray byte).</summary>
        static int[] Order(Image image) => image.Components == 1 ? new[] { 0 } : new[] { EStPixelComponent_t.B, EStPixelComponent_t.G, EStPixelComponent_t.R }.Select(c => PixelFormats.IndexOf(image.Format, c)).ToArray();

        /// <summary>
        /// Visits each byte of the bitmap's pixels with the image pixel, its component and the byte's place
        /// in the rows, stored bottom-up or top-down.
        /// </summary>
        static void Each(Image image, bool bottomUp, Action<uint, uint, int, int> visit)
        {
            int[] order = Order(image);
            int stride = Stride(image.Width, Bits(image));
            for (uint y = 0; y < image.Height; y++)
            {
                int row = (int)(bottomUp ? image.Height - 1 - y : y) * stride;
                for (uint x = 0; x < image.Width; x++)
                {
                    for (int b = 0; b < order.Length; b++)
                    {
                        visit(x, y, order[b], row + (int)x * order.Length + b);
                    }
                }
            }
        }

        /// <summary>The image's rows, bottom-up unless reversed (which turns the picture upside down).</summary>
        public static byte[] Pack(Image image, bool reverseY)
        {
            byte[] rows = new byte[Stride(image.Width, Bits(image)) * image.Height];
            Each(image, !reverseY, (x, y, c, at) => rows[at] = (byte)image.Get(x, y, c));
            return rows;
        }

        /// <summary>Sets the image's pixels from top-down rows of a bitmap of the same layout.</summary>
        public static void Unpack(byte[] rows, Image image)
        {
            Each(image, false, (x, y, c, at) => image.Set(x, y, c, rows[at]));
        }

        /// <summary>BITMAPINFOHEADER, followed by the gray palette of an 8-bit bitmap.</summary>
        public static byte[] Header(uint width, uint height, int bits, uint compression, int imageSize)
        {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            w.Write(40);
            w.Write((int)width);
            w.Write((int)height);
            w.Write((short)1);
            w.Write((short)bits);
            w.Write(compression);
            w.Write(imageSize);
            w.Write(0);
            w.Write(0);
            w.Write(bits == 8 ? 256 : 0);
            w.Write(0);
            for (int i = 0; bits == 8 && i < 256; i++)
            {
                w.Write(new[] { (byte)i, (byte)i, (byte)i, (byte)0 });
            }
            return stream.ToArray();
        }

        /// <summary>The image as a BMP file.</summary>
        public static byte[] File(Image image, bool reverseY)
        {
            byte[] rows = Pack(image, reverseY);
            byte[] header = Header(image.Width, image.Height, Bits(image), 0, rows.Length);
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            w.Write(Encoding.ASCII.GetBytes("BM"));
            w.Write(14 + header.Length + rows.Length);
            w.Write(0);
            w.Write(14 + header.Length);
            w.Write(header);
            w.Write(rows);
            return stream.ToArray();
        }

        /// <summary>Encodes the image through System.Drawing; JPEG at a quality of 0 to 100.</summary>
        public static void Save(Image image, bool reverseY, ImageFormat format, long quality, Stream to)
        {
            using (var bmp = new MemoryStream(File(image, reverseY)))
            using (var bitmap = new Bitmap(bmp))
            // The TIFF encoder takes no palette: a Mono8 image goes in as 32-bit gray.
            using (var picture = format.Equals(ImageFormat.Tiff) ? new Bitmap(bitmap) : (Bitmap)bitmap.Clone())
            {
                var parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                picture.Save(to, ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == format.Guid), format.Equals(ImageFormat.Jpeg) ? parameters : null);
            }
        }

        /// <summary>A picture's pixels: Mono8 for an 8-bit gray bitmap, else RGB8.</summary>
        public static Image Load(Stream from)
        {
            using (var bitmap = new Bitmap(from))
            {
                bool gray = bitmap.PixelFormat == PixelFormat.Format8bppIndexed && bitmap.Palette.Entries.Select((c, i) => c.R == i && c.G == i && c.B == i).All(g => g);
                var image = new Image((uint)bitmap.Width, (uint)bitmap.Height, gray ? EStPixelFormatNamingConvention_t.Mono8 : EStPixelFormatNamingConvention_t.RGB8, new byte[bitmap.Width * bitmap.Height * (gray ? 1 : 3)]);
                int stride = Stride(image.Width, Bits(image));
                byte[] rows = new byte[stride * image.Height];
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, gray ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb);
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, rows, y * stride, stride);
                }
                bitmap.UnlockBits(data);
                Unpack(rows, image);
                return image;
            }
        }
    }

    /// <summary>Saves images as files and loads them back.</summary>
    public class StillImageFiler : Filer
    {
        static readonly byte[] rawMagic = Encoding.ASCII.GetBytes("SRAW");

        public StillImageFiler() : base(0, "StillImageFiler",
            new GenApi.IntegerNode("Quality", 75, 0, 100),
            // No encoder of System.Drawing takes a compression level: the setting is kept, not applied.
            new GenApi.IntegerNode("CompressionLevel", 6, 0, 9))
        {
        }

        static ImageFormat Picture(EStStillImageFileFormat_t format)
        {
            switch (format)
            {
                case EStStillImageFileFormat_t.StillImage_Bitmap: return ImageFormat.Bmp;
                case EStStillImageFileFormat_t.StillImage_JPEG: return ImageFormat.Jpeg;
                case EStStillImageFileFormat_t.StillImage_TIFF: return ImageFormat.Tiff;
                case EStStillImageFileFormat_t.StillImage_PNG: return ImageFormat.Png;
                default: return null;
            }
        }

        /// <summary>Raw and CSV files take every format the stand-in holds, pictures Mono8, RGB8 and BGR8; a CSV file is not loaded.</summary>
        public static bool IsSupported(EStPixelFormatNamingConvention_t format, EStStillImageFileFormat_t file, bool load)
        {
            switch (file)
            {
                case EStStillImageFileFormat_t.StillImage_StApiRaw: return PixelFormats.IsHeld(format);
                case EStStillImageFileFormat_t.StillImage_CSV: return !load && PixelFormats.IsHeld(format);
                default: return Picture(file) != null && Dib.IsHeld(format);
            }
        }

        public void Save(Image image, EStStillImageFileFormat_t format, string fileName)
        {
            if (!IsSupported(image.Format, format, false))
            {
                throw new GenTLException(GenTLException.GC_ERR_NOT_IMPLEMENTED, $"A {image.Format} image cannot be saved as {format}.");
            }
            FileIO(() =>
            {
                using (var file = File.Create(fileName))
                {
                    var w = new BinaryWriter(file);
                    if (format == EStStillImageFileFormat_t.StillImage_StApiRaw)
                    {
                        w.Write(rawMagic);
                        w.Write(image.Width);
                        w.Write(image.Height);
                        w.Write((int)image.Format);
                        w.Write(image.GetBytes());
                    }
                    else if (format == EStStillImageFileFormat_t.StillImage_CSV)
                    {
                        for (uint y = 0; y < image.Height; y++)
                        {
                            var values = Enumerable.Range(0, (int)image.Width).SelectMany(x => Enumerable.Range(0, image.Components).Select(c => image.Get((uint)x, y, c)));
                            w.Write(Encoding.ASCII.GetBytes(string.Join(",", values) + "\r\n"));
                        }
                    }
                    else
                    {
                        Dib.Save(image, false, Picture(format), (long)Get("Quality"), file);
                    }
                }
                return 0;
            });
        }

        /// <summary>Loads a raw file (told by its header) or a picture into the buffer.</summary>
        public void Load(ImageBuffer buffer, string fileName)
        {
            byte[] bytes = FileIO(() => File.ReadAllBytes(fileName));
            Image image;
            if (bytes.Length >= 16 && bytes.Take(4).SequenceEqual(rawMagic))
            {
                uint width = BitConverter.ToUInt32(bytes, 4), height = BitConverter.ToUInt32(bytes, 8);
                var format = (EStPixelFormatNamingConvention_t)BitConverter.ToInt32(bytes, 12);
                PixelFormats.Check(format);
                if ((long)width * height * PixelFormats.PixelBits(format) / 8 != bytes.Length - 16)
                {
                    throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"{fileName} is not a whole raw image.");
                }
                image = new Image(width, height, format, bytes.Skip(16).ToArray());
            }
            else
            {
                try
                {
                    image = Dib.Load(new MemoryStream(bytes));
                }
                catch (ArgumentException)
                {
                    throw new GenTLException(GenTLException.GC_ERR_NOT_IMPLEMENTED, $"{fileName} is neither a raw image nor a picture that can be loaded.");
                }
            }
            buffer.Copy(image);
        }
    }

    /// <summary>
    /// Records registered images into the files of its queue of file names, one file after another:
    /// a file opens with the first frame after it, and closes after MaximumFrameCountPerFile frames
    /// (0: no limit), on Reset or when the filer is released. A gap in the frame numbers repeats the
    /// last frame; a frame with no file name left is dropped.
    /// </summary>
    public class VideoFiler : Filer
    {
        readonly Queue<string> fileNames = new Queue<string>();
        VideoFile file;
        string compression;
        Image first, last;
        uint lastNumber;

        public VideoFiler() : base(1, "VideoFiler",
            new GenApi.EnumerationNode("VideoFileFormat", "AVI1", "AVI2", "WebM"),
            new GenApi.EnumerationNode("VideoFileCompression", "Uncompressed", "MotionJPEG", "VP8"),
            new GenApi.FloatNode("FPS", 30, 0.001, 1000),
            new GenApi.IntegerNode("Quality", 75, 0, 100),
            new GenApi.BooleanNode("ReverseY", false),
            new GenApi.IntegerNode("MaximumFrameCountPerFile", 0, 0, uint.MaxValue))
        {
        }

        public bool IsStopped => file == null && fileNames.Count == 0;

        public void RegisterFileName(string fileName) => fileNames.Enqueue(fileName);

        public void Register(Image image, uint frameNumber)
        {
            var frame = new Image(image.Width, image.Height, image.Format, image.GetBytes());
            Reporting(() =>
            {
                for (ulong n = (ulong)lastNumber + 1; last != null && n < frameNumber; n++)
                {
                    Append(last);
                }
                Append(frame);
            });
            last = frame;
            lastNumber = frameNumber;
        }

        public void Reset()
        {
            fileNames.Clear();
            last = null;
            Reporting(() =>
            {
                if (file != null)
                {
                    Close();
                }
            });
        }

        /// <summary>Runs a call; when it fails, the filer raises IP_VideoFilerError with that failure before it throws.</summary>
        void Reporting(Action call)
        {
            try
            {
                call();
            }
            catch (GenTLException e)
            {
                Report(EStCallbackType_t.StApiIPEvent_VideoFilerError, error: e);
                throw;
            }
        }

        void Append(Image image)
        {
            if (file == null)
            {
                if (fileNames.Count == 0)
                {
                    return;
                }
                Open(fileNames.Dequeue(), image);
            }
            if (image.Width != first.Width || image.Height != first.Height || image.Format != first.Format)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"A {image.Width}x{image.Height} {image.Format} frame does not fit {file.Name}, a {first.Width}x{first.Height} {first.Format} video.");
            }
            byte[] data = Encode(image);
            FileIO(() => { file.Add(data); return 0; });
            double max = Get("MaximumFrameCountPerFile");
            if (max != 0 && file.Count >= max)
            {
                Close();
            }
        }

        /// <summary>Opens the next file in the format and compression set now, for frames of the image's size and format.</summary>
        void Open(string fileName, Image image)
        {
            string format = Setting<GenApi.EnumerationNode>("VideoFileFormat").StringValue;
            compression = Setting<GenApi.EnumerationNode>("VideoFileCompression").StringValue;
            if (!Dib.IsHeld(image.Format))
            {
                throw new GenTLException(GenTLException.GC_ERR_NOT_IMPLEMENTED, $"A {image.Format} image cannot be recorded.");
            }
            if ((format == "WebM") != (compression == "VP8"))
            {
                throw new GenTLException(GenTLException.GC_ERR_NOT_IMPLEMENTED, $"{format} files do not hold {compression} frames.");
            }
            double fps = Get("FPS");
            file = FileIO<VideoFile>(() => format == "WebM"
                ? new WebMFile(fileName, image.Width, image.Height, fps)
                : new AviFile(fileName, image.Width, image.Height, compression == "MotionJPEG" ? 24 : Dib.Bits(image), compression == "MotionJPEG", format == "AVI2", fps));
            first = image;
            Report(EStCallbackType_t.StApiIPEvent_VideoFilerOpen, fileName);
        }

        byte[] Encode(Image image)
        {
            bool reverseY = Get("ReverseY") != 0;
            switch (compression)
            {
                case "Uncompressed":
                    return Dib.Pack(image, reverseY);
                case "MotionJPEG":
                    var jpeg = new MemoryStream();
                    FileIO(() => { Dib.Save(image, reverseY, ImageFormat.Jpeg, (long)Get("Quality"), jpeg); return 0; });
                    return jpeg.ToArray();
                default:
                    return WebMFile.Vp8(image, reverseY, (int)Get("Quality"));
            }
        }

        void Close()
        {
            VideoFile closing = file;
            file = null;
            FileIO(() => { closing.Close(); return 0; });
            Report(EStCallbackType_t.StApiIPEvent_VideoFilerClose, closing.Name);
        }

        /// <summary>Raises IP_VideoFilerOpen or IP_VideoFilerClose with the file name, or IP_VideoFilerError with the failure.</summary>
        void Report(EStCallbackType_t type, string fileName = null, GenTLException error = null)
        {
            Events.Raise(new EventParam(type) { FileName = fileName, Error = error });
        }

        public override void Dispose()
        {
            Reset();
            base.Dispose();
        }
    }

    /// <summary>A video file being written: frames come one by one; Close completes its headers and index.</summary>
    abstract class VideoFile
    {
        protected readonly FileStream file;
        protected readonly BinaryWriter w;

        protected VideoFile(string fileName)
        {
            Name = fileName;
            file = File.Create(fileName);
            w = new BinaryWriter(file);
        }

        public string Name { get; }
        public int Count { get; protected set; }

        public abstract void Add(byte[] frame);

        public virtual void Close()
        {
            w.Flush();
            file.Dispose();
        }

        /// <summary>Overwrites bytes written before, then goes on at the end.</summary>
        protected void Patch(long at, byte[] bytes)
        {
            long end = file.Position;
            file.Position = at;
            w.Write(bytes);
            file.Position = end;
        }
    }

    /// <summary>
    /// A RIFF AVI file of one video stream: 'hdrl' (avih, strl with strh and strf), 'movi' with a
    /// chunk a frame, and the 'idx1' index. AVI2 adds the OpenDML super index ('indx'), the extended
    /// header ('odml' with the total frame count) and the standard index chunk ('ix00').
    /// </summary>
    class AviFile : VideoFile
    {
        readonly bool openDml;
        readonly byte[] chunkId;
        readonly List<long> chunks = new List<long>();
        readonly List<int> sizes = new List<int>();
        readonly long riff, moviList, movi, avih, strh, indx, dmlh;

        public AviFile(string fileName, uint width, uint height, int bits, bool motionJpeg, bool openDml, double fps) : base(fileName)
        {
            this.openDml = openDml;
            chunkId = Encoding.ASCII.GetBytes(motionJpeg ? "00dc" : "00db");
            uint compression = motionJpeg ? BitConverter.ToUInt32(Encoding.ASCII.GetBytes("MJPG"), 0) : 0;
            riff = Begin("RIFF", "AVI ");
            long hdrl = Begin("LIST", "hdrl");
            avih = Begin("avih");
            w.Write((uint)Math.Round(1000000 / fps));
            w.Write(new byte[8]);
            w.Write(0x10);          // AVIF_HASINDEX
            w.Write(new byte[8]);   // total and initial frames
            w.Write(1);
            w.Write(0);
            w.Write(width);
            w.Write(height);
            w.Write(new byte[16]);
            End(avih);
            long strl = Begin("LIST", "strl");
            strh = Begin("strh");
            w.Write(Encoding.ASCII.GetBytes(motionJpeg ? "vidsMJPG" : "vidsDIB "));
            w.Write(new byte[12]);  // flags, priority, language, initial frames
            w.Write(1000);
            w.Write((uint)Math.Round(fps * 1000));
            w.Write(new byte[12]);  // start, length, suggested buffer size
            w.Write(-1);
            w.Write(0);
            w.Write(new short[] { 0, 0, (short)width, (short)height }.SelectMany(BitConverter.GetBytes).ToArray());
            End(strh);
            long strf = Begin("strf");
            w.Write(Dib.Header(width, height, bits, compression, motionJpeg ? 0 : Dib.Stride(width, bits) * (int)height));
            End(strf);
            if (openDml)
            {
                indx = Begin("indx");
                w.Write((short)4);
                w.Write((byte)0);
                w.Write((byte)0);   // AVI_INDEX_OF_INDEXES
                w.Write(1);
                w.Write(chunkId);
                w.Write(new byte[12 + 16]);
                End(indx);
            }
            End(strl);
            if (openDml)
            {
                long odml = Begin("LIST", "odml");
                dmlh = Begin("dmlh");
                w.Write(new byte[248]);
                End(dmlh);
                End(odml);
            }
            End(hdrl);
            moviList = Begin("LIST", "movi");
            movi = moviList + 4;
        }

        /// <summary>Writes a chunk's ID and room for its size (and a list's type); gives where the size goes.</summary>
        long Begin(string id, string type = null)
        {
            w.Write(Encoding.ASCII.GetBytes(id));
            long size = file.Position;
            w.Write(0);
            if (type != null)
            {
                w.Write(Encoding.ASCII.GetBytes(type));
            }
            return size;
        }

        void End(long size)
        {
            Patch(size, BitConverter.GetBytes((uint)(file.Position - size - 4)));
            if (file.Position % 2 != 0)
            {
                w.Write((byte)0);
            }
        }

        public override void Add(byte[] frame)
        {
            long chunk = Begin(Encoding.ASCII.GetString(chunkId)) - 4;
            w.Write(frame);
            End(chunk + 4);
            chunks.Add(chunk);
            sizes.Add(frame.Length);
            Count++;
        }

        public override void Close()
        {
            byte[] count = BitConverter.GetBytes(Count), buffer = BitConverter.GetBytes(sizes.DefaultIfEmpty().Max() + 8);
            if (openDml)
            {
                long ix = Begin("ix00");
                w.Write((short)2);
                w.Write((byte)0);
                w.Write((byte)1);   // AVI_INDEX_OF_CHUNKS
                w.Write(Count);
                w.Write(chunkId);
                w.Write(movi);
                w.Write(0);
                for (int i = 0; i < Count; i++)
                {
                    w.Write((uint)(chunks[i] + 8 - movi));
                    w.Write(sizes[i]);
                }
                End(ix);
                Patch(indx + 28, BitConverter.GetBytes(ix - 4).Concat(BitConverter.GetBytes((int)(file.Position - ix + 4))).Concat(count).ToArray());
                Patch(dmlh + 4, count);
            }
            End(moviList);
            long idx1 = Begin("idx1");
            for (int i = 0; i < Count; i++)
            {
                w.Write(chunkId);
                w.Write(0x10);      // AVIIF_KEYFRAME
                w.Write((uint)(chunks[i] - movi));
                w.Write(sizes[i]);
            }
            End(idx1);
            Patch(avih + 20, count);
            Patch(avih + 32, buffer);
            Patch(strh + 36, count);
            Patch(strh + 40, buffer);
            End(riff);
            base.Close();
        }
    }

    /// <summary>
    /// A WebM (Matroska) file of one VP8 video track: the EBML header, then a segment with its info,
    /// its track and a cluster a frame, each frame a key frame.
    /// </summary>
    class WebMFile : VideoFile
    {
        readonly double fps;
        readonly long segment, duration;

        public WebMFile(string fileName, uint width, uint height, double fps) : base(fileName)
        {
            this.fps = fps;
            w.Write(Element(0x1A45DFA3, Uint(0x4286, 1), Uint(0x42F7, 1), Uint(0x42F2, 4), Uint(0x42F3, 8), Text(0x4282, "webm"), Uint(0x4287, 2), Uint(0x4285, 2)));
            w.Write(Id(0x18538067));
            segment = file.Position;
            w.Write(Size(0));
            byte[] info = Element(0x1549A966, Uint(0x2AD7B1, 1000000), Text(0x4D80, "StApi stand-in"), Text(0x5741, "StApi stand-in"), Float(0x4489, 0));
            duration = file.Position + info.Length - 8;
            w.Write(info);
            w.Write(Element(0x1654AE6B, Element(0xAE, Uint(0xD7, 1), Uint(0x73C5, 1), Uint(0x83, 1), Text(0x86, "V_VP8"), Element(0xE0, Uint(0xB0, width), Uint(0xBA, height)))));
        }

        /// <summary>A cluster at the frame's time in ms, holding the frame as a key frame of track 1.</summary>
        public override void Add(byte[] frame)
        {
            w.Write(Element(0x1F43B675, Uint(0xE7, (ulong)Math.Round(Count * 1000 / fps)), Element(0xA3, new byte[] { 0x81, 0, 0, 0x80 }, frame)));
            Count++;
        }

        public override void Close()
        {
            Patch(segment, Size((ulong)(file.Position - segment - 8)));
            Patch(duration, BigEndian((ulong)BitConverter.DoubleToInt64Bits(Math.Round(Count * 1000 / fps))));
            base.Close();
        }

        /// <summary>The image as a VP8 key frame: the 'VP8 ' chunk of SkiaSharp's lossy WebP at a quality of 0 to 100.</summary>
        public static byte[] Vp8(Image image, bool reverseY, int quality)
        {
            using (var bitmap = SkiaSharp.SKBitmap.Decode(Dib.File(image, reverseY)))
            using (var data = bitmap.Encode(SkiaSharp.SKEncodedImageFormat.Webp, quality))
            {
                byte[] webp = data.ToArray();
                for (int at = 12; at + 8 <= webp.Length; at += 8 + ((BitConverter.ToInt32(webp, at + 4) + 1) & ~1))
                {
                    if (Encoding.ASCII.GetString(webp, at, 4) == "VP8 ")
                    {
                        return webp.Skip(at + 8).Take(BitConverter.ToInt32(webp, at + 4)).ToArray();
                    }
                }
                throw new GenTLException(GenTLException.GC_ERR_ERROR, "The WebP encoder gave no VP8 frame.");
            }
        }

        static byte[] BigEndian(ulong value) => Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray();
        static byte[] Id(uint id) => BigEndian(id).SkipWhile(b => b == 0).ToArray();
        static byte[] Size(ulong size) => BigEndian(size | 0x0100000000000000);
        static byte[] Element(uint id, params byte[][] content) => Id(id).Concat(Size((ulong)content.Sum(c => c.Length))).Concat(content.SelectMany(c => c)).ToArray();
        static byte[] Uint(uint id, ulong value) => Element(id, BigEndian(value));
        static byte[] Text(uint id, string text) => Element(id, Encoding.ASCII.GetBytes(text));
        static byte[] Float(uint id, double value) => Element(id, BigEndian((ulong)BitConverter.DoubleToInt64Bits(value)));
    }

    /// <summary>
    /// The names and values of a node map's readable and writable features, as text: a heading line,
    /// then a line a feature, its name and value split by a tab.
    /// </summary>
    public class FeatureBag : StandIn
    {
        const string Heading = "# StApi feature bag";
        List<KeyValuePair<string, string>> features = new List<KeyValuePair<string, string>>();

        public FeatureBag() : base("feature bag", 0, IntPtr.Zero)
        {
        }

        /// <summary>Keeps the features of the map (at most max of them, all when max is negative); the count kept.</summary>
        public long Store(GenApi.NodeMap map, int max)
        {
            features = map.Nodes.Where(n => n.AccessMode == GenApi.EAccessMode.RW && ValueOf(n) != null)
                .Select(n => new KeyValuePair<string, string>(n.Name, ValueOf(n))).Take(max < 0 ? int.MaxValue : max).ToList();
            return features.Count;
        }

        public string Text => string.Join("\n", new[] { Heading }.Concat(features.Select(f => f.Key + "\t" + f.Value))) + "\n";

        /// <summary>Keeps the features of a text as Text writes it.</summary>
        public void Store(string text)
        {
            var read = new List<KeyValuePair<string, string>>();
            foreach (string line in text.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length != 0 && !l.StartsWith("#")))
            {
                int tab = line.IndexOf('\t');
                if (tab < 0)
                {
                    throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"The line '{line}' holds no feature name and value.");
                }
                read.Add(new KeyValuePair<string, string>(line.Substring(0, tab), line.Substring(tab + 1)));
            }
            features = read;
        }

        /// <summary>Sets each kept feature of the map, reading it back when verify is set; the failures, each with its reason.</summary>
        public string[] Load(GenApi.NodeMap map, bool verify)
        {
            var failed = new List<string>();
            foreach (KeyValuePair<string, string> feature in features)
            {
                GenApi.Node node = map.GetNode(feature.Key);
                try
                {
                    if (node == null)
                    {
                        failed.Add(feature.Key + ": the node map has no such feature.");
                        continue;
                    }
                    SetValue(node, feature.Value);
                    if (verify && ValueOf(node) != feature.Value)
                    {
                        failed.Add($"{feature.Key}: reads back {ValueOf(node)}, not {feature.Value}.");
                    }
                }
                catch (Exception e) when (e is GenApi.GenICamException || e is FormatException || e is OverflowException)
                {
                    failed.Add(feature.Key + ": " + e.Message);
                }
            }
            return failed.ToArray();
        }

        /// <summary>The value of a readable feature as text, or null.</summary>
        internal static string ValueOf(GenApi.Node node)
        {
            if (node.AccessMode != GenApi.EAccessMode.RO && node.AccessMode != GenApi.EAccessMode.RW)
            {
                return null;
            }
            switch (node)
            {
                case GenApi.IntegerNode n: return n.Value.ToString(CultureInfo.InvariantCulture);
                case GenApi.FloatNode n: return n.Value.ToString("R", CultureInfo.InvariantCulture);
                case GenApi.StringNode n: return n.Value;
                case GenApi.BooleanNode n: return n.Value ? "1" : "0";
                case GenApi.EnumerationNode n: return n.StringValue;
                default: return null;
            }
        }

        internal static void SetValue(GenApi.Node node, string value)
        {
            switch (node)
            {
                case GenApi.IntegerNode n: n.Value = long.Parse(value, CultureInfo.InvariantCulture); break;
                case GenApi.FloatNode n: n.Value = double.Parse(value, CultureInfo.InvariantCulture); break;
                case GenApi.StringNode n: n.Value = value; break;
                case GenApi.BooleanNode n: n.Value = value == "1"; break;
                case GenApi.EnumerationNode n: n.StringValue = value; break;
                default: throw new GenApi.GenICamException(GenApi.ErrorKind.InvalidArgument, "The node holds no value. : " + node.Name);
            }
        }
    }

    public unsafe partial struct IStFiler
    {
        Filer Self => Native.Of<Filer>(handle);

        /// <summary>The filer's information is the filer itself.</summary>
        public IStFilerInfo* GetIStFilerInfo()
        {
            fixed (IStFiler* p = &this)
            {
                return (IStFilerInfo*)p;
            }
        }

        public IntPtr GetINodeMap() => Self.Settings.Handle;
        public void CopySettings(IStFiler* filer) => Self.CopySettings(filer->Self);
    }

    public unsafe partial struct IStFilerInfo
    {
        Filer Self => Native.Of<Filer>(handle);
        public EStFilerType_t GetFilerType() => (EStFilerType_t)Self.Type;
        public sbyte* GetFilerName() => Native.CStr(Self.Name);
    }

    public unsafe partial struct IStStillImageFiler
    {
        StillImageFiler Self => Native.Of<StillImageFiler>(handle);
        public bool IsSaveSupported(EStPixelFormatNamingConvention_t format, EStStillImageFileFormat_t fileFormat) => StillImageFiler.IsSupported(format, fileFormat, false);
        public bool IsLoadSupported(EStPixelFormatNamingConvention_t format, EStStillImageFileFormat_t fileFormat) => StillImageFiler.IsSupported(format, fileFormat, true);
        public void Save(IStImage* image, EStStillImageFileFormat_t fileFormat, string fileName) => Self.Save(Native.Of<Image>(image->handle), fileFormat, fileName);
        public void Load(IStImageBufferReleasable* buffer, string fileName) => Self.Load(Native.Of<ImageBuffer>(buffer->handle), fileName);
        public uint GetQuality() => (uint)Self.Get("Quality");
        public void SetQuality(uint value) => Self.Put("Quality", value);
        public int GetCompressionLevel() => (int)Self.Get("CompressionLevel");
        public void SetCompressionLevel(int value) => Self.Put("CompressionLevel", value);
    }

    public unsafe partial struct IStVideoFiler
    {
        VideoFiler Self => Native.Of<VideoFiler>(handle);
        public int GetVideoFileFormat() => (int)Self.Get("VideoFileFormat");
        public void SetVideoFileFormat(int value) => Self.Put("VideoFileFormat", value);
        public int GetVideoFileCompression() => (int)Self.Get("VideoFileCompression");
        public void SetVideoFileCompression(int value) => Self.Put("VideoFileCompression", value);
        public double GetFPS() => Self.Get("FPS");
        public void SetFPS(double value) => Self.Put("FPS", value);
        public uint GetQuality() => (uint)Self.Get("Quality");
        public void SetQuality(uint value) => Self.Put("Quality", value);
        public bool GetReverseY() => Self.Get("ReverseY") != 0;
        public void SetReverseY(bool value) => Self.Put("ReverseY", value);
        public uint GetMaximumFrameCountPerFile() => (uint)Self.Get("MaximumFrameCountPerFile");
        public void SetMaximumFrameCountPerFile(uint value) => Self.Put("MaximumFrameCountPerFile", value);
        public void RegisterFileName(string fileName) => Self.RegisterFileName(fileName);
        public void RegisterIStImage(IStImage* image, uint frameNumber) => Self.Register(Native.Of<Image>(image->handle), frameNumber);
        public bool IsStopped() => Self.IsStopped;
        public void Reset() => Self.Reset();
    }

    public unsafe partial struct IStFeatureBagReleasable
    {
        FeatureBag Self => Native.Of<FeatureBag>(handle);
        public long StoreNodeMapToBag(IntPtr nodeMap, int maxNumPersistScriptEntries) => Self.Store((GenApi.NodeMap)GenApi.NativeBlock.Target(nodeMap), maxNumPersistScriptEntries);
        public void StoreStringToBag(string features) => Self.Store(features);
        public void StoreFileToBag(string fileName) => Self.Store(Filer.FileIO(() => File.ReadAllText(fileName)));
        public string SaveToString() => Self.Text;

        public void SaveToFile(string fileName)
        {
            string text = Self.Text;
            Filer.FileIO(() => { File.WriteAllText(fileName, text); return 0; });
        }

        public bool Load(IntPtr nodeMap, bool verify, out string[] errorList)
        {
            errorList = Self.Load((GenApi.NodeMap)GenApi.NativeBlock.Target(nodeMap), verify);
            return errorList.Length == 0;
        }
    }
}
