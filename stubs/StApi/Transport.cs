// Stand-in for the camera SDK's transport layer (outside code and devices that cannot be had here):
// a system per vendor and interface type, with one interface that finds the two stand-in cameras of
// Camera.cs; the system, interface and device modules each have a port with its node map, info and
// URL info. The native calls are instance methods of the opaque structs of Types.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace StApi
{
    /// <summary>A managed object reached through a native object of its own.</summary>
    public abstract class NativeBacked : IDisposable
    {
        IntPtr block;

        public IntPtr Block => block != IntPtr.Zero ? block : (block = Native.New(this));

        public unsafe T* As<T>() where T : unmanaged => (T*)Block;

        public ModuleEvents Events { get; } = new ModuleEvents();

        public virtual void Dispose()
        {
            Events.Stop();
            if (block != IntPtr.Zero)
            {
                GenApi.NativeBlock.Free(block);
                block = IntPtr.Zero;
            }
        }
    }

    /// <summary>The port of a module: its node map and the description of that map.</summary>
    public class Port : NativeBacked
    {
        readonly bool ownsNodeMap;

        public Port(string id, string module, string model, string tlType, GenApi.NodeMap nodeMap, bool ownsNodeMap = true)
        {
            this.ownsNodeMap = ownsNodeMap;
            ID = id;
            Module = module;
            Model = model;
            TLType = tlType;
            NodeMap = nodeMap;
            Xml = Encoding.UTF8.GetBytes(new XElement("RegisterDescription",
                new XAttribute("ModelName", model),
                new XAttribute("VendorName", TransportSystem.Vendor),
                nodeMap.Nodes.Select(n => new XElement(n.GetType().Name.Replace("Node", ""), new XAttribute("Name", n.Name)))).ToString());
        }

        public string ID { get; }
        public string Module { get; }
        public string Model { get; }
        public string TLType { get; }
        public GenApi.NodeMap NodeMap { get; }
        public byte[] Xml { get; }
        public string XmlFileName => Model + "_" + Module + ".xml";
        public uint URLIndex { get; set; }

        public override void Dispose()
        {
            if (ownsNodeMap)
            {
                NodeMap.Dispose();
            }
            base.Dispose();
        }
    }

    /// <summary>A system: the transport layer of one vendor for one interface type.</summary>
    public class TransportSystem : NativeBacked
    {
        public const string Vendor = "Beltevio";
        readonly List<Interface> interfaces = new List<Interface>();

        public TransportSystem(_EStSystemVendor_t vendor, _EStInterfaceType_t type)
        {
            VendorCode = vendor;
            Type = type;
            Port = new Port(ID, "System", Model, TLType, new GenApi.NodeMap(
                new GenApi.StringNode("TLVendorName", Vendor) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.StringNode("TLType", TLType) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.IntegerNode("GenTLVersionMajor", 1) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.IntegerNode("GenTLVersionMinor", 5) { AccessMode = GenApi.EAccessMode.RO }));
            UpdateInterfaceList();
        }

        public _EStSystemVendor_t VendorCode { get; }
        public _EStInterfaceType_t Type { get; }
        public string TLType => Interface.TLTypeOf(Type);
        public string ID => "TL_" + TLType;
        public const string Model = "StandInTL";
        public string FileName => Model + "_" + TLType + ".cti";
        public Port Port { get; }
        public IReadOnlyList<Interface> Interfaces => interfaces;

        /// <summary>Finds the interface of this system's type while its adapter is plugged in; true when the list changed.</summary>
        public bool UpdateInterfaceList()
        {
            bool plugged = !Interface.UnpluggedAdapters.Contains(TLType);
            if (plugged == (interfaces.Count != 0))
            {
                return false;
            }
            if (plugged)
            {
                interfaces.Add(new Interface(this, Interface.KindOf(Type)));
            }
            else
            {
                interfaces[0].Dispose();
                interfaces.Clear();
            }
            Events.Raise(new EventParam(EStCallbackType_t.StApiTLEvent_InterfaceListUpdated));
            return true;
        }

        public Interface InterfaceAt(uint index)
        {
            if (index >= interfaces.Count)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_INDEX, $"Interface index {index} is past the last interface ({interfaces.Count}).");
            }
            return interfaces[(int)index];
        }

        /// <summary>Opens the first available device of the interface that has one.</summary>
        public Device OpenFirst(int accessFlags)
        {
            Interface found = interfaces.FirstOrDefault(item => item.FirstAvailable(accessFlags) >= 0) ?? interfaces[0];
            return found.OpenFirst(accessFlags);
        }

        public override void Dispose()
        {
            foreach (Interface item in interfaces)
            {
                item.Dispose();
            }
            Port.Dispose();
            base.Dispose();
        }
    }

    /// <summary>An interface of a system, and the cameras it finds.</summary>
    public class Interface : NativeBacked
    {
        readonly List<Camera> cameras = new List<Camera>();

        public Interface(TransportSystem system, _EStInterfaceType_t type)
        {
            System = system;
            Type = type;
            ID = "IF_" + TLTypeOf(type) + "_0";
            Port = new Port(ID, "Interface", "StandInInterface", TLTypeOf(type), new GenApi.NodeMap(
                new GenApi.StringNode("InterfaceID", ID) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.StringNode("InterfaceType", TLTypeOf(type)) { AccessMode = GenApi.EAccessMode.RO }));
            UpdateDeviceList();
        }

        /// <summary>The TL types whose adapter a caller unplugged: systems drop their interface at the next update.</summary>
        public static readonly HashSet<string> UnpluggedAdapters = new HashSet<string>();

        public TransportSystem System { get; }
        public _EStInterfaceType_t Type { get; }
        public string ID { get; }
        public Port Port { get; }
        /// <summary>
        /// This stub only stores the timeout, and UpdateDeviceList reads the camera list at once
        /// without it. In the SDK, this timeout bounds how long the search for devices may take.
        /// </summary>
        public ulong UpdateDeviceListTimeout { get; set; } = 1000;
        public IReadOnlyList<Camera> Cameras => cameras;

        /// <summary>A single interface type: a system of several or all types serves GigE Vision.</summary>
        public static _EStInterfaceType_t KindOf(_EStInterfaceType_t type)
        {
            int value = (int)type;
            return value > 0 && (value & (value - 1)) == 0 ? type : (_EStInterfaceType_t)2;
        }

        public static string TLTypeOf(_EStInterfaceType_t type)
        {
            switch ((int)KindOf(type))
            {
                case 1: return "U3V";
                case 4: return "CXP";
                case 8: return "CL";
                case 16: return "Custom";
                default: return "GEV";
            }
        }

        /// <summary>Finds the connected cameras on this interface again; true when the list changed.</summary>
        public bool UpdateDeviceList()
        {
            Camera[] found = Camera.Found(TLTypeOf(Type)).Where(c => c.Connected).ToArray();
            if (found.SequenceEqual(cameras))
            {
                return false;
            }
            cameras.Clear();
            cameras.AddRange(found);
            Events.Raise(new EventParam(EStCallbackType_t.StApiTLEvent_DeviceListUpdated));
            return true;
        }

        public Camera CameraAt(uint index)
        {
            if (index >= cameras.Count)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_INDEX, $"Device index {index} is past the last device ({cameras.Count}).");
            }
            return cameras[(int)index];
        }

        public bool IsAvailable(uint index, int accessFlags) => CameraAt(index).CanOpen(accessFlags);

        public int FirstAvailable(int accessFlags) => cameras.FindIndex(c => c.CanOpen(accessFlags));

        public Device OpenFirst(int accessFlags)
        {
            int index = FirstAvailable(accessFlags);
            if (index < 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_NO_DATA, "No device is available.");
            }
            return Open((uint)index, accessFlags);
        }

        public Device Open(uint index, int accessFlags) => new Device(this, CameraAt(index), accessFlags);

        public Device Open(string id, int accessFlags)
        {
            Camera camera = cameras.FirstOrDefault(c => c.ID == id);
            if (camera == null)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_ID, $"No device has the ID '{id}'.");
            }
            return new Device(this, camera, accessFlags);
        }

        public override void Dispose()
        {
            Events.Raise(new EventParam(EStCallbackType_t.StApiTLEvent_InterfaceClosing));
            Port.Dispose();
            base.Dispose();
        }
    }

    /// <summary>An opened camera; releasing it closes the camera.</summary>
    public class Device : NativeBacked
    {
        public Device(Interface owner, Camera camera, int accessFlags)
        {
            camera.Open(accessFlags);
            Interface = owner;
            Camera = camera;
            LocalPort = new Port(camera.ID, "Device", camera.Model, camera.TLType, new GenApi.NodeMap(
                new GenApi.StringNode("DeviceID", camera.ID) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.StringNode("DeviceVendorName", camera.Vendor) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.StringNode("DeviceModelName", camera.Model) { AccessMode = GenApi.EAccessMode.RO }));
            // The camera keeps its node map when the device is closed.
            RemotePort = new Port(camera.ID, "Remote", camera.Model, camera.TLType, camera.NodeMap, false);
        }

        public Interface Interface { get; }
        public Camera Camera { get; }
        public Port LocalPort { get; }
        public Port RemotePort { get; }
        public List<DataStream> Streams { get; } = new List<DataStream>();

        /// <summary>Opens the camera's one data stream, with the caller's allocator where one is given.</summary>
        public DataStream OpenStream(uint index, IntPtr allocator)
        {
            if (index != 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_INDEX, $"Data stream index {index} is past the last data stream (1).");
            }
            if (Streams.Count != 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_RESOURCE_IN_USE, $"The data stream of {Camera.ID} is already open.");
            }
            Streams.Add(new DataStream(this, allocator));
            return Streams[0];
        }

        public override void Dispose()
        {
            foreach (DataStream stream in Streams.ToList())
            {
                stream.Dispose();
            }
            LocalPort.Dispose();
            RemotePort.Dispose();
            Camera.Close();
            base.Dispose();
        }
    }

    public static unsafe partial class Functions
    {
        static int initialized;

        public static void StApiInitialize() => initialized++;

        public static void StApiTerminate()
        {
            if (initialized == 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_NOT_INITIALIZED, "The API is not initialized.");
            }
            initialized--;
        }

        /// <summary>Opens the transport layer of a vendor for an interface type.</summary>
        public static IStSystemReleasable* CreateIStSystem(_EStSystemVendor_t vendor, _EStInterfaceType_t type)
        {
            if (initialized == 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_NOT_INITIALIZED, "The API is not initialized.");
            }
            if ((int)vendor != 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_NOT_AVAILABLE, $"No transport layer of vendor {(int)vendor} is installed.");
            }
            return new TransportSystem(vendor, type).As<IStSystemReleasable>();
        }
    }

    public unsafe partial struct IStSystem
    {
        TransportSystem Self => Native.Of<TransportSystem>(handle);
        public _EStSystemVendor_t GetStSystemVendor() => Self.VendorCode;
        public IStSystemInfo* GetIStSystemInfo() => (IStSystemInfo*)Self.Block;
        public bool UpdateInterfaceList() => Self.UpdateInterfaceList();
        public uint GetInterfaceCount() => (uint)Self.Interfaces.Count;
        public IStInterface* GetIStInterface(uint index) => ModuleEvents.Guard(Self, s => s.InterfaceAt(index)).As<IStInterface>();
        public IStPort* GetIStPort() => Self.Port.As<IStPort>();
        public IStDeviceReleasable* CreateFirstIStDevice(int accessFlags) => ModuleEvents.Guard(Self, s => s.OpenFirst(accessFlags)).As<IStDeviceReleasable>();
    }

    public unsafe partial struct IStSystemReleasable
    {
        public void Release() => Native.Of<TransportSystem>(handle).Dispose();
    }

    /// <summary>The info of a system is read from the system itself.</summary>
    public unsafe partial struct IStSystemInfo
    {
        TransportSystem Self => Native.Of<TransportSystem>(handle);
        public sbyte* GetID() => Native.CStr(Self.ID);
        public sbyte* GetVendor() => Native.CStr(TransportSystem.Vendor);
        public sbyte* GetModel() => Native.CStr(TransportSystem.Model);
        public sbyte* GetVersion() => Native.CStr("1.0");
        public sbyte* GetTLType() => Native.CStr(Self.TLType);
        public sbyte* GetName() => Native.CStr(Self.FileName);
        public sbyte* GetPathName() => Native.CStr(global::System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Self.FileName));
        public sbyte* GetDisplayName() => Native.CStr(TransportSystem.Vendor + " " + TransportSystem.Model + " (" + Self.TLType + ")");
        public int GetCharEncoding() => 0;
        public uint GetGenTLVersionMajor() => (uint)((GenApi.IntegerNode)Self.Port.NodeMap.GetNode("GenTLVersionMajor")).Value;
        public uint GetGenTLVersionMinor() => (uint)((GenApi.IntegerNode)Self.Port.NodeMap.GetNode("GenTLVersionMinor")).Value;
    }

    public unsafe partial struct IStInterface
    {
        Interface Self => Native.Of<Interface>(handle);
        public IStSystem* GetIStSystem() => Self.System.As<IStSystem>();
        public IStPort* GetIStPort() => Self.Port.As<IStPort>();
        public IStInterfaceInfo* GetIStInterfaceInfo() => (IStInterfaceInfo*)Self.Block;
        public bool UpdateDeviceList() => Self.UpdateDeviceList();
        public ulong GetUpdateDeviceListTimeout() => Self.UpdateDeviceListTimeout;
        public void SetUpdateDeviceListTimeout(ulong value) => Self.UpdateDeviceListTimeout = value;
        public uint GetDeviceCount() => (uint)Self.Cameras.Count;
        public IStDeviceInfo* GetIStDeviceInfo(uint index) => ModuleEvents.Guard(Self, s => s.CameraAt(index)).As<IStDeviceInfo>();
        public bool IsDeviceAvailable(uint index, int accessFlags) => ModuleEvents.Guard(Self, s => s.IsAvailable(index, accessFlags));
        public IStDeviceReleasable* CreateIStDevice(string id, int accessFlags) => ModuleEvents.Guard(Self, s => s.Open(id, accessFlags)).As<IStDeviceReleasable>();
        public IStDeviceReleasable* CreateIStDevice(uint index, int accessFlags) => ModuleEvents.Guard(Self, s => s.Open(index, accessFlags)).As<IStDeviceReleasable>();
        public IStDeviceReleasable* CreateFirstIStDevice(int accessFlags) => ModuleEvents.Guard(Self, s => s.OpenFirst(accessFlags)).As<IStDeviceReleasable>();
        public _EStInterfaceType_t GetInterfaceType() => Self.Type;
    }

    public unsafe partial struct IStInterfaceInfo
    {
        Interface Self => Native.Of<Interface>(handle);
        public sbyte* GetID() => Native.CStr(Self.ID);
        public sbyte* GetDisplayName() => Native.CStr(Interface.TLTypeOf(Self.Type) + " Interface 0");
        public sbyte* GetTLType() => Native.CStr(Interface.TLTypeOf(Self.Type));
    }

    public unsafe partial struct IStDevice
    {
        Device Self => Native.Of<Device>(handle);
        public IStInterface* GetIStInterface() => Self.Interface.As<IStInterface>();
        public IStPort* GetLocalIStPort() => Self.LocalPort.As<IStPort>();
        public IStPort* GetRemoteIStPort() => Self.RemotePort.As<IStPort>();
        public IStDeviceInfo* GetIStDeviceInfo() => Self.Camera.As<IStDeviceInfo>();
        public bool IsDeviceLost() => !Self.Camera.Connected;
    }

    public unsafe partial struct IStDeviceReleasable
    {
        public void Release() => Native.Of<Device>(handle).Dispose();
    }

    /// <summary>The info of a device is read from the camera itself.</summary>
    public unsafe partial struct IStDeviceInfo
    {
        Camera Self => Native.Of<Camera>(handle);
        public sbyte* GetID() => Native.CStr(Self.ID);
        public sbyte* GetVendor() => Native.CStr(Self.Vendor);
        public sbyte* GetModel() => Native.CStr(Self.Model);
        public sbyte* GetTLType() => Native.CStr(Self.TLType);
        public sbyte* GetDisplayName() => Native.CStr(Self.Model + " (" + Self.SerialNumber + ")");
        public int GetAccessStatus() => Self.AccessStatus;
        public sbyte* GetUserDefinedName() => Native.CStr(((GenApi.StringNode)Self.NodeMap.GetNode("DeviceUserID")).Value);
        public sbyte* GetSerialNumber() => Native.CStr(Self.SerialNumber);
        public sbyte* GetVersion() => Native.CStr(Self.Version);
        public ulong GetTimestampFrequency() => Camera.TimestampFrequency;
    }

    public unsafe partial struct IStPort
    {
        Port Self => Native.Of<Port>(handle);
        public IntPtr GetINodeMap() => Self.NodeMap.Handle;
        public IStPortInfo* GetIStPortInfo() => (IStPortInfo*)Self.Block;
        public uint GetPortURLCount() => 1;
        public uint GetPortURLIndex() => Self.URLIndex;

        public void SetPortURLIndex(uint index)
        {
            if (index >= GetPortURLCount())
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_INDEX, $"URL index {index} is past the last URL.");
            }
            Self.URLIndex = index;
        }

        public IStPortURLInfo* GetIStPortURLInfo() => (IStPortURLInfo*)Self.Block;
        public sbyte* GetXMLFileName() => Native.CStr(Self.XmlFileName);
        public void SaveXMLFile(string fileName) => global::System.IO.File.WriteAllBytes(fileName, Self.Xml);
    }

    public unsafe partial struct IStPortInfo
    {
        Port Self => Native.Of<Port>(handle);
        public sbyte* GetID() => Native.CStr(Self.ID);
        public sbyte* GetVendor() => Native.CStr(TransportSystem.Vendor);
        public sbyte* GetModel() => Native.CStr(Self.Model);
        public sbyte* GetTLType() => Native.CStr(Self.TLType);
        public sbyte* GetModule() => Native.CStr(Self.Module);
        public bool IsLittleEndian() => BitConverter.IsLittleEndian;
        public bool IsBigEndian() => !BitConverter.IsLittleEndian;
        public bool IsAccessRead() => true;
        public bool IsAccessWrite() => Self.Module == "Remote";
        public bool IsAccessNA() => false;
        public bool IsAccessNI() => false;
        public sbyte* GetVersion() => Native.CStr("1.0");
        public sbyte* GetPortName() => Native.CStr(Self.Module + "Port");
    }

    /// <summary>Where the port's XML description lies: in the port's own memory.</summary>
    public unsafe partial struct IStPortURLInfo
    {
        Port Self => Native.Of<Port>(handle);
        public const ulong XmlAddress = 0x10000;
        public sbyte* GetURL() => Native.CStr($"Local:{Self.XmlFileName};{XmlAddress:X};{Self.Xml.Length:X}");
        public int GetSchemaVerMajor() => 1;
        public int GetSchemaVerMinor() => 1;
        public int GetFileVerMajor() => 1;
        public int GetFileVerMinor() => 0;
        public int GetFileVerSubMinor() => 0;
        public ulong GetFileRegisterAddress() => XmlAddress;
        public ulong GetFileSize() => (ulong)Self.Xml.Length;
        public int GetScheme() => 0;
        public sbyte* GetFileName() => Native.CStr(Self.XmlFileName);

        public byte[] GetSha1HashBuffer()
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                return sha1.ComputeHash(Self.Xml);
            }
        }
    }
}
