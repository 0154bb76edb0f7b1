// Stand-in for the camera SDK's measuring and calibrating filters (outside code that cannot be had
// here): flat field correction, S/N measurement, graph data, image averaging and defective pixel
// detection, computed from the images they are given (Mono8, Mono16, RGB8, BGR8 and the Bayer 8-bit
// formats, whose values count by their colour site). They build on the filters of Filters.cs: their
// settings are the nodes of their Settings map.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using F = StApi.EStPixelFormatNamingConvention_t;

namespace StApi
{
    /// <summary>
    /// A filter that measures a region of each image: the whole image (ROIMode WholeImage), the
    /// Width x Height at OffsetX, OffsetY (Manual) or the Width x Height at the image's centre
    /// (CenterOfImage).
    /// </summary>
    public abstract class RegionFilter : ImageFilter
    {
        protected RegionFilter(EStFilterType_t type, params GenApi.Node[] settings) : base(type, AllFormats, new GenApi.Node[]
            {
                new GenApi.EnumerationNode("ROIMode", "WholeImage", "Manual", "CenterOfImage"),
                new GenApi.IntegerNode("OffsetX", 0, 0, 65535),
                new GenApi.IntegerNode("OffsetY", 0, 0, 65535),
                new GenApi.IntegerNode("Width", 64, 1, 65535),
                new GenApi.IntegerNode("Height", 64, 1, 65535),
            }.Concat(settings).ToArray())
        {
        }

        /// <summary>The pixel component (EStPixelComponent_t) of a colour, an index of Colours.</summary>
        public static EStPixelComponent_t ComponentOf(int colour) => (EStPixelComponent_t)((colour + 1) << 24);

        /// <summary>
        /// The region's component values by colour (an index of Colours, in ascending order), each
        /// with its position from the region's corner; a region that reaches past the image fails.
        /// </summary>
        protected SortedDictionary<int, List<(uint X, uint Y, int Value)>> Samples(Image image, out uint width, out uint height)
        {
            long mode = Choice("ROIMode");
            width = mode == 0 ? image.Width : (uint)Integer("Width");
            height = mode == 0 ? image.Height : (uint)Integer("Height");
            uint left = mode == 1 ? (uint)Integer("OffsetX") : (image.Width - width) / 2, top = mode == 1 ? (uint)Integer("OffsetY") : (image.Height - height) / 2;
            Func<uint, uint, int, int> colour = ColourAt(image.Format);
            var samples = new SortedDictionary<int, List<(uint X, uint Y, int Value)>>();
            ForEach(image.ROI(left, top, width, height), (x, y, c, value) =>
            {
                int k = colour(left + x, top + y, c);
                if (!samples.TryGetValue(k, out List<(uint X, uint Y, int Value)> list))
                {
                    samples.Add(k, list = new List<(uint X, uint Y, int Value)>());
                }
                list.Add((x, y, value));
                return value;
            });
            return samples;
        }
    }

    /// <summary>
    /// A filter that sums each component value over the images it adds, all of one size and
    /// format; an image of another size or format starts the sum over.
    /// </summary>
    public abstract class SummingFilter : ImageFilter
    {
        long[] sums;

        protected SummingFilter(EStFilterType_t type, params GenApi.Node[] settings) : base(type, AllFormats, settings)
        {
        }

        /// <summary>How many images the sum holds.</summary>
        public uint Frames { get; private set; }

        protected uint Width { get; private set; }
        protected uint Height { get; private set; }
        protected F Format { get; private set; }

        protected bool Fits(Image image) => Frames > 0 && image.Width == Width && image.Height == Height && image.Format == Format;

        protected void Add(Image image)
        {
            if (!Fits(image))
            {
                sums = new long[image.Width * image.Height * image.Components];
                Width = image.Width;
                Height = image.Height;
                Format = image.Format;
                Frames = 0;
            }
            int i = 0;
            ForEach(image, (x, y, c, value) =>
            {
                sums[i++] += value;
                return value;
            });
            Frames++;
        }

        /// <summary>The mean of the i-th component value (line by line, pixel by pixel, component by component, as ForEach goes).</summary>
        protected double Mean(int i) => (double)sums[i] / Frames;

        public void Clear() => Frames = 0;
    }

    /// <summary>
    /// Flat field correction. While CalibrationEnable is on, the filtered images are averaged into
    /// the calibration image (switching it on starts a new one) and left as they are. Afterwards
    /// Multiplication scales each value by CalibrationTargetValue / its calibration value (one of 0
    /// leaves it), Addition adds CalibrationTargetValue - its calibration value, and Off leaves the
    /// image.
    /// </summary>
    public class FlatFieldCorrectionFilter : SummingFilter
    {
        bool calibrating;

        public FlatFieldCorrectionFilter() : base(EStFilterType_t.StFilterType_FlatFieldCorrection,
            new GenApi.EnumerationNode("FlatFieldCorrectionMode", "Off", "Multiplication", "Addition"),
            new GenApi.BooleanNode("CalibrationEnable", false),
            new GenApi.IntegerNode("CalibrationTargetValue", 128, 0, 65535))
        {
        }

        protected override void Run(Image image)
        {
            if (Flag("CalibrationEnable"))
            {
                if (!calibrating)
                {
                    Clear();
                    calibrating = true;
                }
                Add(image);
                return;
            }
            calibrating = false;
            long mode = Choice("FlatFieldCorrectionMode");
            if (mode == 0)
            {
                return;
            }
            if (!Fits(image))
            {
                throw new GenTLException(GenTLException.GC_ERR_NO_DATA, "No calibration image of this size and format was taken with CalibrationEnable on.");
            }
            double target = Integer("CalibrationTargetValue");
            int i = 0;
            ForEach(image, (x, y, c, value) =>
            {
                double calibration = Mean(i++);
                return mode == 1 ? (calibration == 0 ? value : Round(value * target / calibration)) : Round(value + target - calibration);
            });
        }
    }

    /// <summary>
    /// Image averaging: adds each filtered image and leaves it as it is. GetAveragedImage writes
    /// the mean of the images added so far at the bits per component asked (0: the images' own;
    /// more bits scale the mean up by their power of two, so a mean of 8-bit values at 16 bits is
    /// times 256); ClearImageData starts over.
    /// </summary>
    public class ImageAveragingFilter : SummingFilter
    {
        public ImageAveragingFilter() : base(EStFilterType_t.StFilterType_ImageAveraging)
        {
        }

        protected override void Run(Image image) => Add(image);

        public void GetAveragedImage(ImageBuffer buffer, uint bits)
        {
            if (Frames == 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_NO_DATA, "No image has been added to average.");
            }
            int own = 8 * PixelFormats.ComponentBytes(Format);
            bits = bits == 0 ? (uint)own : bits;
            if (!Enum.TryParse(Format.ToString().Replace(own.ToString(), bits.ToString()), out F format))
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"Pixel format {Format} has no form with {bits} bits per component.");
            }
            double scale = Math.Pow(2, (int)bits - own);
            int i = 0;
            ForEach(buffer.Create(Width, Height, format), (x, y, c, value) => Round(Mean(i++) * scale));
        }
    }

    /// <summary>
    /// S/N measurement: gathers the region's values of FrameCount images (an image whose region
    /// differs in size or colours from those before starts over), then makes of them a result to
    /// retrieve. RetrieveIStSNMeasurementResult waits up to its timeout for one.
    /// </summary>
    public class SNMeasurementFilter : RegionFilter
    {
        readonly object gate = new object();
        readonly List<SortedDictionary<int, List<(uint X, uint Y, int Value)>>> frames = new List<SortedDictionary<int, List<(uint X, uint Y, int Value)>>>();
        readonly Queue<SNMeasurementResult> ready = new Queue<SNMeasurementResult>();
        readonly List<SNMeasurementResult> retrieved = new List<SNMeasurementResult>();

        public SNMeasurementFilter() : base(EStFilterType_t.StFilterType_SNMeasurement, new GenApi.IntegerNode("FrameCount", 16, 1, 65535))
        {
        }

        protected override void Run(Image image)
        {
            var samples = Samples(image, out _, out _);
            lock (gate)
            {
                if (frames.Count > 0 && !samples.Select(p => (p.Key, p.Value.Count)).SequenceEqual(frames[0].Select(p => (p.Key, p.Value.Count))))
                {
                    frames.Clear();
                }
                frames.Add(samples);
                if (frames.Count >= Integer("FrameCount"))
                {
                    ready.Enqueue(new SNMeasurementResult(frames));
                    frames.Clear();
                    Monitor.PulseAll(gate);
                }
            }
        }

        /// <summary>
        /// The next result, waiting up to timeout ms; after that EStTimeoutHandling_t 0 gives null
        /// and 1 fails with the SDK's timeout. A result lives as long as the filter.
        /// </summary>
        public SNMeasurementResult Retrieve(uint timeout, EStTimeoutHandling_t handling)
        {
            Stopwatch waited = Stopwatch.StartNew();
            lock (gate)
            {
                while (ready.Count == 0)
                {
                    long left = timeout - waited.ElapsedMilliseconds;
                    if (left <= 0 && (int)handling == 0)
                    {
                        return null;
                    }
                    if (left <= 0)
                    {
                        throw new GenTLException(GenTLException.GC_ERR_TIMEOUT, $"No S/N measurement of {Integer("FrameCount")} images was done within {timeout} ms.");
                    }
                    Monitor.Wait(gate, (int)left);
                }
                retrieved.Add(ready.Dequeue());
                return retrieved[retrieved.Count - 1];
            }
        }

        /// <summary>Drops the images gathered and the results not yet retrieved.</summary>
        public void ClearGrabbedImage()
        {
            lock (gate)
            {
                frames.Clear();
                while (ready.Count > 0)
                {
                    ready.Dequeue().Dispose();
                }
            }
        }

        public override void Dispose()
        {
            ClearGrabbedImage();
            retrieved.ForEach(result => result.Dispose());
            base.Dispose();
        }
    }

    /// <summary>
    /// An S/N measurement of some frames, per colour: the pixel count, the average, the temporal
    /// standard deviation (of each value over the frames, averaged over the pixels) and the frame
    /// standard deviation (of a frame's values, averaged over the frames).
    /// </summary>
    public class SNMeasurementResult : NativeBacked
    {
        public SNMeasurementResult(List<SortedDictionary<int, List<(uint X, uint Y, int Value)>>> frames)
        {
            Values = frames[0].Keys.Select(colour =>
            {
                double[][] values = frames.Select(frame => frame[colour].Select(sample => (double)sample.Value).ToArray()).ToArray();
                double temporal = Enumerable.Range(0, values[0].Length).Average(i => Deviation(values.Select(frame => frame[i])));
                return (RegionFilter.ComponentOf(colour), (uint)values[0].Length, values.SelectMany(frame => frame).Average(), temporal, values.Average(Deviation));
            }).ToArray();
        }

        public (EStPixelComponent_t Component, uint PixelCount, double Average, double Temporal, double Frame)[] Values { get; }

        /// <summary>The standard deviation of all the values.</summary>
        static double Deviation(IEnumerable<double> values)
        {
            double[] all = values.ToArray();
            double mean = all.Average();
            return Math.Sqrt(all.Average(value => (value - mean) * (value - mean)));
        }
    }

    /// <summary>
    /// Graph data: per colour of the region, a Histogram (how many values each value 0..max has),
    /// VerticalIntegration (the sum of each column) or HorizontalIntegration (the sum of each line)
    /// as UInt32 entries in a buffer of the filter's graph data buffer list, with its info: the
    /// pixel component, the most an entry can reach, where the largest entry is and what it is, and
    /// how many values at most add up in one entry.
    /// </summary>
    public unsafe class GraphDataFilter : RegionFilter
    {
        readonly GraphDataList list;

        public GraphDataFilter(IntPtr allocator) : base(EStFilterType_t.StFilterType_GraphData, new GenApi.EnumerationNode("GraphDataType", GraphDataBuffer.GraphTypes))
        {
            Put("GraphDataType", 1);
            list = new GraphDataList(allocator);
            List = (IStGraphDataBufferList*)Native.New(list);
        }

        /// <summary>The list of the graphs of the image filtered last.</summary>
        public IStGraphDataBufferList* List { get; }

        protected override void Run(Image image)
        {
            int type = (int)Choice("GraphDataType");
            if (type == 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, "The graph data filter has no graph data type chosen.");
            }
            var samples = Samples(image, out uint width, out uint height);
            list.Create((uint)samples.Count);
            uint index = 0;
            foreach (var pair in samples)
            {
                uint[] entries = new uint[type == 1 ? image.MaxValue + 1 : type == 2 ? width : height];
                int[] added = new int[entries.Length];
                foreach (var (x, y, value) in pair.Value)
                {
                    long at = type == 1 ? value : type == 2 ? x : y;
                    entries[at] += type == 1 ? 1 : (uint)value;
                    added[at]++;
                }
                uint integration = (uint)(type == 1 ? pair.Value.Count : added.Max()), maximum = entries.Max();
                list[index++].Store(type, GraphDataBuffer.UInt32, entries, image.UserContext,
                    new[] { (uint)ComponentOf(pair.Key), integration * (type == 1 ? 1 : (uint)image.MaxValue), (uint)Array.IndexOf(entries, maximum), maximum, integration });
            }
        }

        public override void Dispose()
        {
            Native.Release(List);
            base.Dispose();
        }
    }

    /// <summary>
    /// Defective pixel detection. A pixel is defective when one of its component values differs by
    /// more than its threshold (Mono, Red, GreenR: a green beside red, GreenB: a green beside blue,
    /// Blue; a colour image's green counts as GreenR) from the reference value: the mean of its
    /// colour over the PeripheralAreaSize square around it, itself left out (AroundTheTargetPixel),
    /// or over the whole image (WholeImage). A defective pixel is reported once, by the component
    /// that differs most, its delta ratio being the difference in percent of the format's range;
    /// more than MaximumPixelCount of them fail the detection. The image stays as it is.
    /// </summary>
    public class DefectivePixelDetectionFilter : ImageFilter
    {
        static readonly string[] Targets = Enumerable.Range(0, 5).Select(i => Part((_EStDefectivePixelDetectionThresholdTarget_t)i)).ToArray();

        _SStDefectivePixelInformation_t[] found = new _SStDefectivePixelInformation_t[0];

        public DefectivePixelDetectionFilter() : base(EStFilterType_t.StFilterType_DefectivePixelDetection, AllFormats, Targets.Select(target => (GenApi.Node)new GenApi.FloatNode("Threshold_" + target, 64, 0, 65535)).Concat(new GenApi.Node[]
            {
                new GenApi.EnumerationNode("DefectivePixelDetectionAveragingArea", "AroundTheTargetPixel", "WholeImage"),
                new GenApi.IntegerNode("PeripheralAreaSize", 3, 3, 31, 2),
                new GenApi.IntegerNode("MaximumPixelCount", 100, 1, 65535),
            }).ToArray())
        {
        }

        /// <summary>EStDefectivePixelDetectionStatus: NotRun 0 until an image was filtered, then Succeeded 1 or TooManyDefectivePixelDetectedFailed 2.</summary>
        public int Status { get; private set; }

        protected override void Run(Image image)
        {
            Func<uint, uint, int, int> colour = ColourAt(image.Format);
            double[] thresholds = Targets.Select(target => Float("Threshold_" + target)).ToArray();
            var defective = new SortedDictionary<(uint, uint), _SStDefectivePixelInformation_t>();
            Func<uint, uint, int, int, double, int> check = (x, y, c, value, reference) =>
            {
                int k = colour(x, y, c), target = k == 2 ? (colour(x ^ 1, y, c) == 3 ? 3 : 2) : k == 3 ? 4 : k;
                double delta = Math.Abs(value - reference);
                var pixel = new _SStDefectivePixelInformation_t { PosX = x, PosY = y, EvaluationValue = value, ReferenceValue = reference, DeltaRatio = 100 * delta / image.MaxValue };
                if (delta > thresholds[target] && (!defective.TryGetValue((y, x), out var before) || before.DeltaRatio < pixel.DeltaRatio))
                {
                    defective[(y, x)] = pixel;
                }
                return value;
            };
            if (Choice("DefectivePixelDetectionAveragingArea") == 0)
            {
                Neighbourhood(image, false, (int)Integer("PeripheralAreaSize") / 2, check);
            }
            else
            {
                double[] sums = new double[Colours.Length], counts = new double[Colours.Length];
                ForEach(image, (x, y, c, value) =>
                {
                    sums[colour(x, y, c)] += value;
                    counts[colour(x, y, c)]++;
                    return value;
                });
                ForEach(image, (x, y, c, value) => check(x, y, c, value, sums[colour(x, y, c)] / counts[colour(x, y, c)]));
            }
            Status = defective.Count > Integer("MaximumPixelCount") ? 2 : 1;
            found = Status == 1 ? defective.Values.ToArray() : new _SStDefectivePixelInformation_t[0];
        }

        /// <summary>Writes the first count defective pixels into list (as many as fit) and gives how many were found.</summary>
        public unsafe uint GetResult(out int status, _SStDefectivePixelInformation_t* list, uint count)
        {
            status = Status;
            for (int i = 0; i < Math.Min(count, found.Length); i++)
            {
                list[i] = found[i];
            }
            return (uint)found.Length;
        }

        public void Clear()
        {
            Status = 0;
            found = new _SStDefectivePixelInformation_t[0];
        }
    }

    public unsafe partial struct IStFlatFieldCorrectionFilter
    {
        ImageFilter Self => Native.Of<ImageFilter>(handle);
        public int GetFlatFieldCorrectionMode() => (int)Self.Choice("FlatFieldCorrectionMode");
        public void SetFlatFieldCorrectionMode(int value) => Self.Put("FlatFieldCorrectionMode", value);
        public bool GetCalibrationEnable() => Self.Flag("CalibrationEnable");
        public void SetCalibrationEnable(bool value) => Self.Put("CalibrationEnable", value);
        public uint GetCalibrationTargetValue() => (uint)Self.Integer("CalibrationTargetValue");
        public void SetCalibrationTargetValue(uint value) => Self.Put("CalibrationTargetValue", value);
    }

    public unsafe partial struct IStSNMeasurementFilter
    {
        SNMeasurementFilter Self => Native.Of<SNMeasurementFilter>(handle);
        public void ClearGrabbedImage() => Self.ClearGrabbedImage();
        public uint GetFrameCount() => (uint)Self.Integer("FrameCount");
        public void SetFrameCount(uint value) => Self.Put("FrameCount", value);
        public int GetROIMode() => (int)Self.Choice("ROIMode");
        public void SetROIMode(int value) => Self.Put("ROIMode", value);
        public uint GetOffsetX() => (uint)Self.Integer("OffsetX");
        public void SetOffsetX(uint value) => Self.Put("OffsetX", value);
        public uint GetOffsetY() => (uint)Self.Integer("OffsetY");
        public void SetOffsetY(uint value) => Self.Put("OffsetY", value);
        public uint GetWidth() => (uint)Self.Integer("Width");
        public void SetWidth(uint value) => Self.Put("Width", value);
        public uint GetHeight() => (uint)Self.Integer("Height");
        public void SetHeight(uint value) => Self.Put("Height", value);

        public IStSNMeasurementResult* RetrieveIStSNMeasurementResult(uint timeout, EStTimeoutHandling_t handling)
        {
            SNMeasurementResult result = Self.Retrieve(timeout, handling);
            return result == null ? null : result.As<IStSNMeasurementResult>();
        }
    }

    public unsafe partial struct IStSNMeasurementResult
    {
        SNMeasurementResult Self => Native.Of<SNMeasurementResult>(handle);
        public uint GetComponentCount() => (uint)Self.Values.Length;

        public void GetSNMeasurementValue(uint index, out EStPixelComponent_t component, out uint pixelCount, out double average, out double temporalStandardDeviation, out double frameStandardDeviation)
        {
            if (index >= Self.Values.Length)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_INDEX, $"The result has {Self.Values.Length} components, not {index + 1}.");
            }
            (component, pixelCount, average, temporalStandardDeviation, frameStandardDeviation) = Self.Values[index];
        }
    }

    public unsafe partial struct IStGraphDataFilter
    {
        GraphDataFilter Self => Native.Of<GraphDataFilter>(handle);
        public int GetGraphDataType() => (int)Self.Choice("GraphDataType");
        public void SetGraphDataType(int value) => Self.Put("GraphDataType", value);
        public int GetROIMode() => (int)Self.Choice("ROIMode");
        public void SetROIMode(int value) => Self.Put("ROIMode", value);
        public uint GetOffsetX() => (uint)Self.Integer("OffsetX");
        public void SetOffsetX(uint value) => Self.Put("OffsetX", value);
        public uint GetOffsetY() => (uint)Self.Integer("OffsetY");
        public void SetOffsetY(uint value) => Self.Put("OffsetY", value);
        public uint GetWidth() => (uint)Self.Integer("Width");
        public void SetWidth(uint value) => Self.Put("Width", value);
        public uint GetHeight() => (uint)Self.Integer("Height");
        public void SetHeight(uint value) => Self.Put("Height", value);
        public IStGraphDataBufferList* GetIStGraphDataBufferList() => Self.List;
    }

    public unsafe partial struct IStImageAveragingFilter
    {
        ImageAveragingFilter Self => Native.Of<ImageAveragingFilter>(handle);
        public void GetAveragedImage(IStImageBufferReleasable* buffer, uint eachComponentBitsCount) => Self.GetAveragedImage(Native.Of<ImageBuffer>(buffer->handle), eachComponentBitsCount);
        public void ClearImageData() => Self.Clear();
        public uint GetFrameCount() => Self.Frames;
    }

    public unsafe partial struct IStDefectivePixelDetectionFilter
    {
        DefectivePixelDetectionFilter Self => Native.Of<DefectivePixelDetectionFilter>(handle);

        /// <summary>Writes up to count defective pixels into the caller's list and gives how many were found.</summary>
        public uint GetDetectionResult(out int status, _SStDefectivePixelInformation_t* list, uint count) => Self.GetResult(out status, list, count);
        public void ClearDetectionResult() => Self.Clear();
        public double GetThreshold(_EStDefectivePixelDetectionThresholdTarget_t target) => Self.Float("Threshold_" + ImageFilter.Part(target));
        public void SetThreshold(_EStDefectivePixelDetectionThresholdTarget_t target, double value) => Self.Put("Threshold_" + ImageFilter.Part(target), value);
        public int GetDefectivePixelDetectionAveragingArea() => (int)Self.Choice("DefectivePixelDetectionAveragingArea");
        public void SetDefectivePixelDetectionAveragingArea(int value) => Self.Put("DefectivePixelDetectionAveragingArea", value);
        public uint GetPeripheralAreaSize() => (uint)Self.Integer("PeripheralAreaSize");
        public void SetPeripheralAreaSize(uint value) => Self.Put("PeripheralAreaSize", value);
        public uint GetMaximumPixelCount() => (uint)Self.Integer("MaximumPixelCount");
        public void SetMaximumPixelCount(uint value) => Self.Put("MaximumPixelCount", value);
    }
}
