// Stand-in for the GenICam GenApi native library, which cannot be had here: an in-memory node map
// of typed feature nodes (value, range, access mode, visibility, display name, enumeration
// entries, commands, categories, registers and ports) that calls a node's callbacks when its value
// changes. Native code reaches a map or node through its Handle: a block of unmanaged memory whose
// first 8 bytes hold a GCHandle to the object (see NativeBlock).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GenApi
{
    public enum EAccessMode { NI, NA, WO, RO, RW }

    public enum EVisibility { Beginner, Expert, Guru, Invisible }

    /// <summary>The GenICam exception kinds a node raises.</summary>
    public enum ErrorKind { InvalidArgument, OutOfRange, Access, Logical, Runtime }

    /// <summary>A failure inside the node map, with the place in the source that raised it.</summary>
    public class GenICamException : Exception
    {
        public GenICamException(ErrorKind kind, string description, [CallerFilePath] string sourceFileName = "", [CallerLineNumber] int sourceLine = 0)
            : base(description)
        {
            Kind = kind;
            SourceFileName = sourceFileName;
            SourceLine = sourceLine;
        }

        public ErrorKind Kind { get; }
        public string SourceFileName { get; }
        public int SourceLine { get; }
    }

    /// <summary>
    /// A native object: a block of unmanaged memory whose first 8 bytes hold a GCHandle to the
    /// managed object behind it.
    /// </summary>
    public static class NativeBlock
    {
        public static IntPtr Alloc(object target, int size = 8)
        {
            IntPtr block = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i += 8)
            {
                Marshal.WriteInt64(block, i, 0);
            }
            Marshal.WriteIntPtr(block, GCHandle.ToIntPtr(GCHandle.Alloc(target)));
            return block;
        }

        public static object Target(IntPtr block)
        {
            return block == IntPtr.Zero ? null : GCHandle.FromIntPtr(Marshal.ReadIntPtr(block)).Target;
        }

        public static unsafe object Target(void* block)
        {
            return Target((IntPtr)block);
        }

        public static void Free(IntPtr block)
        {
            GCHandle.FromIntPtr(Marshal.ReadIntPtr(block)).Free();
            Marshal.FreeHGlobal(block);
        }
    }

    public abstract class Node
    {
        IntPtr handle;

        protected Node(string name)
        {
            Name = name;
            DisplayName = name;
        }

        public string Name { get; }
        public string DisplayName { get; set; }
        public EAccessMode AccessMode { get; set; } = EAccessMode.RW;
        public EVisibility Visibility { get; set; } = EVisibility.Beginner;

        /// <summary>Called with the node after each change of its value.</summary>
        public event Action<Node> Changed;

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero)
                {
                    handle = NativeBlock.Alloc(this);
                }
                return handle;
            }
        }

        internal void Release()
        {
            if (handle != IntPtr.Zero)
            {
                NativeBlock.Free(handle);
                handle = IntPtr.Zero;
            }
        }

        protected void CheckReadable()
        {
            if (AccessMode != EAccessMode.RO && AccessMode != EAccessMode.RW)
            {
                throw new GenICamException(ErrorKind.Access, "Node is not readable. : " + Name);
            }
        }

        /// <summary>Checks that the node may be written, stores the value and reports the change.</summary>
        protected void Write<T>(ref T field, T value)
        {
            if (AccessMode != EAccessMode.WO && AccessMode != EAccessMode.RW)
            {
                throw new GenICamException(ErrorKind.Access, "Node is not writable. : " + Name);
            }
            field = value;
            Changed?.Invoke(this);
        }

        protected T Read<T>(T field)
        {
            CheckReadable();
            return field;
        }
    }

    /// <summary>Marks a node whose value lives in a register of a port.</summary>
    public interface IRegister
    {
    }

    public class IntegerNode : Node
    {
        long value;

        public IntegerNode(string name, long value, long min = long.MinValue, long max = long.MaxValue, long inc = 1) : base(name)
        {
            this.value = value;
            Min = min;
            Max = max;
            Inc = inc;
        }

        public long Min { get; set; }
        public long Max { get; set; }
        public long Inc { get; set; }

        public long Value
        {
            get { return Read(value); }
            set
            {
                if (value < Min || value > Max || (value - Min) % Inc != 0)
                {
                    throw new GenICamException(ErrorKind.OutOfRange, $"Value {value} must be within {Min}..{Max} in steps of {Inc}. : {Name}");
                }
                Write(ref this.value, value);
            }
        }
    }

    public class FloatNode : Node
    {
        double value;

        public FloatNode(string name, double value, double min = double.MinValue, double max = double.MaxValue) : base(name)
        {
            this.value = value;
            Min = min;
            Max = max;
        }

        public double Min { get; set; }
        public double Max { get; set; }

        public double Value
        {
            get { return Read(value); }
            set
            {
                if (value < Min || value > Max)
                {
                    throw new GenICamException(ErrorKind.OutOfRange, $"Value {value} must be within {Min}..{Max}. : {Name}");
                }
                Write(ref this.value, value);
            }
        }
    }

    public class StringNode : Node
    {
        string value;

        public StringNode(string name, string value) : base(name)
        {
            this.value = value;
        }

        public string Value
        {
            get { return Read(value); }
            set { Write(ref this.value, value); }
        }
    }

    public class BooleanNode : Node
    {
        bool value;

        public BooleanNode(string name, bool value) : base(name)
        {
            this.value = value;
        }

        public bool Value
        {
            get { return Read(value); }
            set { Write(ref this.value, value); }
        }
    }

    public class EnumEntryNode : Node
    {
        public EnumEntryNode(string enumName, string symbolic, long value) : base("EnumEntry_" + enumName + "_" + symbolic)
        {
            Symbolic = symbolic;
            Value = value;
        }

        public string Symbolic { get; }
        public long Value { get; }
    }

    public class EnumerationNode : Node
    {
        readonly List<EnumEntryNode> entries = new List<EnumEntryNode>();
        EnumEntryNode current;

        /// <summary>Entries are given as symbolic names valued 0, 1, 2 and so on; the first is current.</summary>
        public EnumerationNode(string name, params string[] symbolics) : base(name)
        {
            for (int i = 0; i < symbolics.Length; i++)
            {
                entries.Add(new EnumEntryNode(name, symbolics[i], i));
            }
            current = entries[0];
        }

        public IReadOnlyList<EnumEntryNode> Entries => entries;

        public long IntValue
        {
            get { return Read(current).Value; }
            set { Select(entries.Find(e => e.Value == value), value.ToString()); }
        }

        public string StringValue
        {
            get { return Read(current).Symbolic; }
            set { Select(entries.Find(e => e.Symbolic == value), value); }
        }

        void Select(EnumEntryNode entry, string asked)
        {
            if (entry == null)
            {
                throw new GenICamException(ErrorKind.InvalidArgument, "No entry " + asked + ". : " + Name);
            }
            Write(ref current, entry);
        }
    }

    public class CommandNode : Node
    {
        public CommandNode(string name) : base(name)
        {
        }
    }

    public class CategoryNode : Node
    {
        public CategoryNode(string name, params Node[] features) : base(name)
        {
            Features = features;
        }

        /// <summary>The features the category holds, in order.</summary>
        public IReadOnlyList<Node> Features { get; }
    }

    public class PortNode : Node
    {
        public PortNode(string name) : base(name)
        {
        }
    }

    public class RegisterNode : Node, IRegister
    {
        public RegisterNode(string name) : base(name)
        {
        }
    }

    public class IntRegNode : IntegerNode, IRegister
    {
        public IntRegNode(string name, long value) : base(name, value)
        {
        }
    }

    public class FloatRegNode : FloatNode, IRegister
    {
        public FloatRegNode(string name, double value) : base(name, value)
        {
        }
    }

    public class StringRegNode : StringNode, IRegister
    {
        public StringRegNode(string name, string value) : base(name, value)
        {
        }
    }

    /// <summary>The nodes of one device or module, by name.</summary>
    public class NodeMap : IDisposable
    {
        readonly Dictionary<string, Node> nodes = new Dictionary<string, Node>();
        IntPtr handle;

        public NodeMap(params Node[] nodes)
        {
            foreach (Node node in nodes)
            {
                Add(node);
            }
        }

        /// <summary>Adds a node; an enumeration brings its entries.</summary>
        public void Add(Node node)
        {
            nodes.Add(node.Name, node);
            if (node is EnumerationNode enumeration)
            {
                foreach (EnumEntryNode entry in enumeration.Entries)
                {
                    nodes.Add(entry.Name, entry);
                }
            }
        }

        public IEnumerable<Node> Nodes => nodes.Values;

        /// <summary>The node with this name, or null.</summary>
        public Node GetNode(string name)
        {
            nodes.TryGetValue(name, out Node node);
            return node;
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero)
                {
                    handle = NativeBlock.Alloc(this);
                }
                return handle;
            }
        }

        /// <summary>Frees the native blocks of the map and its nodes.</summary>
        public void Dispose()
        {
            foreach (Node node in nodes.Values)
            {
                node.Release();
            }
            if (handle != IntPtr.Zero)
            {
                NativeBlock.Free(handle);
                handle = IntPtr.Zero;
            }
        }
    }
}
