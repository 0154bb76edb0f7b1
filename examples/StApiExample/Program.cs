using System;
using Beltevio.GenApiDotNET;
using Beltevio.StApiDotNET;

// Finds the cameras through Beltevio.StApiDotNET, opens one and sets its features. Without a
// camera SDK here, the stand-in of stubs/StApi provides the transport layer and two cameras.
class Program
{
    static void Main()
    {
        using (new CStApiAutoInit())
        using (CStSystem system = CStApiDotNet.CreateStSystem(eStSystemVendor.Default, eStInterfaceType.GigEVision))
        {
            Console.WriteLine("System: " + system.GetIStSystemInfo().DisplayName);
            for (uint i = 0; i < system.InterfaceCount; i++)
            {
                IStInterface iInterface = system.GetIStInterface(i);
                Console.WriteLine(" Interface: " + iInterface.GetIStInterfaceInfo().DisplayName);
                for (uint j = 0; j < iInterface.DeviceCount; j++)
                {
                    IStDeviceInfo info = iInterface.GetIStDeviceInfo(j);
                    Console.WriteLine("  Device: " + info.ID + " (" + info.AccessStatus + ")");
                }
            }

            using (CStDevice device = system.CreateFirstStDevice())
            {
                INodeMap nodeMap = device.GetRemoteIStPort().GetINodeMap();
                Console.WriteLine("Opened " + nodeMap.GetNode<IString>("DeviceModelName").Value + " " + device.GetIStDeviceInfo().SerialNumber);
                nodeMap.GetNode<IInteger>("Width").Value = 1024;
                Console.WriteLine("Width = " + nodeMap.GetNode<IInteger>("Width").Value + ", PayloadSize = " + nodeMap.GetNode<IInteger>("PayloadSize").Value);
            }
        }
    }
}
