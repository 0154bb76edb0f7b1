// Stand-in for the camera SDK's data streams (outside code and devices that cannot be had here): a
// stream announces its buffers, and while it and its camera are started a frame falls due every
// ExposureTime microseconds, is filled with the camera's test pattern and waits in the output queue
// until the caller retrieves it; a frame that finds no queued buffer is dropped as an underrun.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace StApi
{
    /// <summary>The data stream of an opened camera.</summary>
    public class DataStream : NativeBacked
    {
        readonly object gate = new object();
        readonly IntPtr allocator;
        readonly List<StreamBuffer> announced = new List<StreamBuffer>();
        readonly Queue<StreamBuffer> queued = new Queue<StreamBuffer>();
        readonly Queue<StreamBuffer> output = new Queue<StreamBuffer>();
        readonly Queue<long> deliveries = new Queue<long>();
        readonly Stopwatch clock = new Stopwatch();
        readonly List<StreamBuffer> lent = new List<StreamBuffer>();
        Thread thread;
        bool started;
        ulong toAcquire;
        ulong frameID;
        uint bufferCount = 16;

        public DataStream(Device device, IntPtr allocator)
        {
            Device = device;
            this.allocator = allocator;
            ID = device.Camera.ID + "_Stream0";
            Port = new Port(ID, "DataStream", device.Camera.Model, device.Camera.TLType, new GenApi.NodeMap(
                new GenApi.StringNode("StreamID", ID) { AccessMode = GenApi.EAccessMode.RO }));
        }

        public Device Device { get; }
        public Camera Camera => Device.Camera;
        public string ID { get; }
        public Port Port { get; }
        public ulong NumDelivered { get; private set; }
        public ulong NumUnderrun { get; private set; }
        public ulong NumStarted { get; private set; }
        public uint NumAnnounced => (uint)announced.Count;
        public uint NumQueued => (uint)queued.Count;
        public uint NumAwaitDelivery => (uint)output.Count;

        /// <summary>Grabbing from the start until the frames asked for were all delivered and retrieved, or until stopped.</summary>
        public bool IsGrabbing => started && (NumDelivered < toAcquire || output.Count != 0);

        public uint BufferCount
        {
            get { return bufferCount; }
            set
            {
                if (started)
                {
                    throw new GenTLException(GenTLException.GC_ERR_RESOURCE_IN_USE, "The buffer count cannot change while the stream is grabbing.");
                }
                bufferCount = value;
            }
        }

        /// <summary>Frames a second over the last second of deliveries.</summary>
        public double CurrentFPS
        {
            get
            {
                lock (gate)
                {
                    long now = clock.ElapsedTicks;
                    while (deliveries.Count != 0 && now - deliveries.Peek() > Stopwatch.Frequency)
                    {
                        deliveries.Dequeue();
                    }
                    return deliveries.Count < 2 ? 0 : (deliveries.Count - 1) * (double)Stopwatch.Frequency / (deliveries.Last() - deliveries.Peek());
                }
            }
        }

        public double CurrentBPS => CurrentFPS * Camera.Int("PayloadSize") * 8;

        /// <summary>Announces and queues the buffers, then delivers up to count frames while the camera acquires.</summary>
        public void Start(ulong count)
        {
            lock (gate)
            {
                if (started)
                {
                    throw new GenTLException(GenTLException.GC_ERR_RESOURCE_IN_USE, "The stream is already grabbing.");
                }
                uint size = (uint)Camera.Int("PayloadSize");
                for (int i = 0; i < bufferCount; i++)
                {
                    StreamBuffer buffer = new StreamBuffer(this, size, allocator);
                    announced.Add(buffer);
                    queued.Enqueue(buffer);
                }
                started = true;
                toAcquire = count;
                frameID = 0;
                NumDelivered = NumUnderrun = NumStarted = 0;
                deliveries.Clear();
                clock.Restart();
            }
            Events.Start();
            thread = new Thread(Run) { IsBackground = true, Name = ID };
            thread.Start();
        }

        /// <summary>Stops delivery and lets the buffers go; a buffer the caller still holds goes when it is given back.</summary>
        public void Stop()
        {
            lock (gate)
            {
                if (!started)
                {
                    return;
                }
                started = false;
                Monitor.PulseAll(gate);
            }
            if (thread != Thread.CurrentThread)
            {
                thread.Join();
            }
            Events.Stop();
            lock (gate)
            {
                queued.Clear();
                output.Clear();
                lent.AddRange(announced.Where(b => b.Held));
                foreach (StreamBuffer buffer in announced.Where(b => !b.Held))
                {
                    buffer.Dispose();
                }
                announced.Clear();
            }
        }

        void Run()
        {
            long due = 0;
            while (true)
            {
                StreamBuffer buffer;
                ulong id;
                lock (gate)
                {
                    if (!started || NumDelivered >= toAcquire)
                    {
                        return;
                    }
                    if (!Camera.Acquiring)
                    {
                        due = 0;
                        Monitor.Wait(gate, 1);
                        continue;
                    }
                    long period = (long)(((GenApi.FloatNode)Camera.NodeMap.GetNode("ExposureTime")).Value * Stopwatch.Frequency / 1e6);
                    due = due == 0 ? clock.ElapsedTicks + period : due;
                    long wait = (due - clock.ElapsedTicks) * 1000 / Stopwatch.Frequency;
                    if (wait > 0)
                    {
                        Monitor.Wait(gate, (int)Math.Min(wait, 50));
                        continue;
                    }
                    // The next frame falls due a period on, or at once when this one came late.
                    due = Math.Max(due + period, clock.ElapsedTicks);
                    NumStarted++;
                    id = frameID++;
                    if (queued.Count == 0)
                    {
                        NumUnderrun++;
                        continue;
                    }
                    buffer = queued.Dequeue();
                }
                buffer.Fill(id, (ulong)(clock.ElapsedTicks * (double)Camera.TimestampFrequency / Stopwatch.Frequency));
                lock (gate)
                {
                    if (!started)
                    {
                        return;
                    }
                    output.Enqueue(buffer);
                    NumDelivered++;
                    deliveries.Enqueue(clock.ElapsedTicks);
                    Monitor.PulseAll(gate);
                }
                Events.Raise(new EventParam(EStCallbackType_t.GenTLEvent_DataStreamNewBuffer));
            }
        }

        /// <summary>The next delivered buffer, waiting up to timeout ms; null when none came.</summary>
        public StreamBuffer Retrieve(uint timeout)
        {
            Stopwatch waited = Stopwatch.StartNew();
            lock (gate)
            {
                while (output.Count == 0)
                {
                    long left = timeout - waited.ElapsedMilliseconds;
                    if (left <= 0)
                    {
                        return null;
                    }
                    Monitor.Wait(gate, (int)left);
                }
                StreamBuffer buffer = output.Dequeue();
                buffer.Held = true;
                return buffer;
            }
        }

        /// <summary>
        /// The caller gave a retrieved buffer back: its image may no longer be used, and it is
        /// queued again while the stream holds it, or goes when the stream already let it go.
        /// </summary>
        public void GiveBack(StreamBuffer buffer)
        {
            lock (gate)
            {
                buffer.Image?.Release();
                buffer.Held = false;
                if (announced.Contains(buffer))
                {
                    queued.Enqueue(buffer);
                }
                else
                {
                    lent.Remove(buffer);
                    buffer.Dispose();
                }
            }
        }

        public override void Dispose()
        {
            Stop();
            lock (gate)
            {
                foreach (StreamBuffer buffer in lent)
                {
                    buffer.FreeMemory();
                }
            }
            Device.Streams.Remove(this);
            if (allocator != IntPtr.Zero)
            {
                IStAllocator.OnDeregister(allocator);
            }
            Port.Dispose();
            base.Dispose();
        }
    }

    /// <summary>A buffer of a data stream and the frame it last received.</summary>
    public class StreamBuffer : NativeBacked
    {
        readonly IntPtr allocator;
        readonly object context;
        GCHandle pinned;

        public StreamBuffer(DataStream stream, uint size, IntPtr allocator)
        {
            Stream = stream;
            this.allocator = allocator;
            Memory = allocator == IntPtr.Zero ? new byte[size] : IStAllocator.Allocate(allocator, size, out context);
            pinned = GCHandle.Alloc(Memory, GCHandleType.Pinned);
        }

        public DataStream Stream { get; }
        public byte[] Memory { get; }
        public object Context => context;
        public IntPtr BaseAddress => pinned.AddrOfPinnedObject();
        public Image Image { get; private set; }
        public ulong FrameID { get; private set; }
        public ulong Timestamp { get; private set; }
        public uint OffsetX { get; private set; }
        public uint OffsetY { get; private set; }
        public long SizeFilled => Image == null ? 0 : Image.Width * Image.Height * Image.PixelBytes;
        /// <summary>Retrieved by the caller and not yet given back.</summary>
        public bool Held { get; set; }
        public GenApi.NodeMap ChunkNodeMap { get; } = new GenApi.NodeMap();

        /// <summary>The camera's current image settings and test pattern for this frame.</summary>
        public void Fill(ulong frameID, ulong timestamp)
        {
            Camera camera = Stream.Camera;
            FrameID = frameID;
            Timestamp = timestamp;
            OffsetX = (uint)camera.Int("OffsetX");
            OffsetY = (uint)camera.Int("OffsetY");
            Image?.Release();
            Image = new Image((uint)camera.Int("Width"), (uint)camera.Int("Height"), camera.Format, Memory);
            Image.FillPattern(frameID, OffsetX, OffsetY);
        }

        /// <summary>Gives the memory back to the allocator it came from, once.</summary>
        public void FreeMemory()
        {
            Image?.Release();
            if (pinned.IsAllocated)
            {
                pinned.Free();
                if (allocator != IntPtr.Zero)
                {
                    IStAllocator.Deallocate(allocator, (uint)Memory.Length, context);
                }
            }
        }

        public override void Dispose()
        {
            FreeMemory();
            ChunkNodeMap.Dispose();
            base.Dispose();
        }
    }

    public unsafe partial struct IStDevice
    {
        public uint GetDataStreamCount() => 1;
        public IStDataStreamReleasable* CreateIStDataStream(uint index) => ModuleEvents.Guard(Self, s => s.OpenStream(index, IntPtr.Zero)).As<IStDataStreamReleasable>();
        public IStDataStreamReleasable* CreateIStDataStream(uint index, IStAllocator* allocator) => ModuleEvents.Guard(Self, s => s.OpenStream(index, (IntPtr)allocator)).As<IStDataStreamReleasable>();
        public void AcquisitionStart() => Self.Camera.Acquiring = true;
        public void AcquisitionStop() => Self.Camera.Acquiring = false;
    }

    public unsafe partial struct IStDataStream
    {
        DataStream Self => Native.Of<DataStream>(handle);
        public IStDevice* GetIStDevice() => Self.Device.As<IStDevice>();
        public IStPort* GetIStPort() => Self.Port.As<IStPort>();
        public IStDataStreamInfo* GetIStDataStreamInfo() => (IStDataStreamInfo*)Self.Block;
        public uint GetStreamBufferCount() => Self.BufferCount;
        public void SetStreamBufferCount(uint count) => ModuleEvents.Guard(Self, s => s.BufferCount = count);
        public bool IsGrabbing() => Self.IsGrabbing;
        public double GetCurrentFPS() => Self.CurrentFPS;
        public double GetCurrentBPS() => Self.CurrentBPS;
        public void StartAcquisition(ulong count, int flags) => ModuleEvents.Guard(Self, s => s.Start(count));
        public void StopAcquisition(int flags) => Self.Stop();

        /// <summary>EStTimeoutHandling_t: 0 returns null after the timeout, 1 fails with the SDK's timeout.</summary>
        public IStStreamBufferReleasable* RetrieveBuffer(uint timeout, EStTimeoutHandling_t handling)
        {
            StreamBuffer buffer = Self.Retrieve(timeout);
            if (buffer == null && (int)handling != 0)
            {
                throw ModuleEvents.Failed(Self, new GenTLException(GenTLException.GC_ERR_TIMEOUT, $"No buffer was delivered within {timeout} ms."));
            }
            return buffer == null ? null : buffer.As<IStStreamBufferReleasable>();
        }
    }

    public unsafe partial struct IStDataStreamReleasable
    {
        public void Release() => Native.Of<DataStream>(handle).Dispose();
    }

    /// <summary>The info of a data stream is read from the stream itself.</summary>
    public unsafe partial struct IStDataStreamInfo
    {
        DataStream Self => Native.Of<DataStream>(handle);
        public sbyte* GetID() => Native.CStr(Self.ID);
        public ulong GetNumDelivered() => Self.NumDelivered;
        public ulong GetNumUnderrun() => Self.NumUnderrun;
        public uint GetNumAnnounced() => Self.NumAnnounced;
        public uint GetNumQueued() => Self.NumQueued;
        public uint GetNumAwaitDelivery() => Self.NumAwaitDelivery;
        public ulong GetNumStarted() => Self.NumStarted;
        public long GetPayloadSize() => Self.Camera.Int("PayloadSize");
        public bool IsGrabbing() => Self.IsGrabbing;
        public bool DefinesPayloadSize() => true;
        public sbyte* GetTLType() => Native.CStr(Self.Camera.TLType);
        public uint GetNumChunksMax() => 0;
        public uint GetBufAnnounceMin() => 1;
        public uint GetBufAlignment() => 1;
    }

    public unsafe partial struct IStStreamBuffer
    {
        StreamBuffer Self => Native.Of<StreamBuffer>(handle);
        public IStDataStream* GetIStDataStream() => Self.Stream.As<IStDataStream>();
        public IStPort* GetIStPort() => Self.Stream.Port.As<IStPort>();
        public IStStreamBufferInfo* GetIStStreamBufferInfo() => (IStStreamBufferInfo*)Self.Block;
        public IStImage* GetIStImage() => Self.Image.As<IStImage>();
        public IntPtr GetChunkINodeMap() => Self.ChunkNodeMap.Handle;
    }

    public unsafe partial struct IStStreamBufferReleasable
    {
        public void Release() => Native.Of<StreamBuffer>(handle).Stream.GiveBack(Native.Of<StreamBuffer>(handle));
    }

    /// <summary>The info of a stream buffer: the values of the frame it holds.</summary>
    public unsafe partial struct IStStreamBufferInfo
    {
        StreamBuffer Self => Native.Of<StreamBuffer>(handle);
        public object GetUserContext() => Self.Context;
        public ulong GetTimestamp() => Self.Timestamp;
        public ulong GetTimestampNS() => (ulong)(Self.Timestamp * 1e9 / Camera.TimestampFrequency);
        public bool IsQueued() => !Self.Held;
        public bool IsAcquiring() => false;
        /// <summary>
        /// In this stub every frame is filled whole, so IsIncomplete is always false; a real GenTL
        /// stream reports a buffer that the transport delivered incomplete.
        /// </summary>
        public bool IsIncomplete() => false;
        public sbyte* GetTLType() => Native.CStr(Self.Stream.Camera.TLType);
        public uint GetWidth() => Self.Image.Width;
        public uint GetHeight() => Self.Image.Height;
        public uint GetXOffset() => Self.OffsetX;
        public uint GetYOffset() => Self.OffsetY;
        public uint GetXPadding() => 0;
        public uint GetYPadding() => 0;
        public ulong GetFrameID() => Self.FrameID;
        public bool IsImagePresent() => Self.Image != null;
        public uint GetPayloadType() => 1;
        public ulong GetPixelFormatNameSpace() => 2;
        public ulong GetPixelFormat() => (ulong)(uint)Self.Image.Format;
        public uint GetDeliveredImageHeight() => Self.Image.Height;
        public long GetDeliveredChunkPayloadSize() => 0;
        public ulong GetChunkLayoutID() => 0;
        public sbyte* GetFileName() => Native.CStr("");
        public int GetPixelEndianness() => BitConverter.IsLittleEndian ? 1 : 2;
        public long GetDataSize() => Self.SizeFilled;
        public long GetSizeFilled() => Self.SizeFilled;
        public bool IsDataLargerThanBuffer() => false;
        /// <summary>
        /// This stub delivers no chunk data, so HasChunkData is always false and the chunk node map
        /// stays empty; a real camera with chunks enabled delivers chunk data with its frames.
        /// </summary>
        public bool HasChunkData() => false;
        public IntPtr GetBaseAddress() => Self.BaseAddress;
        public long GetBufferSize() => Self.Memory.Length;
        public bool IsNewData() => Self.Held;
        public uint GetImageOffset() => 0;
    }
}
