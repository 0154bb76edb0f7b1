/*
 * Checks the system, interface and device layers of the camera API. The API must be started
 * through CStApiAutoInit before a system opens. A system exposes its interfaces and each interface
 * its cameras and their info, and opening a camera marks it as in use until it is disposed.
 * Failures are checked through Error, which expects a CStGenTLErrorException and returns its GenTL
 * code. Further tests cover disposed objects, saving a camera's description XML, and a system
 * array that opens cameras and disposes its systems with it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Beltevio.GenApiDotNET;
using Beltevio.StApiDotNET;
using Xunit;

namespace Tests.StApi
{
    public class SystemTests
    {
        /// <summary>
        /// Returns the code of the exception the call must throw, for comparison with eGC_Error
        /// values; any other exception type, or none, fails the test.
        /// </summary>
        static int Error(Action call) => Assert.Throws<CStGenTLErrorException>(call).GetError();

        [Fact]
        public void ApiMustBeStartedBeforeSystemsOpen()
        {
            // Creation fails with ERR_NOT_INITIALIZED outside the init scope, and again after that
            // scope has been left.
            Assert.Equal((int)eGC_Error.ERR_NOT_INITIALIZED, Error(() => CStApiDotNet.CreateStSystem()));
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            {
                // With no arguments the system reports the Default vendor.
                Assert.Equal(eStSystemVendor.Default, system.SystemVendor);
            }
            Assert.Equal((int)eGC_Error.ERR_NOT_INITIALIZED, Error(() => CStApiDotNet.CreateStSystem(eStSystemVendor.Beltevio)));
        }

        [Fact]
        public void SystemListsItsInterfaceAndCamerasWithTheirInfo()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem(eStSystemVendor.Beltevio, eStInterfaceType.USB3Vision))
            {
                IStSystemInfo info = system.GetIStSystemInfo();
                Assert.Equal("Beltevio", info.Vendor);
                Assert.Equal("U3V", info.TLType);
                Assert.Equal(1u, info.GenTLVersionMajor);
                Assert.False(system.UpdateInterfaceList());
                Assert.Equal(1u, system.InterfaceCount);

                IStInterface iInterface = system.GetIStInterface(0);
                Assert.Equal(eStInterfaceType.USB3Vision, iInterface.InterfaceType);
                Assert.Equal("U3V", iInterface.GetIStInterfaceInfo().TLType);
                Assert.False(iInterface.UpdateDeviceList());
                // Two cameras are listed; index 1 is the second, with serial SN0002.
                Assert.Equal(2u, iInterface.DeviceCount);

                IStDeviceInfo camera = iInterface.GetIStDeviceInfo(1);
                Assert.Equal("StandInCam_SN0002", camera.ID);
                Assert.Equal("SN0002", camera.SerialNumber);
                Assert.Equal("Right", camera.UserDefinedName);
                Assert.Equal(eDeviceAccessStatus.READWRITE, camera.AccessStatus);
                // A camera no one has opened reports READWRITE and is available for control.
                Assert.True(iInterface.IsDeviceAvailable(1, eDeviceAccessFlags.CONTROL));
                Assert.Equal("Beltevio", system.GetIStPort().GetINodeMap().GetNode<IString>("TLVendorName").Value);
            }
        }

        [Fact]
        public void OpensCamerasFirstAndByIdAndReachesTheirFeatures()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem(eStSystemVendor.Beltevio, eStInterfaceType.GigEVision))
            {
                IStInterface iInterface = system.GetIStInterface(0);
                // Camera 0 is opened as the first device and camera 1 by its ID.
                using (CStDevice first = system.CreateFirstStDevice())
                using (CStDevice second = iInterface.CreateStDevice("StandInCam_SN0002"))
                {
                    Assert.Equal("SN0001", first.GetIStDeviceInfo().SerialNumber);
                    // While it is open, camera 0 reports OPEN_READWRITE, opening it again gives
                    // ERR_RESOURCE_IN_USE, and with both cameras taken CreateFirstStDevice gives
                    // ERR_NO_DATA.
                    Assert.Equal(eDeviceAccessStatus.OPEN_READWRITE, iInterface.GetIStDeviceInfo(0).AccessStatus);
                    Assert.Equal((int)eGC_Error.ERR_RESOURCE_IN_USE, Error(() => iInterface.CreateStDevice(0)));
                    Assert.Equal((int)eGC_Error.ERR_NO_DATA, Error(() => iInterface.CreateFirstStDevice()));

                    IStPort remote = second.GetRemoteIStPort();
                    INodeMap nodeMap = remote.GetINodeMap();
                    Assert.Equal("StandInCam", nodeMap.GetNode<IString>("DeviceModelName").Value);
                    nodeMap.GetNode<IInteger>("Width").Value = 1024;
                    // PayloadSize follows the new Width: 1024 * 480 = 491520.
                    Assert.Equal(1024 * 480, nodeMap.GetNode<IInteger>("PayloadSize").Value);
                    Assert.Equal("Remote", remote.GetIStPortInfo().Module);
                    Assert.Equal("Device", first.GetLocalIStPort().GetIStPortInfo().Module);
                    Assert.Equal(eStInterfaceType.GigEVision, second.GetIStInterface().InterfaceType);
                    Assert.False(second.IsDeviceLost);

                    // The XML is saved under its own file name in the temp folder; its size and
                    // SHA-1 hash must match the URL info the port reports.
                    string file = Path.Combine(Path.GetTempPath(), remote.XMLFileName);
                    remote.SaveXMLFile(file);
                    byte[] xml = File.ReadAllBytes(file);
                    IStPortURLInfo url = remote.GetIStPortURLInfo();
                    Assert.Equal((ulong)xml.Length, url.FileSize);
                    Assert.Equal(SHA1.Create().ComputeHash(xml), url.GetSha1HashBuffer());
                    Assert.Contains("Name=\"Width\"", File.ReadAllText(file));
                    nodeMap.GetNode<IInteger>("Width").Value = 640;
                }
                // Once both devices are disposed, camera 0 reports READWRITE again.
                Assert.Equal(eDeviceAccessStatus.READWRITE, iInterface.GetIStDeviceInfo(0).AccessStatus);
            }
        }

        [Fact]
        public void BadIdsIndexesAndVendorsFailWithTheLibrarysException()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            {
                IStInterface iInterface = system.GetIStInterface(0);
                Assert.Equal((int)eGC_Error.ERR_INVALID_ID, Error(() => iInterface.CreateStDevice("NoSuchCamera")));
                // Valid device indexes are 0 and 1, and the system has one interface, so device
                // index 2 and interface index 1 are out of range.
                Assert.Equal((int)eGC_Error.ERR_INVALID_INDEX, Error(() => iInterface.CreateStDevice(2)));
                Assert.Equal((int)eGC_Error.ERR_INVALID_INDEX, Error(() => iInterface.GetIStDeviceInfo(2)));
                Assert.Equal((int)eGC_Error.ERR_INVALID_INDEX, Error(() => system.GetIStInterface(1)));
                // A vendor whose system cannot be created gives ERR_NOT_AVAILABLE.
                Assert.Equal((int)eGC_Error.ERR_NOT_AVAILABLE, Error(() => CStApiDotNet.CreateStSystem(eStSystemVendor.Matrox)));
            }
        }

        [Fact]
        public void DisposedObjectsAndZeroHandlesAreRefused()
        {
            using (new CStApiAutoInit())
            {
                CStSystem system = CStApiDotNet.CreateStSystem();
                CStDevice device = system.CreateFirstStDevice();
                device.Dispose();
                // Members of a disposed wrapper throw InvalidOperationException, and a disposed
                // system's Handle reads IntPtr.Zero.
                Assert.Throws<InvalidOperationException>(() => device.GetIStDeviceInfo());
                system.Dispose();
                Assert.Throws<InvalidOperationException>(() => system.InterfaceCount);
                Assert.Equal(IntPtr.Zero, system.Handle);
                // Wrapping a zero handle throws InvalidCastException.
                Assert.Throws<InvalidCastException>(() => new CStDevice(IntPtr.Zero));
            }
        }

        [Fact]
        public void SystemArrayHoldsAndDisposesItsSystems()
        {
            using (new CStApiAutoInit())
            {
                CStSystem gige = CStApiDotNet.CreateStSystem(eStSystemVendor.Beltevio, eStInterfaceType.GigEVision);
                CStSystem usb = CStApiDotNet.CreateStSystem(eStSystemVendor.Beltevio, eStInterfaceType.USB3Vision);
                var array = new CStSystemArray();
                array.Register(gige);
                // Register returns the index of the added system, so the USB system lands at 1
                // after the GigE one at 0.
                Assert.Same(usb, array[array.Register(usb)]);
                Assert.Equal(2u, array.GetSize());
                Assert.Same(usb, array[1]);
                // The array opens a camera from its registered systems; here the camera comes from
                // the GigE system.
                using (CStDevice device = array.CreateFirstStDevice())
                {
                    Assert.Equal("GEV", device.GetIStDeviceInfo().TLType);
                }
                // Disposing the array empties it and disposes each registered system.
                array.Dispose();
                Assert.Equal(0u, array.GetSize());
                Assert.Throws<InvalidOperationException>(() => gige.InterfaceCount);
                Assert.Throws<InvalidOperationException>(() => usb.InterfaceCount);
            }
        }
    }
}
