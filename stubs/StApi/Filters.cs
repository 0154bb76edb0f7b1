// Stand-in for the camera SDK's image filters (outside code that cannot be had here): gamma
// correction, colour transformation, edge enhancement, balance ratio, noise reduction, chroma
// suppression and level adjustment, each computed in place on the image it is given, for the pixel
// formats it names (Mono8, Mono16, RGB8, BGR8 and, where raw data has a meaning for it, the Bayer
// 8-bit formats, whose pixels count by their colour site). A filter's settings are the nodes of its
// Settings map; a colour's are named after it (Red, Green, Blue, or Mono for a Mono image).
using System;
using System.Globalization;
using System.Linq;
using F = StApi.EStPixelFormatNamingConvention_t;

namespace StApi
{
    /// <summary>A filter: the formats it handles, its settings and its computation.</summary>
    public abstract class ImageFilter : StandIn
    {
        protected static readonly F[] ColourFormats = { F.RGB8, F.BGR8 };
        protected static readonly F[] RawFormats = { F.BayerRG8, F.BayerGR8, F.BayerGB8, F.BayerBG8 };
        protected static readonly F[] AllFormats = new[] { F.Mono8, F.Mono16 }.Concat(ColourFormats).Concat(RawFormats).ToArray();

        /// <summary>The colours by their EStPixelComponent_t top byte less one.</summary>
        protected static readonly string[] Colours = { "Mono", "Red", "Green", "Blue" };

        readonly F[] formats;

        protected ImageFilter(EStFilterType_t type, F[] formats, params GenApi.Node[] settings) : base("filter", (int)type, IntPtr.Zero, settings)
        {
            this.formats = formats;
        }

        /// <summary>The filter of a type this file or MeasuringFilters.cs computes, or null; a graph data filter's entries come from the allocator when one is given.</summary>
        public static ImageFilter Create(EStFilterType_t type, IntPtr allocator = default)
        {
            switch (type)
            {
                case EStFilterType_t.StFilterType_GammaCorrection: return new GammaCorrectionFilter();
                case EStFilterType_t.StFilterType_ColorTransformation: return new ColorTransformationFilter();
                case EStFilterType_t.StFilterType_EdgeEnhancement: return new EdgeEnhancementFilter();
                case EStFilterType_t.StFilterType_BalanceRatio: return new BalanceRatioFilter();
                case EStFilterType_t.StFilterType_NoiseReduction: return new NoiseReductionFilter();
                case EStFilterType_t.StFilterType_ChromaSuppression: return new ChromaSuppressionFilter();
                case EStFilterType_t.StFilterType_LevelAdjustment: return new LevelAdjustmentFilter();
                case EStFilterType_t.StFilterType_FlatFieldCorrection: return new FlatFieldCorrectionFilter();
                case EStFilterType_t.StFilterType_SNMeasurement: return new SNMeasurementFilter();
                case EStFilterType_t.StFilterType_GraphData: return new GraphDataFilter(allocator);
                case EStFilterType_t.StFilterType_ImageAveraging: return new ImageAveragingFilter();
                case EStFilterType_t.StFilterType_DefectivePixelDetection: return new DefectivePixelDetectionFilter();
                default: return null;
            }
        }

        /// <summary>The part of an SDK enum member's name after its prefix: StFilterType_GammaCorrection gives GammaCorrection.</summary>
        public static string Part(Enum value)
        {
            string name = value.ToString();
            return name.Substring(name.IndexOf('_') + 1);
        }

        public string Name => Part((EStFilterType_t)Type);

        public bool IsSupported(F format) => formats.Contains(format);

        /// <summary>Changes the image in place as the settings say; a format the filter does not handle fails.</summary>
        public void Apply(Image image)
        {
            if (!IsSupported(image.Format))
            {
                throw new GenTLException(GenTLException.GC_ERR_NOT_IMPLEMENTED, $"Pixel format {image.Format} is not supported by the {Name} filter.");
            }
            Run(image);
        }

        protected abstract void Run(Image image);

        T Node<T>(string name) where T : GenApi.Node => Setting<T>(name) ?? throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"The {Name} filter has no setting {name}.");

        public double Float(string name) => Node<GenApi.FloatNode>(name).Value;
        public long Integer(string name) => Node<GenApi.IntegerNode>(name).Value;
        public bool Flag(string name) => Node<GenApi.BooleanNode>(name).Value;
        public long Choice(string name) => Node<GenApi.EnumerationNode>(name).IntValue;
        public string Text(string name) => Node<GenApi.StringNode>(name).Value;

        protected static int Round(double value) => (int)Math.Floor(value + 0.5);

        /// <summary>A copy of the image's pixels, as they are now.</summary>
        protected static Image Copy(Image image) => new Image(image.Width, image.Height, image.Format, image.GetBytes());

        /// <summary>Sets every component of every pixel to map(x, y, component index, value).</summary>
        protected static void ForEach(Image image, Func<uint, uint, int, int, int> map)
        {
            for (uint y = 0; y < image.Height; y++)
            {
                for (uint x = 0; x < image.Width; x++)
                {
                    for (int c = 0; c < image.Components; c++)
                    {
                        image.Set(x, y, c, map(x, y, c, image.Get(x, y, c)));
                    }
                }
            }
        }

        /// <summary>
        /// Sets every component value to map(colour, value), the colour an index of Colours (-1
        /// for none): a component's own, or for a Bayer image its pixel's site in the 2x2 cell.
        /// </summary>
        protected static void Map(Image image, Func<int, int, int> map)
        {
            Func<uint, uint, int, int> colour = ColourAt(image.Format);
            ForEach(image, (x, y, c, value) => map(colour(x, y, c), value));
        }

        /// <summary>The colour (an index of Colours, -1 for none) of component c of the pixel at (x, y) in an image of the format, as Map takes it.</summary>
        protected static Func<uint, uint, int, int> ColourAt(F format)
        {
            int components = PixelFormats.Components(format);
            int[] colours = new int[4 * components];
            for (int site = 0; site < 4; site++)
            {
                for (int c = 0; c < components; c++)
                {
                    colours[site * components + c] = ColourOf(format, site % 2, site / 2, c);
                }
            }
            return (x, y, c) => colours[(int)((y % 2) * 2 + x % 2) * components + c];
        }

        /// <summary>
        /// The colour of component c at (x, y) of a 2x2 cell: of a Bayer format, named after the
        /// cell's first row (BayerRG8: R G over G B), by its site; of another, by the component.
        /// </summary>
        static int ColourOf(F format, int x, int y, int c)
        {
            string name = format.ToString();
            if (name.StartsWith("Bayer"))
            {
                char first = name[5 + (x + y) % 2];
                return "MRGB".IndexOf(y == 0 || first == 'G' ? first : first == 'R' ? 'B' : 'R');
            }
            return Enumerable.Range(0, 4).Where(k => PixelFormats.IndexOf(format, (EStPixelComponent_t)((k + 1) << 24)) == c).DefaultIfEmpty(-1).First();
        }

        /// <summary>
        /// Sets every component value to map(value, mean of its neighbours), the neighbours being the
        /// pixels of the 3x3 around it (of its colour in a Bayer image: two pixels away) that lie in
        /// the image, with or without the pixel itself; all taken from the image as it was.
        /// </summary>
        protected static void Neighbourhood(Image image, bool withCentre, Func<int, double, int> map)
        {
            Neighbourhood(image, withCentre, 1, (x, y, c, value, mean) => map(value, mean));
        }

        /// <summary>As above over the (2 reach + 1) square of neighbours, map taking (x, y, component index, value, mean).</summary>
        protected static void Neighbourhood(Image image, bool withCentre, int reach, Func<uint, uint, int, int, double, int> map)
        {
            Image source = Copy(image);
            int step = image.Format.ToString().StartsWith("Bayer") ? 2 : 1;
            ForEach(image, (x, y, c, value) =>
            {
                double sum = 0;
                int count = 0;
                for (long ny = y - step * reach; ny <= y + step * reach; ny += step)
                {
                    for (long nx = x - step * reach; nx <= x + step * reach; nx += step)
                    {
                        if ((withCentre || nx != x || ny != y) && nx >= 0 && ny >= 0 && nx < image.Width && ny < image.Height)
                        {
                            sum += source.Get((uint)nx, (uint)ny, c);
                            count++;
                        }
                    }
                }
                return count == 0 ? value : map(x, y, c, value, sum / count);
            });
        }

        /// <summary>Sets every pixel's R, G, B (as rgb[0..2], whatever their order in the format) to what change makes of them.</summary>
        protected static void MapRgb(Image image, Action<double[]> change)
        {
            int[] at = Enumerable.Range(2, 3).Select(k => PixelFormats.IndexOf(image.Format, (EStPixelComponent_t)(k << 24))).ToArray();
            double[] rgb = new double[3];
            for (uint y = 0; y < image.Height; y++)
            {
                for (uint x = 0; x < image.Width; x++)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        rgb[k] = image.Get(x, y, at[k]);
                    }
                    change(rgb);
                    for (int k = 0; k < 3; k++)
                    {
                        image.Set(x, y, at[k], Round(rgb[k]));
                    }
                }
            }
        }

        /// <summary>
        /// Turns a colour's hue by degrees about the grey axis and scales its distance from grey
        /// (the mean of R, G, B) by saturation.
        /// </summary>
        protected static void Saturate(double[] rgb, double saturation, double degrees)
        {
            double mean = rgb.Average(), cos = Math.Cos(degrees * Math.PI / 180), sin = Math.Sin(degrees * Math.PI / 180) / Math.Sqrt(3);
            double r = rgb[0] - mean, g = rgb[1] - mean, b = rgb[2] - mean;
            rgb[0] = mean + saturation * (r * cos + (b - g) * sin);
            rgb[1] = mean + saturation * (g * cos + (r - b) * sin);
            rgb[2] = mean + saturation * (b * cos + (g - r) * sin);
        }
    }

    /// <summary>Gamma correction: value = max * (value / max) ^ GammaValue over the format's range.</summary>
    public class GammaCorrectionFilter : ImageFilter
    {
        public GammaCorrectionFilter() : base(EStFilterType_t.StFilterType_GammaCorrection, AllFormats,
            new GenApi.FloatNode("GammaValue", 1, 0.1, 10))
        {
        }

        protected override void Run(Image image)
        {
            double gamma = Float("GammaValue"), max = image.MaxValue;
            int[] table = Enumerable.Range(0, image.MaxValue + 1).Select(v => Round(max * Math.Pow(v / max, gamma))).ToArray();
            ForEach(image, (x, y, c, value) => table[value]);
        }
    }

    /// <summary>
    /// Colour transformation: when enabled, each of R, G, B (rows 0, 1, 2) becomes its row's gains
    /// times R, G, B (columns 0, 1, 2) plus its row's offset; then HueCorrection turns the hue by
    /// degrees and SaturationCorrection scales the saturation.
    /// </summary>
    public class ColorTransformationFilter : ImageFilter
    {
        public ColorTransformationFilter() : base(EStFilterType_t.StFilterType_ColorTransformation, ColourFormats, Nodes())
        {
        }

        /// <summary>The values of EStColorTransformationValueSelector_t, in its order (row * 4 + column).</summary>
        static string[] Values => Enumerable.Range(0, 12).Select(i => Part((EStColorTransformationValueSelector_t)i)).ToArray();

        static GenApi.Node[] Nodes()
        {
            return new GenApi.Node[] { new GenApi.BooleanNode("ColorTransformationEnable", false) }
                .Concat(Enumerable.Range(0, 12).Select(i => new GenApi.FloatNode(Values[i], i % 5 == 0 ? 1 : 0, i % 4 == 3 ? -65535 : -16, i % 4 == 3 ? 65535 : 16)))
                .Concat(new[] { new GenApi.FloatNode("HueCorrection", 0, -180, 180), new GenApi.FloatNode("SaturationCorrection", 1, 0, 4) })
                .ToArray();
        }

        protected override void Run(Image image)
        {
            bool enabled = Flag("ColorTransformationEnable");
            double[] m = Values.Select(Float).ToArray();
            double hue = Float("HueCorrection"), saturation = Float("SaturationCorrection");
            MapRgb(image, rgb =>
            {
                if (enabled)
                {
                    double[] input = (double[])rgb.Clone();
                    for (int row = 0; row < 3; row++)
                    {
                        rgb[row] = m[row * 4] * input[0] + m[row * 4 + 1] * input[1] + m[row * 4 + 2] * input[2] + m[row * 4 + 3];
                    }
                }
                Saturate(rgb, saturation, hue);
            });
        }
    }

    /// <summary>
    /// Edge enhancement: a value that differs from the mean of its neighbours by more than
    /// Threshold moves that difference times Strength further away from it.
    /// </summary>
    public class EdgeEnhancementFilter : ImageFilter
    {
        public EdgeEnhancementFilter() : base(EStFilterType_t.StFilterType_EdgeEnhancement, AllFormats,
            new GenApi.FloatNode("Strength", 1, 0, 16),
            new GenApi.IntegerNode("Threshold", 0, 0, 65535))
        {
        }

        protected override void Run(Image image)
        {
            double strength = Float("Strength");
            long threshold = Integer("Threshold");
            Neighbourhood(image, false, (value, mean) => Math.Abs(value - mean) > threshold ? Round(value + strength * (value - mean)) : value);
        }
    }

    /// <summary>
    /// Balance ratio: each colour's value becomes (value + OffsetLevelBeforeGain) * BalanceRatio +
    /// OffsetLevelAfterGain. BalanceWhiteAuto Once first sets the Red and Blue ratios that bring
    /// their means (after the first offset) to Green's, then returns to Off; Continuous does so on
    /// every image.
    /// </summary>
    public class BalanceRatioFilter : ImageFilter
    {
        public BalanceRatioFilter() : base(EStFilterType_t.StFilterType_BalanceRatio, ColourFormats.Concat(RawFormats).ToArray(), Colours.Skip(1).SelectMany(colour => new GenApi.Node[]
            {
                new GenApi.FloatNode("BalanceRatio_" + colour, 1, 0, 16),
                new GenApi.IntegerNode("OffsetLevelBeforeGain_" + colour, 0, -65535, 65535),
                new GenApi.IntegerNode("OffsetLevelAfterGain_" + colour, 0, -65535, 65535),
            }).Concat(new[] { new GenApi.EnumerationNode("BalanceWhiteAuto", "Off", "Once", "Continuous") }).ToArray())
        {
        }

        protected override void Run(Image image)
        {
            long[] before = Colours.Select(colour => colour == "Mono" ? 0 : Integer("OffsetLevelBeforeGain_" + colour)).ToArray();
            if (Choice("BalanceWhiteAuto") != 0)
            {
                double[] sums = new double[4], counts = new double[4];
                Map(image, (colour, value) =>
                {
                    sums[colour] += value + before[colour];
                    counts[colour]++;
                    return value;
                });
                foreach (int colour in new[] { 1, 3 })
                {
                    GenApi.FloatNode ratio = Setting<GenApi.FloatNode>("BalanceRatio_" + Colours[colour]);
                    if (sums[colour] > 0)
                    {
                        ratio.Value = Math.Min(ratio.Max, sums[2] / counts[2] / (sums[colour] / counts[colour]));
                    }
                }
                Setting<GenApi.FloatNode>("BalanceRatio_Green").Value = 1;
                if (Choice("BalanceWhiteAuto") == 1)
                {
                    Put("BalanceWhiteAuto", 0);
                }
            }
            double[] ratios = Colours.Select(colour => colour == "Mono" ? 1 : Float("BalanceRatio_" + colour)).ToArray();
            long[] after = Colours.Select(colour => colour == "Mono" ? 0 : Integer("OffsetLevelAfterGain_" + colour)).ToArray();
            Map(image, (colour, value) => colour < 0 ? value : Round((value + before[colour]) * ratios[colour] + after[colour]));
        }
    }

    /// <summary>
    /// Noise reduction: while CalibrationEnable is on, each image passes unchanged and is kept as the
    /// light-shielding (dark) image. NoiseReductionMode Simple sets each value to the mean of its
    /// 3x3 neighbourhood; SubtractingLightShieldingImage subtracts the dark image.
    /// </summary>
    public class NoiseReductionFilter : ImageFilter
    {
        Image dark;

        public NoiseReductionFilter() : base(EStFilterType_t.StFilterType_NoiseReduction, AllFormats,
            new GenApi.EnumerationNode("NoiseReductionMode", "Off", "Simple", "SubtractingLightShieldingImage"),
            new GenApi.BooleanNode("CalibrationEnable", false))
        {
        }

        protected override void Run(Image image)
        {
            if (Flag("CalibrationEnable"))
            {
                dark = Copy(image);
            }
            else if (Choice("NoiseReductionMode") == 1)
            {
                Neighbourhood(image, true, (value, mean) => Round(mean));
            }
            else if (Choice("NoiseReductionMode") == 2)
            {
                if (dark == null || dark.Width != image.Width || dark.Height != image.Height || dark.Format != image.Format)
                {
                    throw new GenTLException(GenTLException.GC_ERR_NO_DATA, "No light-shielding image of this size and format was taken with CalibrationEnable on.");
                }
                ForEach(image, (x, y, c, value) => value - dark.Get(x, y, c));
            }
        }
    }

    /// <summary>
    /// Chroma suppression: a pixel whose luminance (the mean of R, G, B) lies below the low part's
    /// ThresholdValue, or above the high part's, loses that part's SuppressionValue percent of its
    /// saturation.
    /// </summary>
    public class ChromaSuppressionFilter : ImageFilter
    {
        public ChromaSuppressionFilter() : base(EStFilterType_t.StFilterType_ChromaSuppression, ColourFormats,
            new GenApi.IntegerNode("ThresholdValue_LowLuminancePart", 64, 0, 65535),
            new GenApi.IntegerNode("SuppressionValue_LowLuminancePart", 0, 0, 100),
            new GenApi.IntegerNode("ThresholdValue_HighLuminancePart", 192, 0, 65535),
            new GenApi.IntegerNode("SuppressionValue_HighLuminancePart", 0, 0, 100))
        {
        }

        protected override void Run(Image image)
        {
            long low = Integer("ThresholdValue_LowLuminancePart"), high = Integer("ThresholdValue_HighLuminancePart");
            double lowKept = 1 - Integer("SuppressionValue_LowLuminancePart") / 100.0, highKept = 1 - Integer("SuppressionValue_HighLuminancePart") / 100.0;
            MapRgb(image, rgb =>
            {
                double luminance = rgb.Average();
                if (luminance < low)
                {
                    Saturate(rgb, lowKept, 0);
                }
                if (luminance > high)
                {
                    Saturate(rgb, highKept, 0);
                }
            });
        }
    }

    /// <summary>
    /// Level adjustment. Manual_Points maps each colour's values through its correction points
    /// (pixel values before and after; a value outside them takes the nearest point's output; none
    /// leave it as it is), joined by straight lines (Linear) or a cubic curve through them (Curve).
    /// Auto_RangeAdjustment stretches the image's lowest to highest value over the format's range;
    /// Auto_HistogramEqualization spreads the values by their cumulative histogram.
    /// </summary>
    public class LevelAdjustmentFilter : ImageFilter
    {
        public LevelAdjustmentFilter() : base(EStFilterType_t.StFilterType_LevelAdjustment, AllFormats, Colours.Select(colour => (GenApi.Node)new GenApi.StringNode("LevelAdjustmentCorrectionPoints_" + colour, "")).Concat(new[]
            {
                new GenApi.EnumerationNode("LevelAdjustmentMode", "Off", "Manual_Points", "Auto_RangeAdjustment", "Auto_HistogramEqualization"),
                new GenApi.EnumerationNode("LevelAdjustmentCorrectionPointsInterpolationMode", "Linear", "Curve"),
            }).ToArray())
        {
        }

        /// <summary>The setting that holds a component's points ("input:output;..."): Mono, R, G or B by its top byte.</summary>
        static string PointsOf(EStPixelComponent_t component)
        {
            int colour = ((int)component >> 24) - 1;
            if (colour < 0 || colour >= Colours.Length)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"Pixel component {component} has no correction points.");
            }
            return "LevelAdjustmentCorrectionPoints_" + Colours[colour];
        }

        /// <summary>Writes the first count points of the component into points (as many as fit) and gives how many it has.</summary>
        public unsafe uint GetPoints(EStPixelComponent_t component, _SStLevelAdjustPointInfo* points, uint count)
        {
            _SStLevelAdjustPointInfo[] kept = Points(Text(PointsOf(component)));
            for (int i = 0; i < Math.Min(count, kept.Length); i++)
            {
                points[i] = kept[i];
            }
            return (uint)kept.Length;
        }

        public unsafe void SetPoints(EStPixelComponent_t component, _SStLevelAdjustPointInfo* points, uint count)
        {
            Put(PointsOf(component), string.Join(";", Enumerable.Range(0, (int)count).Select(i => points[i].Input.ToString("R", CultureInfo.InvariantCulture) + ":" + points[i].Output.ToString("R", CultureInfo.InvariantCulture))));
        }

        static _SStLevelAdjustPointInfo[] Points(string text)
        {
            return text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(point => point.Split(':'))
                .Select(pair => new _SStLevelAdjustPointInfo { Input = double.Parse(pair[0], CultureInfo.InvariantCulture), Output = double.Parse(pair[1], CultureInfo.InvariantCulture) }).ToArray();
        }

        protected override void Run(Image image)
        {
            long mode = Choice("LevelAdjustmentMode");
            if (mode == 1)
            {
                bool curve = Choice("LevelAdjustmentCorrectionPointsInterpolationMode") == 1;
                int[][] tables = Colours.Select(colour => Table(image.MaxValue, Points(Text("LevelAdjustmentCorrectionPoints_" + colour)).OrderBy(p => p.Input).ToArray(), curve)).ToArray();
                Map(image, (colour, value) => colour < 0 ? value : tables[colour][value]);
            }
            else if (mode == 2)
            {
                int low = image.MaxValue, high = 0;
                ForEach(image, (x, y, c, value) =>
                {
                    low = Math.Min(low, value);
                    high = Math.Max(high, value);
                    return value;
                });
                if (high > low)
                {
                    ForEach(image, (x, y, c, value) => Round((value - low) * (double)image.MaxValue / (high - low)));
                }
            }
            else if (mode == 3)
            {
                long[] cumulative = new long[image.MaxValue + 1];
                ForEach(image, (x, y, c, value) => { cumulative[value]++; return value; });
                for (int v = 1; v < cumulative.Length; v++)
                {
                    cumulative[v] += cumulative[v - 1];
                }
                long first = cumulative.First(n => n != 0), total = cumulative[image.MaxValue];
                ForEach(image, (x, y, c, value) => total == first ? value : Round((cumulative[value] - first) * (double)image.MaxValue / (total - first)));
            }
        }

        /// <summary>The output of every value 0..max through the points (sorted by input).</summary>
        static int[] Table(int max, _SStLevelAdjustPointInfo[] p, bool curve)
        {
            int n = p.Length;
            // The slope at a point for the curve: of the line through its neighbours.
            Func<int, double> slope = i => (p[Math.Min(i + 1, n - 1)].Output - p[Math.Max(i - 1, 0)].Output) / (p[Math.Min(i + 1, n - 1)].Input - p[Math.Max(i - 1, 0)].Input);
            return Enumerable.Range(0, max + 1).Select(v =>
            {
                if (n == 0)
                {
                    return v;
                }
                int i = Array.FindLastIndex(p, point => point.Input <= v);
                if (i < 0 || i == n - 1)
                {
                    return Round(p[i < 0 ? 0 : n - 1].Output);
                }
                double h = p[i + 1].Input - p[i].Input, t = (v - p[i].Input) / h;
                if (!curve)
                {
                    return Round(p[i].Output + t * (p[i + 1].Output - p[i].Output));
                }
                // Cubic Hermite through the two points with the slopes above.
                return Round((2 * t * t * t - 3 * t * t + 1) * p[i].Output + (t * t * t - 2 * t * t + t) * h * slope(i)
                    + (-2 * t * t * t + 3 * t * t) * p[i + 1].Output + (t * t * t - t * t) * h * slope(i + 1));
            }).ToArray();
        }
    }

    public unsafe partial struct IStFilter
    {
        public IStFilterInfo* GetIStFilterInfo() { fixed (IStFilter* p = &this) return (IStFilterInfo*)p; }
        public void Filter(IStImage* image) => Native.Of<ImageFilter>(handle).Apply(Native.Of<Image>(image->handle));
        public IntPtr GetINodeMap() => Native.Of<StandIn>(handle).Settings.Handle;
        public void CopySettings(IStFilter* filter) => Native.Of<StandIn>(handle).CopySettings(Native.Of<StandIn>(filter->handle));
    }

    public unsafe partial struct IStFilterInfo
    {
        public EStFilterType_t GetFilterType() => (EStFilterType_t)Native.Of<StandIn>(handle).Type;
        public sbyte* GetFilterName() => Native.CStr(ImageFilter.Part(GetFilterType()));
        public bool IsSupported(F format) => Native.Of<ImageFilter>(handle).IsSupported(format);
    }

    public unsafe partial struct IStGammaCorrectionFilter
    {
        ImageFilter Self => Native.Of<ImageFilter>(handle);
        public double GetGammaValue() => Self.Float("GammaValue");
        public void SetGammaValue(double value) => Self.Put("GammaValue", value);
    }

    public unsafe partial struct IStColorTransformationFilter
    {
        ImageFilter Self => Native.Of<ImageFilter>(handle);
        public bool GetColorTransformationEnable() => Self.Flag("ColorTransformationEnable");
        public void SetColorTransformationEnable(bool value) => Self.Put("ColorTransformationEnable", value);
        public double GetColorTransformationValue(EStColorTransformationValueSelector_t selector) => Self.Float(ImageFilter.Part(selector));
        public void SetColorTransformationValue(EStColorTransformationValueSelector_t selector, double value) => Self.Put(ImageFilter.Part(selector), value);
        public double GetHueCorrection() => Self.Float("HueCorrection");
        public void SetHueCorrection(double value) => Self.Put("HueCorrection", value);
        public double GetSaturationCorrection() => Self.Float("SaturationCorrection");
        public void SetSaturationCorrection(double value) => Self.Put("SaturationCorrection", value);
    }

    public unsafe partial struct IStEdgeEnhancementFilter
    {
        ImageFilter Self => Native.Of<ImageFilter>(handle);
        public double GetStrength() => Self.Float("Strength");
        public void SetStrength(double value) => Self.Put("Strength", value);
        public uint GetThreshold() => (uint)Self.Integer("Threshold");
        public void SetThreshold(uint value) => Self.Put("Threshold", value);
    }

    public unsafe partial struct IStBalanceRatioFilter
    {
        ImageFilter Self => Native.Of<ImageFilter>(handle);
        public double GetBalanceRatio(EStBalanceRatioSelector_t selector) => Self.Float("BalanceRatio_" + ImageFilter.Part(selector));
        public void SetBalanceRatio(EStBalanceRatioSelector_t selector, double value) => Self.Put("BalanceRatio_" + ImageFilter.Part(selector), value);
        public int GetOffsetLevelBeforeGain(EStBalanceRatioSelector_t selector) => (int)Self.Integer("OffsetLevelBeforeGain_" + ImageFilter.Part(selector));
        public void SetOffsetLevelBeforeGain(EStBalanceRatioSelector_t selector, int value) => Self.Put("OffsetLevelBeforeGain_" + ImageFilter.Part(selector), value);
        public int GetOffsetLevelAfterGain(EStBalanceRatioSelector_t selector) => (int)Self.Integer("OffsetLevelAfterGain_" + ImageFilter.Part(selector));
        public void SetOffsetLevelAfterGain(EStBalanceRatioSelector_t selector, int value) => Self.Put("OffsetLevelAfterGain_" + ImageFilter.Part(selector), value);
        public int GetBalanceWhiteAuto() => (int)Self.Choice("BalanceWhiteAuto");
        public void SetBalanceWhiteAuto(int value) => Self.Put("BalanceWhiteAuto", value);
    }

    public unsafe partial struct IStNoiseReductionFilter
    {
        ImageFilter Self => Native.Of<ImageFilter>(handle);
        public int GetNoiseReductionMode() => (int)Self.Choice("NoiseReductionMode");
        public void SetNoiseReductionMode(int value) => Self.Put("NoiseReductionMode", value);
        public bool GetCalibrationEnable() => Self.Flag("CalibrationEnable");
        public void SetCalibrationEnable(bool value) => Self.Put("CalibrationEnable", value);
    }

    public unsafe partial struct IStChromaSuppressionFilter
    {
        ImageFilter Self => Native.Of<ImageFilter>(handle);
        public uint GetThresholdValue(EStChromaSuppressionPartSelector_t selector) => (uint)Self.Integer("ThresholdValue_" + ImageFilter.Part(selector));
        public void SetThresholdValue(EStChromaSuppressionPartSelector_t selector, uint value) => Self.Put("ThresholdValue_" + ImageFilter.Part(selector), value);
        public uint GetSuppressionValue(EStChromaSuppressionPartSelector_t selector) => (uint)Self.Integer("SuppressionValue_" + ImageFilter.Part(selector));
        public void SetSuppressionValue(EStChromaSuppressionPartSelector_t selector, uint value) => Self.Put("SuppressionValue_" + ImageFilter.Part(selector), value);
    }

    public unsafe partial struct IStLevelAdjustmentFilter
    {
        LevelAdjustmentFilter Self => Native.Of<LevelAdjustmentFilter>(handle);
        public int GetLevelAdjustmentMode() => (int)Self.Choice("LevelAdjustmentMode");
        public void SetLevelAdjustmentMode(int value) => Self.Put("LevelAdjustmentMode", value);
        public int GetLevelAdjustmentCorrectionPointsInterpolationMode() => (int)Self.Choice("LevelAdjustmentCorrectionPointsInterpolationMode");
        public void SetLevelAdjustmentCorrectionPointsInterpolationMode(int value) => Self.Put("LevelAdjustmentCorrectionPointsInterpolationMode", value);

        /// <summary>Writes up to count points into the caller's list and gives how many the component has.</summary>
        public uint GetLevelAdjustmentCorrectionPoints(EStPixelComponent_t component, _SStLevelAdjustPointInfo* points, uint count) => Self.GetPoints(component, points, count);
        public void SetLevelAdjustmentCorrectionPoints(EStPixelComponent_t component, _SStLevelAdjustPointInfo* points, uint count) => Self.SetPoints(component, points, count);
    }
}
