// Stand-in for the camera SDK's factory functions (outside code that cannot be had here). Each
// makes a new native object whose managed object remembers what it was made as: its kind, its
// type, the allocator it was given and its settings as a node map. What the object then does lies
// in a class of its own derived from StandIn.
using System;

namespace StApi
{
    /// <summary>
    /// The managed object behind a native object made by one of the factories below. Its settings
    /// are a node map of its own, which CopySettings takes over from another object of its kind.
    /// </summary>
    public class StandIn : IDisposable
    {
        public StandIn(string kind, int type, IntPtr allocator, params GenApi.Node[] settings)
        {
            Kind = kind;
            Type = type;
            Allocator = allocator;
            Settings = new GenApi.NodeMap(settings);
        }

        /// <summary>What the object is: filter, converter, filer, window, feature bag, graph data buffer list.</summary>
        public string Kind { get; }

        /// <summary>The type it was made as (EStFilterType_t, EStConverterType_t, EStFilerType_t, _EStWindowType_t), or 0.</summary>
        public int Type { get; }

        /// <summary>The allocator it was given (IStAllocator* or IStSpecificTypeAllocator*), or zero.</summary>
        public IntPtr Allocator { get; }

        public GenApi.NodeMap Settings { get; }

        /// <summary>The callbacks registered on the object; it raises its events through Events.Raise.</summary>
        public ModuleEvents Events { get; } = new ModuleEvents();

        public T Setting<T>(string name) where T : GenApi.Node => (T)Settings.GetNode(name);

        /// <summary>Writes a setting; a value or a name that its node refuses fails with the SDK's error.</summary>
        public void Put(string name, object value)
        {
            try
            {
                switch (Settings.GetNode(name))
                {
                    case GenApi.FloatNode node: node.Value = Convert.ToDouble(value); break;
                    case GenApi.IntegerNode node: node.Value = Convert.ToInt64(value); break;
                    case GenApi.BooleanNode node: node.Value = Convert.ToBoolean(value); break;
                    case GenApi.EnumerationNode node: node.IntValue = Convert.ToInt64(value); break;
                    case GenApi.StringNode node: node.Value = (string)value; break;
                    default: throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"The {Kind} has no setting {name}.");
                }
            }
            catch (GenApi.GenICamException e)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, e.Message);
            }
        }

        /// <summary>Takes the value of each setting of another object of the same kind and type.</summary>
        public void CopySettings(StandIn other)
        {
            if (other.Kind != Kind || other.Type != Type)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"The settings of a {other.Kind} of type {other.Type} do not fit a {Kind} of type {Type}.");
            }
            foreach (GenApi.Node from in other.Settings.Nodes)
            {
                switch (Settings.GetNode(from.Name))
                {
                    case GenApi.IntegerNode node: node.Value = ((GenApi.IntegerNode)from).Value; break;
                    case GenApi.FloatNode node: node.Value = ((GenApi.FloatNode)from).Value; break;
                    case GenApi.BooleanNode node: node.Value = ((GenApi.BooleanNode)from).Value; break;
                    case GenApi.StringNode node: node.Value = ((GenApi.StringNode)from).Value; break;
                    case GenApi.EnumerationNode node: node.IntValue = ((GenApi.EnumerationNode)from).IntValue; break;
                }
            }
        }

        public virtual void Dispose()
        {
            Settings.Dispose();
        }
    }

    public static unsafe partial class Functions
    {
        public static IStFilterReleasable* CreateIStFilter(EStFilterType_t type)
        {
            return (IStFilterReleasable*)Native.New(ImageFilter.Create(type) ?? new StandIn("filter", (int)type, IntPtr.Zero));
        }

        public static IStFilterReleasable* CreateIStFilter(EStFilterType_t type, IStSpecificTypeAllocator* allocator)
        {
            return (IStFilterReleasable*)Native.New(ImageFilter.Create(type, (IntPtr)allocator) ?? new StandIn("filter", (int)type, (IntPtr)allocator));
        }

        public static IStConverterReleasable* CreateIStConverter(EStConverterType_t type)
        {
            return (IStConverterReleasable*)Native.New(Converter.Create(type));
        }

        public static IStFilerReleasable* CreateIStFiler(EStFilerType_t type)
        {
            return (IStFilerReleasable*)Native.New(Filer.Create(type));
        }

        public static IStWndReleasable* CreateIStWnd(_EStWindowType_t type)
        {
            return (IStWndReleasable*)Native.New(Window.Create(type, IntPtr.Zero) ?? new StandIn("window", (int)type, IntPtr.Zero));
        }

        public static IStWndReleasable* CreateIStWnd(_EStWindowType_t type, IStAllocator* allocator)
        {
            return (IStWndReleasable*)Native.New(Window.Create(type, (IntPtr)allocator) ?? new StandIn("window", (int)type, (IntPtr)allocator));
        }

        public static IStWndReleasable* CreateIStWnd(_EStWindowType_t type, IStSpecificTypeAllocator* allocator)
        {
            return (IStWndReleasable*)Native.New(Window.Create(type, (IntPtr)allocator) ?? new StandIn("window", (int)type, (IntPtr)allocator));
        }

        public static IStFeatureBagReleasable* CreateIStFeatureBag()
        {
            return (IStFeatureBagReleasable*)Native.New(new FeatureBag());
        }

        public static IStImageBufferReleasable* CreateIStImageBuffer(IStAllocator* allocator)
        {
            return new ImageBuffer((IntPtr)allocator).As<IStImageBufferReleasable>();
        }

        public static IStGraphDataBufferListResizableReleasable* CreateIStGraphDataBufferList(IStSpecificTypeAllocator* allocator)
        {
            return (IStGraphDataBufferListResizableReleasable*)Native.New(new GraphDataList((IntPtr)allocator));
        }
    }

    public unsafe partial struct IStFilterReleasable
    {
        public void Release() { fixed (IStFilterReleasable* p = &this) Native.Release(p); }
    }

    public unsafe partial struct IStConverterReleasable
    {
        public void Release() { fixed (IStConverterReleasable* p = &this) Native.Release(p); }
    }

    public unsafe partial struct IStGraphDataBufferListResizableReleasable
    {
        public void Release() { fixed (IStGraphDataBufferListResizableReleasable* p = &this) Native.Release(p); }
    }

    public unsafe partial struct IStFilerReleasable
    {
        public void Release() { fixed (IStFilerReleasable* p = &this) Native.Release(p); }
    }

    public unsafe partial struct IStWndReleasable
    {
        public void Release() { fixed (IStWndReleasable* p = &this) Native.Release(p); }
    }

    public unsafe partial struct IStFeatureBagReleasable
    {
        public void Release() { fixed (IStFeatureBagReleasable* p = &this) Native.Release(p); }
    }

    public unsafe partial struct IStGraphDataBufferResizableReleasable
    {
        public void Release() => Native.Of<GraphDataBuffer>(handle).Dispose();
    }
}
