// Stand-in for the camera SDK's callbacks and event threads (outside code that cannot be had here):
// a callback is a function with a context, registered on a module's native object. A module raises
// an event with a parameter object that the callbacks read through its native object. The transport
// layer's events (TL and GenTL kinds) pass through the module's event thread and are dropped while
// that thread is stopped; the video filer's and windows' events reach the callbacks at once, on the
// thread that raises them, so that the raiser can read back what a callback set (CancelClose).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace StApi
{
    public enum EStCallbackType_t
    {
        GenTLEvent_SystemError,
        GenTLEvent_InterfaceError,
        GenTLEvent_DeviceError,
        GenTLEvent_DataStreamError,
        GenTLEvent_StreamBufferError,
        GenTLEvent_DataStreamNewBuffer,
        StApiIPEvent_VideoFilerOpen,
        StApiIPEvent_VideoFilerClose,
        StApiIPEvent_VideoFilerError,
        StApiGUIEvent_DisplayImageWndDrawing,
        StApiGUIEvent_WndCreate,
        StApiGUIEvent_WndClose,
        StApiGUIEvent_WndDestroy,
        StApiGUIEvent_WndError,
        StApiTLEvent_InterfaceClosing,
        StApiTLEvent_InterfaceListUpdated,
        StApiTLEvent_DeviceListUpdated,
    }

    /// <summary>
    /// What an event tells its callbacks: its type, the native object of the module it came from,
    /// and the values of its kind (set by the raiser).
    /// </summary>
    public class EventParam : NativeBacked
    {
        public EventParam(EStCallbackType_t type)
        {
            Type = type;
        }

        public EStCallbackType_t Type { get; }
        public IntPtr Source { get; set; }
        public GenTLException Error { get; set; }
        public string FileName { get; set; }
        public Image Image { get; set; }
        public uint ROIOffsetX { get; set; }
        public uint ROIOffsetY { get; set; }
        public uint ROIWidth { get; set; }
        public uint ROIHeight { get; set; }
        public uint DisplayWidth { get; set; }
        public uint DisplayHeight { get; set; }
        public IntPtr DC { get; set; }
        public bool CloseCancelled { get; set; }

        /// <summary>Passes through the module's event thread.</summary>
        public bool OfTransportLayer => Type <= EStCallbackType_t.GenTLEvent_DataStreamNewBuffer || Type >= EStCallbackType_t.StApiTLEvent_InterfaceClosing;
    }

    /// <summary>The callbacks registered on a module, and its event thread.</summary>
    public unsafe class ModuleEvents
    {
        class Callback
        {
            public ModuleEvents Events;
            public IntPtr Function;
            public IntPtr Context;
        }

        static readonly Dictionary<IntPtr, Callback> registered = new Dictionary<IntPtr, Callback>();
        readonly List<Callback> callbacks = new List<Callback>();
        readonly Queue<EventParam> pending = new Queue<EventParam>();
        Thread thread;
        IntPtr source;

        /// <summary>Registers fn with its context on the module behind a native object.</summary>
        public static void Register(void* module, delegate*<IStCallbackParamBase*, void*, void> fn, void* context)
        {
            object target = GenApi.NativeBlock.Target(module);
            ModuleEvents events = target is StandIn standIn ? standIn.Events : ((NativeBacked)target).Events;
            Callback callback = new Callback { Events = events, Function = (IntPtr)fn, Context = (IntPtr)context };
            lock (registered)
            {
                registered.Add(callback.Context, callback);
            }
            lock (events.callbacks)
            {
                events.source = (IntPtr)module;
                events.callbacks.Add(callback);
            }
        }

        /// <summary>
        /// Takes a callback off its module, which need not be open any more; once this returns the
        /// callback is not called again.
        /// </summary>
        public static void Deregister(void* context)
        {
            Callback callback;
            lock (registered)
            {
                callback = registered[(IntPtr)context];
                registered.Remove((IntPtr)context);
            }
            lock (callback.Events.callbacks)
            {
                callback.Events.callbacks.Remove(callback);
            }
        }

        /// <summary>Starts the event thread; it runs until Stop.</summary>
        public void Start()
        {
            lock (pending)
            {
                if (thread != null)
                {
                    return;
                }
                thread = new Thread(Run) { IsBackground = true, Name = "Events" };
                thread.Start();
            }
        }

        /// <summary>
        /// Ends the event thread once it has passed on the events raised before; called on that
        /// thread itself, it drops them instead.
        /// </summary>
        public void Stop()
        {
            Thread ending;
            lock (pending)
            {
                ending = thread;
                thread = null;
                while (ending == Thread.CurrentThread && pending.Count != 0)
                {
                    pending.Dequeue().Dispose();
                }
                Monitor.PulseAll(pending);
            }
            if (ending != null && ending != Thread.CurrentThread)
            {
                ending.Join();
            }
        }

        void Run()
        {
            Thread self = Thread.CurrentThread;
            while (true)
            {
                EventParam param;
                lock (pending)
                {
                    while (thread == self && pending.Count == 0)
                    {
                        Monitor.Wait(pending);
                    }
                    if (pending.Count == 0)
                    {
                        return;
                    }
                    param = pending.Dequeue();
                }
                Deliver(param);
            }
        }

        /// <summary>
        /// Raises an event of this module: a transport layer event goes to the event thread, or is
        /// dropped while it is stopped; any other reaches the callbacks before this returns.
        /// </summary>
        public void Raise(EventParam param)
        {
            if (param.OfTransportLayer)
            {
                lock (pending)
                {
                    if (thread != null)
                    {
                        pending.Enqueue(param);
                        Monitor.PulseAll(pending);
                        return;
                    }
                }
                param.Dispose();
                return;
            }
            Deliver(param);
        }

        void Deliver(EventParam param)
        {
            lock (callbacks)
            {
                param.Source = source;
                foreach (Callback callback in callbacks.ToArray().Where(callbacks.Contains))
                {
                    ((delegate*<IStCallbackParamBase*, void*, void>)callback.Function)(param.As<IStCallbackParamBase>(), (void*)callback.Context);
                }
            }
            param.Dispose();
        }

        /// <summary>A call on a module failed: the module raises its error event with that failure, which the caller then throws.</summary>
        public static GenTLException Failed(NativeBacked module, GenTLException e)
        {
            EStCallbackType_t type = module is TransportSystem ? EStCallbackType_t.GenTLEvent_SystemError
                : module is Interface ? EStCallbackType_t.GenTLEvent_InterfaceError
                : module is Device ? EStCallbackType_t.GenTLEvent_DeviceError
                : module is DataStream ? EStCallbackType_t.GenTLEvent_DataStreamError
                : EStCallbackType_t.GenTLEvent_StreamBufferError;
            module.Events.Raise(new EventParam(type) { Error = e });
            return e;
        }

        /// <summary>A call on a module; when it fails, the module raises its error event with that failure before it throws.</summary>
        public static R Guard<T, R>(T module, Func<T, R> call) where T : NativeBacked
        {
            try
            {
                return call(module);
            }
            catch (GenTLException e)
            {
                Failed(module, e);
                throw;
            }
        }

        public static void Guard<T>(T module, Action<T> call) where T : NativeBacked
        {
            Guard(module, m => { call(m); return 0; });
        }
    }

    public static unsafe partial class Functions
    {
        public static void RegisterCallback(void* module, delegate*<IStCallbackParamBase*, void*, void> fn, void* context) => ModuleEvents.Register(module, fn, context);
        public static void DeregisterCallback(void* context) => ModuleEvents.Deregister(context);
    }

    public unsafe partial struct IStSystem
    {
        public void StartEventAcquisitionThread() => Self.Events.Start();
        public void StopEventAcquisitionThread() => Self.Events.Stop();
    }

    public unsafe partial struct IStInterface
    {
        public void StartEventAcquisitionThread() => Self.Events.Start();
        public void StopEventAcquisitionThread() => Self.Events.Stop();
    }

    public unsafe partial struct IStDevice
    {
        public void StartEventAcquisitionThread() => Self.Events.Start();
        public void StopEventAcquisitionThread() => Self.Events.Stop();
    }

    public unsafe partial struct IStDataStream
    {
        public void StartEventAcquisitionThread() => Self.Events.Start();
        public void StopEventAcquisitionThread() => Self.Events.Stop();
    }

    public unsafe partial struct IStStreamBuffer
    {
        public void StartEventAcquisitionThread() => Self.Events.Start();
        public void StopEventAcquisitionThread() => Self.Events.Stop();
    }

    public unsafe partial struct IStCallbackParamBase
    {
        public EStCallbackType_t GetCallbackType() => Native.Of<EventParam>(handle).Type;
    }

    public unsafe partial struct IStCallbackParamGenTLEventError
    {
        EventParam Self => Native.Of<EventParam>(handle);
        public int GetGCError() => Self.Error.Error;
        public sbyte* GetDescription() => Native.CStr(Self.Error.Message);
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorTL
    {
        public IStSystem* GetIStSystem() => (IStSystem*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorIF
    {
        public IStInterface* GetIStInterface() => (IStInterface*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorDEV
    {
        public IStDevice* GetIStDevice() => (IStDevice*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorDS
    {
        public IStDataStream* GetIStDataStream() => (IStDataStream*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorSB
    {
        public IStStreamBuffer* GetIStStreamBuffer() => (IStStreamBuffer*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamGenTLEventNewBuffer
    {
        public IStDataStream* GetIStDataStream() => (IStDataStream*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamStApiTLInterfaceListUpdated
    {
        public IStSystem* GetIStSystem() => (IStSystem*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamStApiTLDeviceListUpdated
    {
        public IStInterface* GetIStInterface() => (IStInterface*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamStApiTLInterfaceClosing
    {
        public IStInterface* GetIStInterface() => (IStInterface*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamStApiIPVideoFilerOpen
    {
        public IStVideoFiler* GetIStVideoFiler() => (IStVideoFiler*)Native.Of<EventParam>(handle).Source;
        public sbyte* GetFileName() => Native.CStr(Native.Of<EventParam>(handle).FileName);
    }

    public unsafe partial struct IStCallbackParamStApiIPVideoFilerClose
    {
        public IStVideoFiler* GetIStVideoFiler() => (IStVideoFiler*)Native.Of<EventParam>(handle).Source;
        public sbyte* GetFileName() => Native.CStr(Native.Of<EventParam>(handle).FileName);
    }

    public unsafe partial struct IStCallbackParamStApiIPVideoFilerError
    {
        public IStVideoFiler* GetIStVideoFiler() => (IStVideoFiler*)Native.Of<EventParam>(handle).Source;
        public GenTLException GetException() => Native.Of<EventParam>(handle).Error;
    }

    public unsafe partial struct IStCallbackParamStApiGUIEventBaseWnd
    {
        public IStWnd* GetIStWnd() => (IStWnd*)Native.Of<EventParam>(handle).Source;
    }

    public unsafe partial struct IStCallbackParamStApiGUIEventBaseWndError
    {
        public GenTLException GetException() => Native.Of<EventParam>(handle).Error;
    }

    public unsafe partial struct IStCallbackParamStApiGUIEventBaseWndClose
    {
        public void CancelClose() => Native.Of<EventParam>(handle).CloseCancelled = true;
    }

    public unsafe partial struct IStCallbackParamStApiGUIEventDrawing
    {
        EventParam Self => Native.Of<EventParam>(handle);
        public IStImage* GetIStImage() => Self.Image.As<IStImage>();
        public uint GetROIOffsetX() => Self.ROIOffsetX;
        public uint GetROIOffsetY() => Self.ROIOffsetY;
        public uint GetROIWidth() => Self.ROIWidth;
        public uint GetROIHeight() => Self.ROIHeight;
        public uint GetDisplayWidth() => Self.DisplayWidth;
        public uint GetDisplayHeight() => Self.DisplayHeight;
        public IntPtr GetDC() => Self.DC;
    }
}
