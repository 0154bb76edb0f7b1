// Stand-in for the camera SDK's pixel format information and its converters (outside code that
// cannot be had here): what a pixel format and a pixel component are, read from their codes and
// names; the component values of one pixel; the pixel format converter (Bayer demosaicing, gamma,
// row reversal, line pitch alignment) and the reverse converter (mirrors and quarter turns), whose
// settings are the nodes of their Settings map.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace StApi
{
    /// <summary>What the SDK tells of a pixel format, derived once from its code and name.</summary>
    public class PixelFormatInfo : NativeBacked
    {
        static readonly ConcurrentDictionary<EStPixelFormatNamingConvention_t, PixelFormatInfo> all = new ConcurrentDictionary<EStPixelFormatNamingConvention_t, PixelFormatInfo>();
        static readonly string[] bayerPatterns = { "RG", "GR", "GB", "BG" };

        // The filter pattern at (0, 0) (Bayer: RG 0, GR 1, GB 2, BG 3; polarizers: +1 mirrored in
        // X, +2 in Y), or -1; and the eStPixelColorFilter of its pattern 0.
        readonly int pattern = -1;
        readonly int firstFilter;

        public static PixelFormatInfo Of(EStPixelFormatNamingConvention_t format) => all.GetOrAdd(format, f => new PixelFormatInfo(f));

        PixelFormatInfo(EStPixelFormatNamingConvention_t format)
        {
            Value = format;
            Name = PixelFormats.Name(format);
            PixelBits = (uint)PixelFormats.PixelBits(format);
            Components = (uint)PixelFormats.Components(format);
            Match polarizers = Regex.Match(Name, @"^Pol1(Mono|BayerRG)(X?)(Y?)(C?)\d");
            IsPolarization = polarizers.Success;
            string plain = IsPolarization ? Name.Substring(4) : Name;
            IsMono = plain.StartsWith("Mono");
            IsBayer = plain.StartsWith("Bayer");
            IsColor = Components >= 3 || IsBayer;
            IsCompressed = Name[0] == 'C' && Name.Length > 1 && char.IsUpper(Name[1]);
            if (IsPolarization)
            {
                pattern = (polarizers.Groups[2].Length > 0 ? 1 : 0) | (polarizers.Groups[3].Length > 0 ? 2 : 0);
                firstFilter = 6 + (IsBayer ? 4 : 0) + (polarizers.Groups[4].Length > 0 ? 8 : 0);
            }
            else if (IsBayer)
            {
                pattern = Array.IndexOf(bayerPatterns, Name.Substring(5, 2));
                firstFilter = 2;
            }

            // The depth is the name's first number up to 64 (YCbCr709_422_8: 8); a packed
            // component takes just those bits, another the next of 8, 16, 32 or 64.
            Match depth = Regex.Matches(plain, @"\d+").Cast<Match>().FirstOrDefault(m => int.Parse(m.Value) <= 64);
            ComponentValidBits = depth != null ? uint.Parse(depth.Value) : PixelBits / Components;
            bool packed = Name.Contains("Packed") || Regex.IsMatch(Name, @"\dp(\d|$)");
            ComponentBits = packed ? ComponentValidBits : new uint[] { 8, 16, 32, 64 }.First(b => b >= ComponentValidBits);
            Planes = Name.Contains("Planar") ? Components : 1;

            // A step in X or Y starts the same filter pattern and a whole byte again.
            IncrementY = pattern >= 0 ? 2u : 1u;
            uint bytePixels = 8 / Gcd(PixelBits, 8);
            IncrementX = IncrementY * bytePixels / Gcd(IncrementY, bytePixels);
            Description = $"{Name}: {Components} component(s) of {ComponentValidBits} valid bits in {ComponentBits}, {PixelBits} bits a pixel";
        }

        public EStPixelFormatNamingConvention_t Value { get; }
        public string Name { get; }
        public string Description { get; }
        public uint PixelBits { get; }
        public uint ComponentBits { get; }
        public uint ComponentValidBits { get; }
        public uint Components { get; }
        public uint Planes { get; }
        public uint IncrementX { get; }
        public uint IncrementY { get; }
        public bool IsColor { get; }
        public bool IsMono { get; }
        public bool IsBayer { get; }
        public bool IsCompressed { get; }
        public bool IsPolarization { get; }

        /// <summary>The filter pattern as seen from (x, y): an odd x mirrors it in X, an odd y in Y.</summary>
        public int PatternAt(uint x, uint y) => pattern ^ ((int)(x & 1) | (int)(y & 1) << 1);

        /// <summary>eStPixelColorFilter at (x, y): Unknown 0 for a compressed format, None 1 where no pattern lies.</summary>
        public int ColorFilter(uint x, uint y) => pattern >= 0 ? firstFilter + PatternAt(x, y) : IsCompressed ? 0 : 1;

        /// <summary>The colour of the Bayer filter over (x, y): 0 R, 1 G, 2 B.</summary>
        public int BayerColour(uint x, uint y) => new[] { 0, 1, 1, 2 }[PatternAt(x, y)];

        /// <summary>
        /// eStOrderOfPolarizedFilters at (0, 0), or Unknown 0: the angles 90 45 / 135 0 (1),
        /// mirrored in X (2), in Y (3) or both (4); a C format turns them a quarter (135 90 / 0 45,
        /// 5), which X and Y then mirror to 7 and 6, both to 8.
        /// </summary>
        public int PolarizerOrder => !IsPolarization ? 0 : firstFilter >= 14 ? new[] { 5, 7, 6, 8 }[pattern] : 1 + pattern;

        static uint Gcd(uint a, uint b) => b == 0 ? a : Gcd(b, a % b);
    }

    /// <summary>What the SDK tells of a pixel component: its code's second byte is its bit count.</summary>
    public class PixelComponentInfo : NativeBacked
    {
        static readonly ConcurrentDictionary<EStPixelComponent_t, PixelComponentInfo> all = new ConcurrentDictionary<EStPixelComponent_t, PixelComponentInfo>();

        public static PixelComponentInfo Of(EStPixelComponent_t component) => all.GetOrAdd(component, c => new PixelComponentInfo(c));

        PixelComponentInfo(EStPixelComponent_t component)
        {
            if (!Enum.IsDefined(typeof(EStPixelComponent_t), component))
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"0x{(int)component:X8} is not a pixel component.");
            }
            Value = component;
            BitCount = ((uint)component >> 16) & 0xFF;
        }

        public EStPixelComponent_t Value { get; }
        public string Name => Value.ToString();
        public uint BitCount { get; }
    }

    /// <summary>A converter: it makes an image buffer hold its result, whose lines LinePitchAlignment pads.</summary>
    public abstract class Converter : StandIn
    {
        protected Converter(EStConverterType_t type, string name, params GenApi.Node[] settings)
            : base("converter", (int)type, IntPtr.Zero, settings.Concat(new GenApi.Node[] { new GenApi.BooleanNode("ReverseY", false), new GenApi.IntegerNode("LinePitchAlignment", 1, 0, 4096) }).ToArray())
        {
            Name = name;
        }

        public static Converter Create(EStConverterType_t type)
        {
            switch (type)
            {
                case EStConverterType_t.StConverterType_PixelFormat: return new PixelFormatConverter();
                case EStConverterType_t.StConverterType_Reverse: return new ReverseConverter();
                default: throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"There is no converter of type {(int)type}.");
            }
        }

        public string Name { get; }

        public bool ReverseY
        {
            get => Setting<GenApi.BooleanNode>("ReverseY").Value;
            set => Setting<GenApi.BooleanNode>("ReverseY").Value = value;
        }

        /// <summary>Each destination line takes a multiple of this many bytes (0 and 1: no padding).</summary>
        public uint LinePitchAlignment
        {
            get => (uint)Setting<GenApi.IntegerNode>("LinePitchAlignment").Value;
            set => Put("LinePitchAlignment", value);
        }

        public void Convert(Image source, ImageBuffer destination)
        {
            destination.Store(Convert(source));
        }

        protected abstract Image Convert(Image source);

        /// <summary>A new image for the result, its lines padded to the alignment, its user context the source's.</summary>
        protected Image Result(uint width, uint height, EStPixelFormatNamingConvention_t format, Image source)
        {
            uint alignment = Math.Max(1, LinePitchAlignment);
            uint linePitch = (width * (uint)PixelFormats.PixelBits(format) / 8 + alignment - 1) / alignment * alignment;
            return new Image(width, height, format, new byte[linePitch * height], 0, linePitch) { UserContext = source.UserContext };
        }
    }

    /// <summary>
    /// Converts the formats the stand-in holds into DestinationPixelFormat: colours between RGB
    /// and BGR orders, gray from colours by luminance, depths by scale; then GammaValue.
    /// </summary>
    public class PixelFormatConverter : Converter
    {
        // eStBayerInterpolationMethod, in the order of its values.
        const int Off = 0, NearestNeighbor = 1, BiLinear = 3, Mono = 6;

        // The eight neighbours, nearest first: the pixels of a colour missing at a Bayer pixel lie
        // all at one distance among them.
        static readonly int[] neighbourX = { 1, 0, -1, 0, 1, -1, 1, -1 }, neighbourY = { 0, 1, 0, -1, 1, 1, -1, -1 };

        public PixelFormatConverter() : base(EStConverterType_t.StConverterType_PixelFormat, "PixelFormatConverter",
            new GenApi.EnumerationNode("DestinationPixelFormat", "BGR8", "RGB8", "BGRa8", "RGBa8", "Mono8", "Mono16"),
            new GenApi.EnumerationNode("BayerInterpolationMethod", "Off", "NearestNeighbor", "NearestNeighbor2", "BiLinear", "BiLinear2", "BiCubic", "Mono", "BiLinear3"),
            new GenApi.FloatNode("GammaValue", 1, 0.1, 10),
            new GenApi.BooleanNode("DestinationPixelFormatNodeLock", false))
        {
            BayerInterpolationMethod = BiLinear;
        }

        GenApi.EnumerationNode DestinationNode => Setting<GenApi.EnumerationNode>("DestinationPixelFormat");

        /// <summary>One of the formats it converts into.</summary>
        public EStPixelFormatNamingConvention_t DestinationPixelFormat
        {
            get => PixelFormats.Parse(DestinationNode.StringValue);
            set
            {
                string name = PixelFormats.Name(value);
                if (!DestinationNode.Entries.Any(e => e.Symbolic == name))
                {
                    throw new GenTLException(GenTLException.GC_ERR_NOT_IMPLEMENTED, $"{Name} does not convert into {name}.");
                }
                DestinationNode.StringValue = name;
            }
        }

        /// <summary>Kept as a setting only: the stand-in wraps no GenICam camera for the lock to act on.</summary>
        public bool DestinationPixelFormatNodeLock
        {
            get => Setting<GenApi.BooleanNode>("DestinationPixelFormatNodeLock").Value;
            set => Setting<GenApi.BooleanNode>("DestinationPixelFormatNodeLock").Value = value;
        }

        /// <summary>eStBayerInterpolationMethod: Off and Mono keep the raw values as gray; NearestNeighbor and BiLinear are computed.</summary>
        public int BayerInterpolationMethod
        {
            get => (int)Setting<GenApi.EnumerationNode>("BayerInterpolationMethod").IntValue;
            set => Put("BayerInterpolationMethod", value);
        }

        public double GammaValue
        {
            get => Setting<GenApi.FloatNode>("GammaValue").Value;
            set => Put("GammaValue", value);
        }

        protected override Image Convert(Image source)
        {
            Image result = Result(source.Width, source.Height, DestinationPixelFormat, source);
            Func<uint, uint, int[]> colours = Reader(source);
            int[] kinds = PixelFormats.Kinds(result.Format);
            double gamma = GammaValue;
            bool reverseY = ReverseY;
            for (uint y = 0; y < result.Height; y++)
            {
                for (uint x = 0; x < result.Width; x++)
                {
                    int[] value = colours(x, reverseY ? source.Height - 1 - y : y);
                    for (int c = 0; c < kinds.Length; c++)
                    {
                        // kinds: 0 alpha (opaque), 1 gray, 2 R, 3 G, 4 B.
                        int v = kinds[c] == 1 ? Gray(value) : kinds[c] > 1 ? value[value.Length == 1 ? 0 : kinds[c] - 2] : -1;
                        result.Set(x, y, c, v < 0 ? result.MaxValue : Tone(v, source.MaxValue, result.MaxValue, gamma));
                    }
                }
            }
            return result;
        }

        /// <summary>Reads a pixel of the source as R, G, B, or as one gray value.</summary>
        Func<uint, uint, int[]> Reader(Image source)
        {
            PixelFormatInfo info = PixelFormatInfo.Of(source.Format);
            int method = BayerInterpolationMethod;
            if (info.IsBayer && method != Off && method != Mono)
            {
                if (method != NearestNeighbor && method != BiLinear)
                {
                    throw new GenTLException(GenTLException.GC_ERR_NOT_IMPLEMENTED, $"Bayer interpolation {Setting<GenApi.EnumerationNode>("BayerInterpolationMethod").StringValue} is not supported.");
                }
                return (x, y) => Demosaic(source, info, x, y, method == BiLinear);
            }
            int[] kinds = PixelFormats.Kinds(source.Format);
            int[] at = kinds.Length == 1 ? new[] { 0 } : new[] { 2, 3, 4 }.Select(kind => Array.IndexOf(kinds, kind)).ToArray();
            return (x, y) => at.Select(c => source.Get(x, y, c)).ToArray();
        }

        /// <summary>
        /// R, G and B at (x, y) of a Bayer image: the pixel's own colour, and each other colour from
        /// its nearest pixels within the image, the first of them (NearestNeighbor) or their
        /// rounded mean (BiLinear).
        /// </summary>
        static int[] Demosaic(Image source, PixelFormatInfo info, uint x, uint y, bool mean)
        {
            int[] rgb = new int[3];
            int own = info.BayerColour(x, y);
            for (int colour = 0; colour < 3; colour++)
            {
                if (colour == own)
                {
                    rgb[colour] = source.Get(x, y, 0);
                    continue;
                }
                var found = new List<int>();
                for (int n = 0; n < neighbourX.Length; n++)
                {
                    long nx = x + neighbourX[n], ny = y + neighbourY[n];
                    if (nx >= 0 && ny >= 0 && nx < source.Width && ny < source.Height && info.BayerColour((uint)nx, (uint)ny) == colour)
                    {
                        found.Add(source.Get((uint)nx, (uint)ny, 0));
                    }
                }
                rgb[colour] = found.Count == 0 ? 0 : mean ? (int)Math.Round(found.Average(), MidpointRounding.AwayFromZero) : found[0];
            }
            return rgb;
        }

        /// <summary>The luminance of R, G, B (ITU-R BT.601), or the one gray value.</summary>
        public static int Gray(int[] value) => value.Length == 1 ? value[0] : (299 * value[0] + 587 * value[1] + 114 * value[2] + 500) / 1000;

        /// <summary>A value scaled from one depth to another, then raised to 1/gamma.</summary>
        static int Tone(int value, int from, int to, double gamma)
        {
            double v = (double)value / from;
            return (int)Math.Round(to * (gamma == 1 ? v : Math.Pow(v, 1 / gamma)), MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>Mirrors an image in X and Y, then turns it a quarter; the pixel format stays, a Bayer pattern follows its pixels.</summary>
    public class ReverseConverter : Converter
    {
        public ReverseConverter() : base(EStConverterType_t.StConverterType_Reverse, "ReverseConverter",
            new GenApi.BooleanNode("ReverseX", false),
            new GenApi.EnumerationNode("RotationMode", "Off", "Clockwise90", "Counterclockwise90"))
        {
        }

        public bool ReverseX
        {
            get => Setting<GenApi.BooleanNode>("ReverseX").Value;
            set => Setting<GenApi.BooleanNode>("ReverseX").Value = value;
        }

        /// <summary>eStRotationMode: Off 0, Clockwise90 1, Counterclockwise90 2.</summary>
        public int RotationMode
        {
            get => (int)Setting<GenApi.EnumerationNode>("RotationMode").IntValue;
            set => Put("RotationMode", value);
        }

        protected override Image Convert(Image source)
        {
            bool reverseX = ReverseX, reverseY = ReverseY;
            int rotation = RotationMode;
            uint width = source.Width, height = source.Height;

            // The source pixel that lands at (x, y): the turn undone, then the mirrors.
            (uint X, uint Y) From(uint x, uint y)
            {
                uint sx = rotation == 1 ? y : rotation == 2 ? width - 1 - y : x;
                uint sy = rotation == 1 ? height - 1 - x : rotation == 2 ? x : y;
                return (reverseX ? width - 1 - sx : sx, reverseY ? height - 1 - sy : sy);
            }

            EStPixelFormatNamingConvention_t format = source.Format;
            PixelFormatInfo info = PixelFormatInfo.Of(format);
            if (info.IsBayer)
            {
                // The pattern's name is the colours at (0, 0) and (1, 0).
                (uint X, uint Y) first = From(0, 0), second = From(1, 0);
                format = PixelFormats.Parse("Bayer" + "RGB"[info.BayerColour(first.X, first.Y)] + "RGB"[info.BayerColour(second.X, second.Y)] + info.Name.Substring(7));
            }
            Image result = rotation == 0 ? Result(width, height, format, source) : Result(height, width, format, source);
            for (uint y = 0; y < result.Height; y++)
            {
                for (uint x = 0; x < result.Width; x++)
                {
                    (uint X, uint Y) from = From(x, y);
                    for (int c = 0; c < source.Components; c++)
                    {
                        result.Set(x, y, c, source.Get(from.X, from.Y, c));
                    }
                }
            }
            return result;
        }
    }

    public static unsafe partial class Functions
    {
        public static IStPixelFormatInfo* GetIStPixelFormatInfo(EStPixelFormatNamingConvention_t format) => PixelFormatInfo.Of(format).As<IStPixelFormatInfo>();

        public static IStPixelComponentInfo* GetIStPixelComponentInfo(EStPixelComponent_t component) => PixelComponentInfo.Of(component).As<IStPixelComponentInfo>();
    }

    public unsafe partial struct IStPixelFormatInfo
    {
        PixelFormatInfo Self => Native.Of<PixelFormatInfo>(handle);
        public EStPixelFormatNamingConvention_t GetValue() => Self.Value;
        public sbyte* GetName() => Native.CStr(Self.Name);
        public sbyte* GetDescription() => Native.CStr(Self.Description);
        public uint GetEachPixelTotalBitCount() => Self.PixelBits;
        public uint GetEachComponentTotalBitCount() => Self.ComponentBits;
        public uint GetEachComponentValidBitCount() => Self.ComponentValidBits;
        public uint GetEachPixelTotalComponentCount() => Self.Components;
        public uint GetPlaneCount() => Self.Planes;
        public uint GetPixelIncrementX() => Self.IncrementX;
        public uint GetPixelIncrementY() => Self.IncrementY;
        public bool IsColor() => Self.IsColor;
        public bool IsMono() => Self.IsMono;
        public bool IsBayer() => Self.IsBayer;
        public bool IsCompressed() => Self.IsCompressed;
        public bool IsPolarization() => Self.IsPolarization;
        public int GetPixelColorFilter(uint x, uint y) => Self.ColorFilter(x, y);
        public int GetOrderOfPolarizedFilters() => Self.PolarizerOrder;
    }

    public unsafe partial struct IStPixelComponentInfo
    {
        PixelComponentInfo Self => Native.Of<PixelComponentInfo>(handle);
        public EStPixelComponent_t GetValue() => Self.Value;
        public sbyte* GetName() => Native.CStr(Self.Name);
        public uint GetBitCount() => Self.BitCount;
    }

    /// <summary>
    /// The values of one pixel: its named components in the order they are stored (no alpha); a
    /// Bayer pixel's one value is the colour of the filter over it (Gr, Gb: a green in a row of
    /// red or of blue).
    /// </summary>
    public unsafe partial struct IStPixelComponentValue
    {
        PixelValue Self => Native.Of<PixelValue>(handle);

        (int Index, EStPixelComponent_t Component)[] Values
        {
            get
            {
                PixelValue pixel = Self;
                int bits = pixel.Image.ComponentBytes * 8 << 16;
                PixelFormatInfo info = PixelFormatInfo.Of(pixel.Image.Format);
                int[] kinds = info.IsBayer ? new[] { new[] { 2, 5, 6, 4 }[info.PatternAt(pixel.X, pixel.Y)] } : PixelFormats.Kinds(pixel.Image.Format);
                return kinds.Select((kind, index) => (Index: index, Kind: kind)).Where(v => v.Kind != 0).Select(v => (v.Index, (EStPixelComponent_t)(v.Kind << 24 | bits))).ToArray();
            }
        }

        (int Index, EStPixelComponent_t Component) At(uint index)
        {
            var values = Values;
            if (index >= values.Length)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_INDEX, $"The pixel has {values.Length} values; there is no value {index}.");
            }
            return values[index];
        }

        public uint GetCount() => (uint)Values.Length;
        public long GetValue(uint index) => Self.Image.Get(Self.X, Self.Y, At(index).Index);
        public EStPixelComponent_t GetPixelComponent(uint index) => At(index).Component;
        public double GetValueF(uint index) => GetValue(index);
    }

    public unsafe partial struct IStConverter
    {
        Converter Self => Native.Of<Converter>(handle);

        /// <summary>The info of a converter is read from the converter itself.</summary>
        public IStConverterInfo* GetIStConverterInfo()
        {
            fixed (IStConverter* p = &this)
            {
                return (IStConverterInfo*)p;
            }
        }

        public void Convert(IStImage* image, IStImageBufferReleasable* buffer) => Self.Convert(Native.Of<Image>(image->handle), Native.Of<ImageBuffer>(buffer->handle));
        public IntPtr GetINodeMap() => Self.Settings.Handle;
        public uint GetLinePitchAlignment() => Self.LinePitchAlignment;
        public void SetLinePitchAlignment(uint alignment) => Self.LinePitchAlignment = alignment;
        public void CopySettings(IStConverter* converter) => Self.CopySettings(converter->Self);
    }

    public unsafe partial struct IStConverterInfo
    {
        Converter Self => Native.Of<Converter>(handle);
        public EStConverterType_t GetConverterType() => (EStConverterType_t)Self.Type;
        public sbyte* GetConverterName() => Native.CStr(Self.Name);

        /// <summary>Both converters take every format whose pixels the stand-in holds.</summary>
        public bool IsSupported(EStPixelFormatNamingConvention_t format) => PixelFormats.IsHeld(format);
    }

    public unsafe partial struct IStPixelFormatConverter
    {
        PixelFormatConverter Self => Native.Of<PixelFormatConverter>(handle);
        public EStPixelFormatNamingConvention_t GetDestinationPixelFormat() => Self.DestinationPixelFormat;
        public void SetDestinationPixelFormat(EStPixelFormatNamingConvention_t format) => Self.DestinationPixelFormat = format;
        public bool GetReverseY() => Self.ReverseY;
        public void SetReverseY(bool reverse) => Self.ReverseY = reverse;
        public int GetBayerInterpolationMethod() => Self.BayerInterpolationMethod;
        public void SetBayerInterpolationMethod(int method) => Self.BayerInterpolationMethod = method;
        public double GetGammaValue() => Self.GammaValue;
        public void SetGammaValue(double gamma) => Self.GammaValue = gamma;
        public bool GetDestinationPixelFormatNodeLock() => Self.DestinationPixelFormatNodeLock;
        public void SetDestinationPixelFormatNodeLock(bool locked) => Self.DestinationPixelFormatNodeLock = locked;
    }

    public unsafe partial struct IStReverseConverter
    {
        ReverseConverter Self => Native.Of<ReverseConverter>(handle);
        public bool GetReverseX() => Self.ReverseX;
        public void SetReverseX(bool reverse) => Self.ReverseX = reverse;
        public bool GetReverseY() => Self.ReverseY;
        public void SetReverseY(bool reverse) => Self.ReverseY = reverse;
        public int GetRotationMode() => Self.RotationMode;
        public void SetRotationMode(int mode) => Self.RotationMode = mode;
    }
}
