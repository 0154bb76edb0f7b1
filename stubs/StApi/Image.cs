// Stand-in for the camera SDK's images and image buffers (outside code that cannot be had here):
// the pixel formats it holds, an image as width, height, format and bytes (a region of interest
// shares its parent's bytes), and an image buffer whose memory may come from the caller's allocator.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace StApi
{
    /// <summary>What the stand-in knows of a pixel format, read from its code and name.</summary>
    public static class PixelFormats
    {
        static readonly EStPixelFormatNamingConvention_t[] held =
        {
            EStPixelFormatNamingConvention_t.Mono8, EStPixelFormatNamingConvention_t.Mono16,
            EStPixelFormatNamingConvention_t.RGB8, EStPixelFormatNamingConvention_t.BGR8,
            EStPixelFormatNamingConvention_t.RGBa8, EStPixelFormatNamingConvention_t.BGRa8,
            EStPixelFormatNamingConvention_t.BayerRG8, EStPixelFormatNamingConvention_t.BayerGR8,
            EStPixelFormatNamingConvention_t.BayerGB8, EStPixelFormatNamingConvention_t.BayerBG8,
        };

        /// <summary>The name of each format: the first member declared with its code (Mono12Packed before GVSP_Mono12Packed).</summary>
        static readonly Dictionary<EStPixelFormatNamingConvention_t, string> names = typeof(EStPixelFormatNamingConvention_t)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .GroupBy(f => (EStPixelFormatNamingConvention_t)f.GetValue(null))
            .ToDictionary(g => g.Key, g => g.First().Name);

        public static bool IsHeld(EStPixelFormatNamingConvention_t format) => held.Contains(format);

        /// <summary>The format's name, or fails with the SDK's error for a code that names no format.</summary>
        public static string Name(EStPixelFormatNamingConvention_t format)
        {
            if (!names.TryGetValue(format, out string name))
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"0x{(int)format:X8} is not a pixel format.");
            }
            return name;
        }

        /// <summary>Fails with the SDK's error for a format whose pixels the stand-in does not hold.</summary>
        public static void Check(EStPixelFormatNamingConvention_t format)
        {
            if (!IsHeld(format))
            {
                throw new GenTLException(GenTLException.GC_ERR_NOT_IMPLEMENTED, $"Pixel format {format} is not supported.");
            }
        }

        /// <summary>The format of a camera's PixelFormat entry.</summary>
        public static EStPixelFormatNamingConvention_t Parse(string name) => (EStPixelFormatNamingConvention_t)Enum.Parse(typeof(EStPixelFormatNamingConvention_t), name);

        /// <summary>Bits per pixel: the second byte of the format code.</summary>
        public static int PixelBits(EStPixelFormatNamingConvention_t format) => ((int)format >> 16) & 0xFF;

        public static int Components(EStPixelFormatNamingConvention_t format)
        {
            string name = Name(format);
            return name.Contains("RGBa") || name.Contains("BGRa") ? 4 : name.Contains("RGB") || name.Contains("BGR") || name.Contains("YCbCr") || name.Contains("YUV") ? 3 : 1;
        }

        public static int ComponentBytes(EStPixelFormatNamingConvention_t format) => PixelBits(format) / Components(format) / 8;

        public static int MaxValue(EStPixelFormatNamingConvention_t format) => (1 << (8 * ComponentBytes(format))) - 1;

        /// <summary>
        /// The index within a pixel of a component (EStPixelComponent_t, whose top byte names it:
        /// 1 Mono, 2 R, 3 G, 4 B), or -1 when the format has no such component.
        /// </summary>
        public static int IndexOf(EStPixelFormatNamingConvention_t format, EStPixelComponent_t component)
        {
            int kind = (int)component >> 24;
            return kind == 0 ? -1 : Array.IndexOf(Kinds(format), kind);
        }

        /// <summary>
        /// What each component of a pixel holds, as the top byte of EStPixelComponent_t (1 Mono,
        /// 2 R, 3 G, 4 B), or 0: the alpha of RGBa/BGRa, and a Bayer pixel's one value, whose
        /// colour depends on where the pixel lies.
        /// </summary>
        public static int[] Kinds(EStPixelFormatNamingConvention_t format)
        {
            string name = Name(format);
            if (Components(format) == 1)
            {
                return new[] { name.StartsWith("Bayer") ? 0 : 1 };
            }
            int[] colours = name.StartsWith("BGR") ? new[] { 4, 3, 2 } : new[] { 2, 3, 4 };
            return colours.Concat(Enumerable.Repeat(0, Components(format) - 3)).ToArray();
        }
    }

    /// <summary>An image: its pixels lie in Data from Offset on, LinePitch bytes a line.</summary>
    public class Image : NativeBacked
    {
        byte[] data;
        PixelValue pixel;

        public Image(uint width, uint height, EStPixelFormatNamingConvention_t format, byte[] data, uint offset = 0, uint linePitch = 0)
        {
            Width = width;
            Height = height;
            Format = format;
            this.data = data;
            Offset = offset;
            PixelBytes = (uint)PixelFormats.PixelBits(format) / 8;
            Components = PixelFormats.Components(format);
            ComponentBytes = PixelFormats.ComponentBytes(format);
            MaxValue = PixelFormats.MaxValue(format);
            LinePitch = linePitch != 0 ? linePitch : width * PixelBytes;
        }

        public uint Width { get; }
        public uint Height { get; }
        public EStPixelFormatNamingConvention_t Format { get; }
        public uint Offset { get; }
        public uint LinePitch { get; }
        public object UserContext { get; set; }
        public uint PixelBytes { get; }
        public int Components { get; }
        public int ComponentBytes { get; }
        public int MaxValue { get; }

        /// <summary>The bytes the image lies in; an image whose buffer went back to its stream has none.</summary>
        public byte[] Data => data ?? throw new InvalidOperationException("The buffer of this image has been released.");

        /// <summary>The buffer behind the image went back to its stream: the image may no longer be used.</summary>
        public void Release()
        {
            data = null;
        }

        int At(uint x, uint y, int component) => (int)(Offset + y * LinePitch + x * PixelBytes) + component * ComponentBytes;

        /// <summary>The value of one component of the pixel at (x, y); 16-bit components are little-endian.</summary>
        public int Get(uint x, uint y, int component)
        {
            int at = At(x, y, component);
            return ComponentBytes == 2 ? Data[at] | Data[at + 1] << 8 : Data[at];
        }

        /// <summary>Stores a component value, clamped to the format's range.</summary>
        public void Set(uint x, uint y, int component, int value)
        {
            int at = At(x, y, component);
            value = Math.Max(0, Math.Min(MaxValue, value));
            Data[at] = (byte)value;
            if (ComponentBytes == 2)
            {
                Data[at + 1] = (byte)(value >> 8);
            }
        }

        /// <summary>The pixel at (x, y): the image's one pixel value object, moved there.</summary>
        public PixelValue PixelAt(uint x, uint y)
        {
            if (x >= Width || y >= Height)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"The pixel {x},{y} is not within the image of {Width}x{Height}.");
            }
            pixel = pixel ?? new PixelValue(this);
            pixel.X = x;
            pixel.Y = y;
            return pixel;
        }

        /// <summary>The pixels line by line, without padding.</summary>
        public byte[] GetBytes()
        {
            uint lineBytes = Width * PixelBytes;
            byte[] bytes = new byte[lineBytes * Height];
            for (uint y = 0; y < Height; y++)
            {
                Buffer.BlockCopy(Data, (int)(Offset + y * LinePitch), bytes, (int)(y * lineBytes), (int)lineBytes);
            }
            return bytes;
        }

        /// <summary>A rectangle of the same pixels; one that reaches past the image fails.</summary>
        public Image ROI(uint x, uint y, uint width, uint height)
        {
            if (width == 0 || height == 0 || (ulong)x + width > Width || (ulong)y + height > Height)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"The region {x},{y} {width}x{height} is not within the image of {Width}x{Height}.");
            }
            return new Image(width, height, Format, Data, (uint)At(x, y, 0), LinePitch) { UserContext = UserContext };
        }

        /// <summary>The stand-in cameras' test pattern of a frame, from each pixel's position on the sensor.</summary>
        public void FillPattern(ulong frameID, uint offsetX, uint offsetY)
        {
            for (uint y = 0; y < Height; y++)
            {
                for (uint x = 0; x < Width; x++)
                {
                    for (int c = 0; c < Components; c++)
                    {
                        Set(x, y, c, (int)((x + offsetX + (ulong)(c + 1) * (y + offsetY) + 4 * frameID) * (ulong)(MaxValue / 255)) & MaxValue);
                    }
                }
            }
        }

        /// <summary>The index within a pixel of a component; a format without that component fails.</summary>
        public static int ComponentIndex(EStPixelFormatNamingConvention_t format, EStPixelComponent_t component)
        {
            int index = PixelFormats.IndexOf(format, component);
            if (index < 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"Pixel format {format} has no component {component}.");
            }
            return index;
        }
    }

    /// <summary>One pixel of an image, whose component values the SDK reads.</summary>
    public class PixelValue : NativeBacked
    {
        public PixelValue(Image image)
        {
            Image = image;
        }

        public Image Image { get; }
        public uint X { get; set; }
        public uint Y { get; set; }
    }

    /// <summary>
    /// An image buffer: memory for one image, from the caller's allocator where one was given.
    /// </summary>
    public class ImageBuffer : NativeBacked
    {
        readonly IntPtr allocator;
        byte[] memory;
        object context;

        public ImageBuffer(IntPtr allocator)
        {
            this.allocator = allocator;
        }

        public Image Image { get; private set; }
        public long Size => memory?.Length ?? 0;

        public Image Checked => Image ?? throw new GenTLException(GenTLException.GC_ERR_NO_DATA, "The image buffer holds no image.");

        /// <summary>
        /// Makes the buffer hold a new image of this size and format, linePitch bytes a line (0:
        /// no padding); its old memory is reused when large enough.
        /// </summary>
        public Image Create(uint width, uint height, EStPixelFormatNamingConvention_t format, uint linePitch = 0)
        {
            PixelFormats.Check(format);
            uint size = linePitch != 0 ? linePitch * height : width * height * (uint)PixelFormats.PixelBits(format) / 8;
            if (memory == null || memory.Length < size)
            {
                Free();
                memory = allocator == IntPtr.Zero ? new byte[size] : IStAllocator.Allocate(allocator, size, out context);
            }
            Image?.Release();
            Image = new Image(width, height, format, memory, 0, linePitch);
            return Image;
        }

        /// <summary>eStMemoryInitialization: DoNothing, FilledWith0, FilledWith1 (all bits set) or Chart_1 (the test pattern).</summary>
        public void Create(uint width, uint height, EStPixelFormatNamingConvention_t format, int initialization)
        {
            Create(width, height, format);
            if (initialization == 1 || initialization == 2)
            {
                Array.Clear(memory, 0, memory.Length);
                if (initialization == 2)
                {
                    for (int i = 0; i < memory.Length; i++)
                    {
                        memory[i] = 0xFF;
                    }
                }
            }
            else if (initialization == 3)
            {
                Image.FillPattern(0, 0, 0);
            }
        }

        public void Copy(Image source)
        {
            Store(new Image(source.Width, source.Height, source.Format, source.GetBytes()) { UserContext = source.UserContext });
        }

        /// <summary>Makes the buffer hold an image that lies alone in its bytes, its line pitch kept.</summary>
        public void Store(Image image)
        {
            Create(image.Width, image.Height, image.Format, image.LinePitch);
            Buffer.BlockCopy(image.Data, 0, memory, 0, (int)(image.LinePitch * image.Height));
            Image.UserContext = image.UserContext;
        }

        /// <summary>eStOperationType applied pixel by pixel: AbsoluteDifference 0, Subtraction 1, Addition 2, Division 3.</summary>
        public void StoreComputed(int operation, EStPixelFormatNamingConvention_t format, Image first, Image second)
        {
            if (first.Width != second.Width || first.Height != second.Height || first.Components != second.Components || PixelFormats.Components(format) != first.Components)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, "The images differ in size or components.");
            }
            Image result = new Image(first.Width, first.Height, format, new byte[first.Width * first.Height * PixelFormats.PixelBits(format) / 8]);
            for (uint y = 0; y < first.Height; y++)
            {
                for (uint x = 0; x < first.Width; x++)
                {
                    for (int c = 0; c < first.Components; c++)
                    {
                        int a = first.Get(x, y, c), b = second.Get(x, y, c);
                        result.Set(x, y, c, operation == 1 ? a - b : operation == 2 ? a + b : operation == 3 ? (b == 0 ? result.MaxValue : a / b) : Math.Abs(a - b));
                    }
                }
            }
            Store(result);
        }

        void Free()
        {
            if (memory != null && allocator != IntPtr.Zero)
            {
                IStAllocator.Deallocate(allocator, (uint)memory.Length, context);
            }
            memory = null;
        }

        public override void Dispose()
        {
            Image?.Release();
            Free();
            if (allocator != IntPtr.Zero)
            {
                IStAllocator.OnDeregister(allocator);
            }
            base.Dispose();
        }
    }

    public unsafe partial struct IStImage
    {
        Image Self => Native.Of<Image>(handle);
        public uint GetImageWidth() => Self.Width;
        public uint GetImageHeight() => Self.Height;
        public uint GetImageLinePitch() => Self.LinePitch;
        public uint GetImagePlanePitch() => Self.LinePitch * Self.Height;
        public EStPixelFormatNamingConvention_t GetImagePixelFormat() => Self.Format;
        public byte[] GetImageBuffer() => Self.Data;
        public byte[] GetByteArray() => Self.GetBytes();
        public uint GetImageOffset() => Self.Offset;
        public object GetUserContext() => Self.UserContext;
        public IStImage* GetROIImage(uint x, uint y, uint width, uint height) => Self.ROI(x, y, width, height).As<IStImage>();
        public IStPixelComponentValue* GetIStPixelComponentValue(uint x, uint y) => Self.PixelAt(x, y).As<IStPixelComponentValue>();
        public bool IsSameImage(IStImage* image) => image->Self.Data == Self.Data && image->Self.Offset == Self.Offset && image->Self.Width == Self.Width && image->Self.Height == Self.Height;

        public void ClearComponentData(EStPixelComponent_t component)
        {
            Image self = Self;
            int index = Image.ComponentIndex(self.Format, component);
            for (uint y = 0; y < self.Height; y++)
            {
                for (uint x = 0; x < self.Width; x++)
                {
                    self.Set(x, y, index, 0);
                }
            }
        }

        /// <summary>Takes one component plane from a single-component image of the same size.</summary>
        public void ImportComponentData(EStPixelComponent_t component, IStImage* source)
        {
            Image self = Self, from = source->Self;
            int index = Image.ComponentIndex(self.Format, component);
            if (from.Components != 1 || from.Width != self.Width || from.Height != self.Height)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, "A component plane comes from a single-component image of the same size.");
            }
            for (uint y = 0; y < self.Height; y++)
            {
                for (uint x = 0; x < self.Width; x++)
                {
                    self.Set(x, y, index, from.Get(x, y, 0));
                }
            }
        }

        /// <summary>Gives one component plane as a Mono image of the component's depth.</summary>
        public void ExportComponentData(EStPixelComponent_t component, IStImageBufferReleasable* buffer)
        {
            Image self = Self;
            int index = Image.ComponentIndex(self.Format, component);
            Image plane = Native.Of<ImageBuffer>(buffer->handle).Create(self.Width, self.Height, self.ComponentBytes == 2 ? EStPixelFormatNamingConvention_t.Mono16 : EStPixelFormatNamingConvention_t.Mono8);
            for (uint y = 0; y < self.Height; y++)
            {
                for (uint x = 0; x < self.Width; x++)
                {
                    plane.Set(x, y, 0, self.Get(x, y, index));
                }
            }
        }
    }

    public unsafe partial struct IStImageBufferReleasable
    {
        ImageBuffer Self => Native.Of<ImageBuffer>(handle);
        public void CreateBuffer(uint width, uint height, EStPixelFormatNamingConvention_t format, int initialization) => Self.Create(width, height, format, initialization);
        public IStImage* GetIStImage() => Self.Checked.As<IStImage>();
        public void CopyImage(IStImage* image) => Self.Copy(Native.Of<Image>(image->handle));
        public void StoreComputedImage(int operation, EStPixelFormatNamingConvention_t format, IStImage* first, IStImage* second) => Self.StoreComputed(operation, format, Native.Of<Image>(first->handle), Native.Of<Image>(second->handle));
        public long GetBufferSize() => Self.Size;
        public byte[] GetBufferData() => Self.Checked.Data;
        public void Release() => Self.Dispose();
    }

    /// <summary>
    /// An allocator the caller hands in: a native block whose handle holds the caller's managed
    /// allocator. The SDK calls its Allocate, Deallocate and OnDeregister.
    /// </summary>
    public unsafe partial struct IStAllocator
    {
        public static byte[] Allocate(IntPtr allocator, uint size, out object context)
        {
            object[] args = { size, null };
            byte[] memory = (byte[])Native.Call(allocator, "Allocate", args) ?? new byte[size];
            context = args[1];
            return memory;
        }

        public static void Deallocate(IntPtr allocator, uint size, object context) => Native.Call(allocator, "Deallocate", size, context);

        public static void OnDeregister(IntPtr allocator) => Native.Call(allocator, "OnDeregister");
    }
}
