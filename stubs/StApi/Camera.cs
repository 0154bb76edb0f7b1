// Stand-in for the cameras (devices that cannot be had here): two cameras that every interface
// finds, each with the node map of the features the wrappers and their users reach (device
// identity, image size and format, payload, exposure, gain, acquisition and trigger control),
// all held by its Root category.
using System;
using System.Collections.Generic;
using System.Linq;

namespace StApi
{
    public class Camera : NativeBacked
    {
        public const ulong TimestampFrequency = 1000000000;
        static readonly Dictionary<string, Camera[]> cameras = new Dictionary<string, Camera[]>();
        int openFlags;

        Camera(string tlType, string serialNumber, string userId)
        {
            TLType = tlType;
            SerialNumber = serialNumber;
            var width = new GenApi.IntegerNode("Width", 640, 16, 4096, 16);
            var height = new GenApi.IntegerNode("Height", 480, 16, 3072, 2);
            var format = new GenApi.EnumerationNode("PixelFormat", "Mono8", "Mono16", "RGB8", "BGR8", "BayerRG8");
            NodeMap = new GenApi.NodeMap(
                new GenApi.StringNode("DeviceVendorName", Vendor) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.StringNode("DeviceModelName", Model) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.StringNode("DeviceSerialNumber", serialNumber) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.StringNode("DeviceVersion", Version) { AccessMode = GenApi.EAccessMode.RO },
                new GenApi.StringNode("DeviceUserID", userId),
                width, height,
                new GenApi.IntegerNode("OffsetX", 0, 0, 4080, 16),
                new GenApi.IntegerNode("OffsetY", 0, 0, 3056, 2),
                format,
                new GenApi.IntegerNode("PayloadSize", 0) { AccessMode = GenApi.EAccessMode.RO, Visibility = GenApi.EVisibility.Expert },
                new GenApi.FloatNode("ExposureTime", 10000, 10, 10000000),
                new GenApi.FloatNode("Gain", 0, 0, 24),
                new GenApi.EnumerationNode("AcquisitionMode", "Continuous", "SingleFrame", "MultiFrame"),
                new GenApi.CommandNode("AcquisitionStart"),
                new GenApi.CommandNode("AcquisitionStop"),
                new GenApi.EnumerationNode("TriggerMode", "Off", "On"),
                new GenApi.CommandNode("TriggerSoftware"));
            NodeMap.Add(new GenApi.CategoryNode("Root", NodeMap.Nodes.Where(node => !(node is GenApi.EnumEntryNode)).ToArray()));
            // The payload follows the image size and format.
            SetPayload();
            width.Changed += changed => SetPayload();
            height.Changed += changed => SetPayload();
            format.Changed += changed => SetPayload();
        }

        public string Vendor => TransportSystem.Vendor;
        public string Model => "StandInCam";
        public string Version => "1.0";
        public string TLType { get; }
        public string SerialNumber { get; }
        public string ID => Model + "_" + SerialNumber;
        public GenApi.NodeMap NodeMap { get; }
        /// <summary>Plugged in; a caller may unplug it, and its interface's next device list update drops it.</summary>
        public bool Connected { get; set; } = true;

        public long Int(string name) => ((GenApi.IntegerNode)NodeMap.GetNode(name)).Value;

        public EStPixelFormatNamingConvention_t Format => PixelFormats.Parse(((GenApi.EnumerationNode)NodeMap.GetNode("PixelFormat")).StringValue);

        /// <summary>Started by the device's AcquisitionStart: its streams receive frames.</summary>
        public bool Acquiring { get; set; }

        void SetPayload()
        {
            var payload = (GenApi.IntegerNode)NodeMap.GetNode("PayloadSize");
            payload.AccessMode = GenApi.EAccessMode.RW;
            payload.Value = Int("Width") * Int("Height") * PixelFormats.PixelBits(Format) / 8;
            payload.AccessMode = GenApi.EAccessMode.RO;
        }

        /// <summary>The cameras connected through interfaces of this transport-layer type.</summary>
        public static Camera[] Found(string tlType)
        {
            if (!cameras.TryGetValue(tlType, out Camera[] found))
            {
                found = new[] { new Camera(tlType, "SN0001", "Left"), new Camera(tlType, "SN0002", "Right") };
                cameras.Add(tlType, found);
            }
            return found;
        }

        /// <summary>eDeviceAccessStatus: READWRITE when closed, OPEN_READWRITE or OPEN_READ when opened here.</summary>
        public int AccessStatus => openFlags == 0 ? 1 : openFlags == 2 ? 6 : 5;

        /// <summary>eDeviceAccessFlags: READONLY (2) shares with other read-only users; CONTROL (3) and EXCLUSIVE (4) do not.</summary>
        public bool CanOpen(int accessFlags) => openFlags == 0 || (openFlags == 2 && accessFlags == 2);

        public void Open(int accessFlags)
        {
            if (accessFlags < 2 || accessFlags > 4)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, $"Access flags {accessFlags} cannot open a device.");
            }
            if (!CanOpen(accessFlags))
            {
                throw new GenTLException(GenTLException.GC_ERR_RESOURCE_IN_USE, $"Device {ID} is already open.");
            }
            openFlags = accessFlags;
        }

        public void Close()
        {
            openFlags = 0;
            Acquiring = false;
        }
    }
}
