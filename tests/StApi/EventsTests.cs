/*
 * Tests the camera SDK's event callbacks on the system, interface, device and data stream modules,
 * each test inside its own library initialisation scope. Each test registers lambdas that add one
 * text per callback to a local list. It then makes the module raise events, by acquiring frames,
 * making calls fail, or changing the device and interface lists, and compares the whole list in
 * order. Events are reported only while the owning module's event acquisition thread runs, so the
 * tests start and stop those threads around the calls meant to raise events; a data stream's
 * thread runs while it acquires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Beltevio.GenApiDotNET;
using Beltevio.StApiDotNET;
using Xunit;

namespace Tests.StApi
{
    public class EventsTests
    {
        [Fact]
        public void DataStreamHandlerRetrievesEachDeliveredFrame()
        {
            // The using chain disposes in reverse order: stream, device, system and then the init
            // scope, so the library stays initialised while its objects are released.
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system))
            using (CStDataStream stream = device.CreateStDataStream(0))
            {
                var frames = new List<string>();
                // The second argument is handed back to every callback as param, so param[0] is
                // "frame " and each entry reads like "TL_DataStreamNewBuffer frame 0".
                stream.RegisterCallbackMethod((p, param) =>
                {
                    // The cast assumes every callback on this stream is a new-buffer event.
                    // Retrieving with timeout 0 takes the buffer that event announced, and
                    // disposing it at the end of the using returns it to the stream.
                    using (CStStreamBuffer buffer = ((IStCallbackParamGenTLEventNewBuffer)p).GetIStDataStream().RetrieveBuffer(0))
                    {
                        frames.Add(p.CallbackType + " " + param[0] + buffer.GetIStStreamBufferInfo().FrameID);
                    }
                }, new object[] { "frame " });
                // Limits the stream to 5 frames, so IsGrabbing turns false by itself after the
                // fifth and the polling loop below ends.
                stream.StartAcquisition(5);
                device.AcquisitionStart();
                // Polls every 5 ms until the stream has delivered its 5 frames and stopped
                // grabbing.
                while (stream.IsGrabbing)
                {
                    Thread.Sleep(5);
                }
                device.AcquisitionStop();
                stream.StopAcquisition();
                // Frame IDs 0 to 4 in order, one entry each, show that the callback ran exactly
                // once per delivered buffer.
                Assert.Equal(Enumerable.Range(0, 5).Select(i => "TL_DataStreamNewBuffer frame " + i), frames);
            }
        }

        [Fact]
        public void DeregisteredHandlersAreNotCalledAgain()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = system.CreateFirstStDevice())
            {
                IStInterface iInterface = device.GetIStInterface();
                var calls = new List<string>();
                // Only the handle returned here can remove the first handler on its own; the
                // second handler's handle is not kept.
                IntPtr first = iInterface.RegisterCallbackMethod((p, param) => calls.Add("first"));
                iInterface.RegisterCallbackMethod((p, param) => calls.Add("second"));
                // Each run raises one failing call while the interface's event thread runs, so
                // each registered handler is called once per run.
                Action failOnce = () =>
                {
                    iInterface.StartEventAcquisitionThread();
                    Assert.Throws<CStGenTLErrorException>(() => iInterface.CreateStDevice(0));
                    iInterface.StopEventAcquisitionThread();
                };

                failOnce();
                iInterface.DeregisterCallbackMethod(first);
                failOnce();
                iInterface.DeregisterCallbackMethods();
                failOnce();
                // Trace: the first run calls both handlers, the second run calls only "second"
                // after the first was deregistered, and the third run calls none after all were
                // removed.
                Assert.Equal(new[] { "first", "second", "second" }, calls);
            }
        }

        [Fact]
        public void ErrorEventsCarryTheFailingCallsCodeOnlyWhileTheModulesThreadRuns()
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system))
            using (CStDataStream stream = device.CreateStDataStream(0))
            {
                var errors = new List<string>();
                // One handler serves both modules and casts every parameter to the error event
                // type, so any other kind of event would make the callback throw.
                CallbackEventHandler record = (p, param) =>
                {
                    var error = (IStCallbackParamGenTLEventError)p;
                    errors.Add(p.CallbackType + " " + error.GCError + " " + error.Description);
                };
                device.RegisterCallbackMethod(record);
                stream.RegisterCallbackMethod(record);
                // Before any event thread runs, these two failures throw but add nothing to the
                // list, which the final assertion confirms.
                Assert.Throws<CStGenTLErrorException>(() => device.CreateStDataStream(0));
                // The library's own TimeoutException is named in full so it is not confused with
                // System.TimeoutException.
                Assert.Throws<Beltevio.GenApiDotNET.TimeoutException>(() => stream.RetrieveBuffer(1));

                device.StartEventAcquisitionThread();
                // The exception is kept so its Description can be matched with the text the error
                // event carried.
                var inUse = Assert.Throws<CStGenTLErrorException>(() => device.CreateStDataStream(0));
                device.StopEventAcquisitionThread();
                // A data stream's thread runs while it acquires; the camera sends nothing.
                stream.StartAcquisition();
                var timeout = Assert.Throws<Beltevio.GenApiDotNET.TimeoutException>(() => stream.RetrieveBuffer(1));
                stream.StopAcquisition();
                // With the device's thread stopped again, the same failure records nothing.
                Assert.Throws<CStGenTLErrorException>(() => device.CreateStDataStream(0));

                // Exactly two entries are expected, with each GCError written as the integer value
                // of the enum member.
                Assert.Equal(new[]
                {
                    "TL_DeviceError " + (int)eGC_Error.ERR_RESOURCE_IN_USE + " " + inUse.Description,
                    "TL_DataStreamError " + (int)eGC_Error.ERR_TIMEOUT + " " + timeout.Description,
                }, errors);
            }
        }

        [Fact]
        public void ListUpdatedEventsComeOnlyWhenTheListChanged()
        {
            // Takes the second camera that Found lists for "U3V"; its Connected property is
            // switched below to change the interface's device list.
            global::StApi.Camera camera = global::StApi.Camera.Found("U3V")[1];
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem(eStSystemVendor.Default, eStInterfaceType.USB3Vision))
            {
                IStInterface iInterface = system.GetIStInterface(0);
                var events = new List<string>();
                // The system callback casts every event to the interface-list-updated kind and
                // reads the system's TL type, which is expected to be "U3V".
                system.RegisterCallbackMethod((p, param) => events.Add(p.CallbackType + " " + ((IStCallbackParamStApiTLInterfaceListUpdated)p).GetIStSystem().GetIStSystemInfo().TLType));
                iInterface.RegisterCallbackMethod((p, param) => events.Add(p.CallbackType.ToString()));
                system.StartEventAcquisitionThread();
                iInterface.StartEventAcquisitionThread();
                try
                {
                    camera.Connected = false;
                    // UpdateDeviceList returns true only when the list changed: true after the
                    // unplug, false on the repeat with nothing changed, then true after the
                    // replug.
                    Assert.True(iInterface.UpdateDeviceList());
                    Assert.False(iInterface.UpdateDeviceList());
                    camera.Connected = true;
                    Assert.True(iInterface.UpdateDeviceList());
                    // Unplugging the adapter closes the interface.
                    global::StApi.Interface.UnpluggedAdapters.Add("U3V");
                    Assert.True(system.UpdateInterfaceList());
                    // The second update finds nothing new, so it returns false and raises no
                    // event.
                    Assert.False(system.UpdateInterfaceList());
                }
                finally
                {
                    camera.Connected = true;
                    global::StApi.Interface.UnpluggedAdapters.Remove("U3V");
                }
                // Bringing the adapter back changes the interface list again, which adds the
                // second interface-list event.
                Assert.True(system.UpdateInterfaceList());
                system.StopEventAcquisitionThread();
                // Trace: two device-list events (unplug, replug), the closing of the interface,
                // then two interface-list events (removal, restore); the updates that returned
                // false add nothing.
                Assert.Equal(new[]
                {
                    "TL_DeviceListUpdated", "TL_DeviceListUpdated", "TL_InterfaceClosing",
                    "TL_InterfaceListUpdated U3V", "TL_InterfaceListUpdated U3V",
                }, events);
            }
        }
    }
}
