/*
 * Lists the GigE Vision system's interfaces and the devices on each. It then opens the first
 * device, writes Width, Height and PixelFormat through its remote port's node map, grabs ten
 * frames and shows that one more retrieve times out. The nested using blocks dispose the stream,
 * device, system and the API initializer in the reverse order of creation.
 */
using System;
using System.Linq;
using Beltevio.GenApiDotNET;
using Beltevio.StApiDotNET;

// Finds the cameras through Beltevio.StApiDotNET, opens one, sets its features and acquires frames. Without a
// camera SDK here, the stand-in of stubs/StApi provides the transport layer and two cameras.
class Program
{
    static void Main()
    {
        // The initializer is created first and disposed last, so it encloses every other StApi
        // object.
        using (new CStApiAutoInit())
        using (CStSystem system = CStApiDotNet.CreateStSystem(eStSystemVendor.Default, eStInterfaceType.GigEVision))
        {
            Console.WriteLine("System: " + system.GetIStSystemInfo().DisplayName);
            // Interface indexes run from 0 to InterfaceCount - 1, and device indexes likewise
            // within each interface.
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
                nodeMap.GetNode<IInteger>("Width").Value = 320;
                nodeMap.GetNode<IInteger>("Height").Value = 240;
                nodeMap.GetNode<IEnum>("PixelFormat").StringValue = "Mono8";
                // PayloadSize is read after the three writes, so the value shown follows the new
                // width, height and format.
                Console.WriteLine("Width = " + nodeMap.GetNode<IInteger>("Width").Value + ", PayloadSize = " + nodeMap.GetNode<IInteger>("PayloadSize").Value);

                // Ten frames through four buffers; each buffer is given back when disposed.
                using (CStDataStream stream = device.CreateStDataStream(0))
                {
                    stream.StreamBufferCount = 4;
                    // The argument 10 is the frame count, and IsGrabbing turns false once those
                    // frames are taken, which ends the loop.
                    stream.StartAcquisition(10);
                    device.AcquisitionStart();
                    while (stream.IsGrabbing)
                    {
                        // Waits up to 5000 ms; disposing the buffer each pass returns it, so four
                        // buffers can carry ten frames.
                        using (CStStreamBuffer buffer = stream.RetrieveBuffer(5000))
                        {
                            IStImage image = buffer.GetIStImage();
                            Console.WriteLine("Frame " + buffer.GetIStStreamBufferInfo().FrameID + ": " + image.ImageWidth + " x " + image.ImageHeight + ", first pixels " + string.Join(" ", image.GetByteArray().Take(4)));
                        }
                    }
                    // No frames remain after the tenth, so this retrieve is expected to throw. The
                    // catch names the Beltevio TimeoutException in full, because using System also
                    // brings System.TimeoutException into scope.
                    try
                    {
                        stream.RetrieveBuffer(100);
                    }
                    catch (Beltevio.GenApiDotNET.TimeoutException e)
                    {
                        Console.WriteLine("Then: " + e.Message);
                    }
                    // Stops in the reverse order of starting: device first, then stream.
                    device.AcquisitionStop();
                    stream.StopAcquisition();
                }
            }
        }
    }
}
