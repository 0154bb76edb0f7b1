using System;
using Beltevio.GenApiDotNET;

// Reads and writes camera features through Beltevio.GenApiDotNET. A host program hands the
// library a native node map; here the GenApi stand-in of stubs/GenApi plays that host.
class Program
{
    static void Main()
    {
        using (var host = new GenApi.NodeMap(
            new GenApi.IntegerNode("Width", 640, 16, 4096, 16),
            new GenApi.FloatNode("ExposureTime", 10000, 10, 1000000),
            new GenApi.EnumerationNode("PixelFormat", "Mono8", "Mono16")))
        {
            var map = new NodeMap(host.Handle);

            var width = map.GetNode<IInteger>("Width");
            width.RegisterCallbackMethod((node, param) => Console.WriteLine(node.DisplayName + " changed"));
            width.Value = 1280;
            Console.WriteLine("Width = " + width.Value);

            map.GetNode<IFloat>("ExposureTime").Value = 5000;
            map.GetNode<IEnum>("PixelFormat").StringValue = "Mono16";
            Console.WriteLine("PixelFormat = " + map.GetNode<IEnum>("PixelFormat").StringValue);

            try
            {
                width.Value = 5000;
            }
            catch (GenericException e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Description);
            }
            width.Dispose();
        }
    }
}
