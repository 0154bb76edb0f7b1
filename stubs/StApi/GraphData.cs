// Stand-in for the camera SDK's graph data (outside code that cannot be had here): a graph data
// buffer holds one graph (its type, the number type and count of its entries, the entries in an
// array from the caller's specific-type allocator, and its info values); a graph data buffer list
// holds the buffers of a few graphs, which it saves as CSV or in the raw format and loads back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace StApi
{
    /// <summary>One graph and its entries.</summary>
    public class GraphDataBuffer : NativeBacked
    {
        /// <summary>The graph types by their number (eStGraphDataType).</summary>
        public static readonly string[] GraphTypes = { "Unknown", "Histogram", "VerticalIntegration", "HorizontalIntegration" };

        /// <summary>The info values by their number (eStGraphDataInfoUint32); there are no floating point ones.</summary>
        public static readonly string[] InfoNames = { "PixelComponent", "TheoreticalMaximum", "IndexOfMaximumValue", "MaximumValue", "IntegrationCount" };

        public const int UInt32 = 32;

        /// <summary>The element type of each number data type: its bits, plus 0x10000 when signed or 0x30000 for floating point.</summary>
        static readonly Dictionary<int, Type> NumberTypes = new Dictionary<int, Type>
        {
            [8] = typeof(byte), [16] = typeof(ushort), [UInt32] = typeof(uint), [64] = typeof(ulong),
            [0x10008] = typeof(sbyte), [0x10010] = typeof(short), [0x10020] = typeof(int), [0x10040] = typeof(long),
            [0x30020] = typeof(float), [0x30040] = typeof(double),
        };

        readonly IntPtr allocator;
        object context;

        public GraphDataBuffer(IntPtr allocator)
        {
            this.allocator = allocator;
        }

        public int GraphType { get; private set; }
        public int NumberType { get; private set; }
        public uint Count { get; private set; }

        /// <summary>The entries, or null while the buffer has none.</summary>
        public Array Data { get; private set; }

        public object UserContext { get; private set; }
        public uint[] Info { get; private set; } = new uint[InfoNames.Length];
        public uint Size => Data == null ? 0 : (uint)Buffer.ByteLength(Data);

        public static Type ElementType(int numberType)
        {
            return NumberTypes.TryGetValue(numberType, out Type type) ? type : throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"Number data type {numberType} is not supported.");
        }

        /// <summary>The number data type's name (as eStNumberDataType names it), and back.</summary>
        public static string NameOf(int numberType) => numberType == 0 ? "Unknown" : ElementType(numberType).Name;

        public static int NumberTypeOf(string name) => name == "Unknown" ? 0 : NumberTypes.First(pair => pair.Value.Name == name).Key;

        /// <summary>Gives the buffer count zero entries of the number data type, from the allocator where there is one.</summary>
        public void Resize(int numberType, uint count)
        {
            Type type = ElementType(numberType);
            Free();
            object[] args = { numberType, count, null };
            Data = (allocator == IntPtr.Zero ? null : (Array)Native.Call(allocator, "Allocate", args)) ?? Array.CreateInstance(type, count);
            context = args[2];
            NumberType = numberType;
            Count = count;
        }

        void Free()
        {
            if (Data != null && allocator != IntPtr.Zero)
            {
                Native.Call(allocator, "Deallocate", NumberType, Count, context);
            }
            Data = null;
            context = null;
            NumberType = 0;
            Count = 0;
        }

        /// <summary>Holds a graph: a copy of its entries (none when null) of the number data type, its user context and info.</summary>
        public void Store(int graphType, int numberType, Array entries, object userContext, uint[] info)
        {
            if (entries == null)
            {
                Free();
            }
            else
            {
                Resize(numberType, (uint)entries.Length);
                Array.Copy(entries, Data, entries.Length);
            }
            GraphType = graphType;
            UserContext = userContext;
            Info = (uint[])info.Clone();
        }

        public void CopyFrom(GraphDataBuffer other) => Store(other.GraphType, other.NumberType, other.Data, other.UserContext, other.Info);

        public uint GetInfo(int index) => Info[CheckInfo(index)];

        public void SetInfo(int index, uint value) => Info[CheckInfo(index)] = value;

        static int CheckInfo(int index)
        {
            return index >= 0 && index < InfoNames.Length ? index : throw NoInfo(index);
        }

        /// <summary>The failure of asking for an info value a graph does not have.</summary>
        public static GenTLException NoInfo(int index) => new GenTLException(GenTLException.GC_ERR_INVALID_INDEX, $"Graph data has no info value {index}.");

        public override void Dispose()
        {
            Free();
            base.Dispose();
        }
    }

    /// <summary>A graph data buffer list: its buffers' entries come from its allocator.</summary>
    public class GraphDataList : StandIn
    {
        static readonly byte[] RawMark = Encoding.ASCII.GetBytes("StApiGraphData");
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        readonly List<GraphDataBuffer> buffers = new List<GraphDataBuffer>();

        public GraphDataList(IntPtr allocator) : base("graph data buffer list", 0, allocator)
        {
        }

        public uint Count => (uint)buffers.Count;

        public GraphDataBuffer this[uint index] => index < buffers.Count ? buffers[(int)index] : throw new GenTLException(GenTLException.GC_ERR_INVALID_INDEX, $"The list holds {buffers.Count} graph data buffers, not {index + 1}.");

        /// <summary>Makes the list hold count buffers: the first ones stay, new ones are empty.</summary>
        public void Create(uint count)
        {
            for (; buffers.Count > count; buffers.RemoveAt(buffers.Count - 1))
            {
                buffers[buffers.Count - 1].Dispose();
            }
            while (buffers.Count < count)
            {
                buffers.Add(new GraphDataBuffer(Allocator));
            }
        }

        public void CopyFrom(GraphDataList other)
        {
            Create(other.Count);
            for (uint i = 0; i < Count; i++)
            {
                this[i].CopyFrom(other[i]);
            }
        }

        /// <summary>EStGraphDataFileFormat: StApiRaw (0) and CSV (1) are saved and loaded.</summary>
        public static bool IsSupported(int format) => format == 0 || format == 1;

        /// <summary>
        /// Saves the graphs. CSV: a column a graph, after a column of names: its type, number type,
        /// info values and entry count, then its entries a line each (after their index). Raw: a
        /// mark, the graph count, then per graph its type, number type, count, info and entry bytes.
        /// </summary>
        public void Save(int format, string fileName)
        {
            if (!IsSupported(format))
            {
                throw new GenTLException(GenTLException.GC_ERR_NOT_IMPLEMENTED, $"Graph data file format {format} is not supported.");
            }
            OnFile(() =>
            {
                if (format == 1)
                {
                    File.WriteAllLines(fileName, Csv());
                    return;
                }
                using (var writer = new BinaryWriter(File.Create(fileName)))
                {
                    writer.Write(RawMark);
                    writer.Write(buffers.Count);
                    foreach (GraphDataBuffer buffer in buffers)
                    {
                        writer.Write(buffer.GraphType);
                        writer.Write(buffer.NumberType);
                        writer.Write(buffer.Count);
                        Array.ForEach(buffer.Info, writer.Write);
                        byte[] bytes = new byte[buffer.Size];
                        Buffer.BlockCopy(buffer.Data ?? bytes, 0, bytes, 0, bytes.Length);
                        writer.Write(bytes);
                    }
                }
            });
        }

        IEnumerable<string> Csv()
        {
            yield return Line("GraphDataType", buffer => GraphDataBuffer.GraphTypes[buffer.GraphType]);
            yield return Line("NumberDataType", buffer => GraphDataBuffer.NameOf(buffer.NumberType));
            for (int i = 0; i < GraphDataBuffer.InfoNames.Length; i++)
            {
                yield return Line(GraphDataBuffer.InfoNames[i], buffer => buffer.Info[i].ToString(Invariant));
            }
            yield return Line("DataCount", buffer => buffer.Count.ToString(Invariant));
            for (uint row = 0; row < buffers.Select(buffer => buffer.Count).DefaultIfEmpty().Max(); row++)
            {
                yield return Line(row.ToString(Invariant), buffer => row >= buffer.Count ? "" : buffer.Data.GetValue(row) is IFormattable value ? value.ToString(value is float || value is double ? "R" : null, Invariant) : "");
            }
        }

        string Line(string name, Func<GraphDataBuffer, string> cell) => string.Join(",", new[] { name }.Concat(buffers.Select(cell)));

        /// <summary>Loads graphs saved in either format, told apart by the raw format's mark.</summary>
        public void Load(string fileName)
        {
            OnFile(() =>
            {
                byte[] bytes = File.ReadAllBytes(fileName);
                var graphs = new List<(int GraphType, int NumberType, Array Data, uint[] Info)>();
                if (bytes.Take(RawMark.Length).SequenceEqual(RawMark))
                {
                    var reader = new BinaryReader(new MemoryStream(bytes, RawMark.Length, bytes.Length - RawMark.Length));
                    for (int n = reader.ReadInt32(); graphs.Count < n;)
                    {
                        int graphType = reader.ReadInt32(), numberType = reader.ReadInt32();
                        Array data = Entries(numberType, reader.ReadUInt32());
                        uint[] info = GraphDataBuffer.InfoNames.Select(name => reader.ReadUInt32()).ToArray();
                        int size = data == null ? 0 : Buffer.ByteLength(data);
                        Buffer.BlockCopy(reader.ReadBytes(size), 0, data ?? new byte[0], 0, size);
                        graphs.Add((graphType, numberType, data, info));
                    }
                }
                else
                {
                    string[][] rows = Encoding.UTF8.GetString(bytes).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split(',')).ToArray();
                    int header = GraphDataBuffer.InfoNames.Length + 3;
                    if (rows.Length < header || rows[0][0] != "GraphDataType")
                    {
                        throw new FormatException($"{fileName} holds no graph data.");
                    }
                    for (int column = 1; column < rows[0].Length; column++)
                    {
                        int numberType = GraphDataBuffer.NumberTypeOf(rows[1][column]);
                        Array data = Entries(numberType, uint.Parse(rows[header - 1][column], Invariant));
                        for (int i = 0; i < data?.Length; i++)
                        {
                            data.SetValue(Convert.ChangeType(rows[header + i][column], data.GetType().GetElementType(), Invariant), i);
                        }
                        uint[] info = Enumerable.Range(2, GraphDataBuffer.InfoNames.Length).Select(row => uint.Parse(rows[row][column], Invariant)).ToArray();
                        graphs.Add((Array.IndexOf(GraphDataBuffer.GraphTypes, rows[0][column]), numberType, data, info));
                    }
                }
                Create((uint)graphs.Count);
                for (int i = 0; i < graphs.Count; i++)
                {
                    buffers[i].Store(graphs[i].GraphType, graphs[i].NumberType, graphs[i].Data, null, graphs[i].Info);
                }
            });
        }

        /// <summary>Room for count entries of the number data type; none for Unknown.</summary>
        static Array Entries(int numberType, uint count) => numberType == 0 ? null : Array.CreateInstance(GraphDataBuffer.ElementType(numberType), count);

        /// <summary>Runs a file access; a file that cannot be read or written, or holds no graph data, fails with the SDK's error.</summary>
        static void OnFile(Action access)
        {
            try
            {
                access();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException)
            {
                throw new GenTLException(GenTLException.GC_ERR_IO, e.Message);
            }
        }

        public override void Dispose()
        {
            Create(0);
            if (Allocator != IntPtr.Zero)
            {
                Native.Call(Allocator, "OnDeregister");
            }
            base.Dispose();
        }
    }

    public unsafe partial struct IStGraphData
    {
        GraphDataBuffer Self => Native.Of<GraphDataBuffer>(handle);
        public int GetGraphDataType() => Self.GraphType;
        public int GetNumberDataType() => Self.NumberType;
        public uint GetDataCount() => Self.Count;
        public object GetDataArray() => Self.Data;
        public object GetUserContext() => Self.UserContext;
        public uint GetGraphDataInfoUint32(int info) => Self.GetInfo(info);
        public double GetGraphDataInfoFloat64(int info) => throw GraphDataBuffer.NoInfo(info);
    }

    public unsafe partial struct IStGraphDataBuffer
    {
        public IStGraphData* GetIStGraphData() { fixed (IStGraphDataBuffer* p = &this) return (IStGraphData*)p; }
        public uint GetBufferSize() => Native.Of<GraphDataBuffer>(handle).Size;
        public object GetBufferArray() => Native.Of<GraphDataBuffer>(handle).Data;
    }

    public unsafe partial struct IStGraphDataBufferResizable
    {
        GraphDataBuffer Self => Native.Of<GraphDataBuffer>(handle);
        public void CopyGraphData(IStGraphDataBuffer* buffer) => Self.CopyFrom(Native.Of<GraphDataBuffer>(buffer->handle));
        public void Resize(int numberDataType, uint dataCount) => Self.Resize(numberDataType, dataCount);
        public void SetGraphDataInfoUint32(int info, uint value) => Self.SetInfo(info, value);
        public void SetGraphDataInfoFloat64(int info, double value) => throw GraphDataBuffer.NoInfo(info);
    }

    public unsafe partial struct IStGraphDataBufferList
    {
        GraphDataList Self => Native.Of<GraphDataList>(handle);
        public uint GetGraphDataBufferCount() => Self.Count;
        public IStGraphDataBuffer* GetIStGraphDataBuffer(uint index) => Self[index].As<IStGraphDataBuffer>();
        public bool IsSaveSupported(int format) => GraphDataList.IsSupported(format);
        public void Save(int format, string fileName) => Self.Save(format, fileName);
    }

    public unsafe partial struct IStGraphDataBufferListResizableReleasable
    {
        GraphDataList Self => Native.Of<GraphDataList>(handle);
        public bool IsLoadSupported(int format) => GraphDataList.IsSupported(format);
        public void Load(string fileName) => Self.Load(fileName);
        public void CreateBufferList(uint count) => Self.Create(count);
        public void CopyGraphDataBufferList(IStGraphDataBufferList* list) => Self.CopyFrom(Native.Of<GraphDataList>(list->handle));
        public IStGraphDataBufferResizable* GetIStGraphDataBufferResizable(uint index) => Self[index].As<IStGraphDataBufferResizable>();
    }
}
