/*
 * Interfaces that make up the managed surface of an image-acquisition library; they declare
 * contracts and hold no code of their own. Objects form a chain from IStSystem through
 * IStInterface and IStDevice to IStDataStream, and each exposes a getter back to its parent, while
 * devices and streams are created by index or ID through Create methods that return concrete
 * classes. Images pass as IStImage values through IStFilter.Filter, or through
 * IStConverter.Convert into a caller-supplied IStImageBuffer, and display windows take images,
 * graph data or node maps. Converters, filters, filers, interfaces, devices and data streams
 * inherit IStRegisterCallback, so a callback is registered and later removed through the IntPtr
 * handle that registration returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;


namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The error callback parameter gives the handler both the video filer that raised the event
    /// and a GenApi exception object, so one handler registered on several filers can tell which
    /// one failed.
    /// </summary>
    public interface IStCallbackParamStApiIPVideoFilerError : IStCallbackParamBase
    {
        IStVideoFiler GetIStVideoFiler();
        GenApiDotNET.GenericException GetException();
    }

    /// <summary>
    /// The open-event parameter also carries the filer, plus a read-only file name string tied to
    /// the event.
    /// </summary>
    public interface IStCallbackParamStApiIPVideoFilerOpen : IStCallbackParamBase
    {
        IStVideoFiler GetIStVideoFiler();
        String FileName { get; }
    }

    /// <summary>
    /// The device-list-updated parameter hands back the IStInterface the event concerns; a handler
    /// can query it again through DeviceCount and GetIStDeviceInfo.
    /// </summary>
    public interface IStCallbackParamStApiTLDeviceListUpdated : IStCallbackParamBase
    {
        IStInterface GetIStInterface();
    }


    /// <summary>
    /// Closing events also identify their IStInterface, through the same getter shape as the
    /// device-list parameter.
    /// </summary>
    public interface IStCallbackParamStApiTLInterfaceClosing : IStCallbackParamBase
    {
        IStInterface GetIStInterface();
    }


    /// <summary>
    /// Interface-list events work at system level, so this parameter returns an IStSystem rather
    /// than an IStInterface.
    /// </summary>
    public interface IStCallbackParamStApiTLInterfaceListUpdated : IStCallbackParamBase
    {
        IStSystem GetIStSystem();
    }

    
    /// <summary>
    /// Threshold and suppression values are each addressed by a part selector, so every get and set
    /// pair takes the selector first; values are UInt32 and cannot be negative.
    /// </summary>
    public interface IStChromaSuppressionFilter : IStFilter
    {
        UInt32 GetThresholdValue(eStChromaSuppressionPartSelector chromaSuppressionPartSelector);
        void SetThresholdValue(eStChromaSuppressionPartSelector chromaSuppressionPartSelector, UInt32 value);
        UInt32 GetSuppressionValue(eStChromaSuppressionPartSelector chromaSuppressionPartSelector);
        void SetSuppressionValue(eStChromaSuppressionPartSelector chromaSuppressionPartSelector, UInt32 value);
    }

    
    /// <summary>
    /// Combines a selector-indexed table of double coefficients with scalar hue and saturation
    /// corrections and an on/off flag.
    /// </summary>
    public interface IStColorTransformationFilter : IStFilter
    {
        bool ColorTransformationEnable
        {
            // U1 on the getter's return and on the setter's parameter keeps both directions one
            // byte wide; without either one, the default boolean marshaling, which is wider than
            // one byte, would apply on that side.
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        Double GetColorTransformationValue(eStColorTransformationValueSelector colorTransformationValueSelector);
        void SetColorTransformationValue(eStColorTransformationValueSelector colorTransformationValueSelector, Double value);

        Double HueCorrection
        {
            get;
            set;
        }

        Double SaturationCorrection
        {
            get;
            set;
        }
    }


    /// <summary>
    /// Convert reads a source IStImage and writes into a destination buffer the caller supplies,
    /// unlike IStFilter.Filter, which returns an image. CopySettings takes another IStConverter, so
    /// settings move between instances of the same interface, and LinePitchAlignment is an unsigned
    /// setting.
    /// </summary>
    public interface IStConverter : IStRegisterCallback
    {
        IStConverterInfo GetIStConverterInfo();
        void Convert(IStImage srcImage, IStImageBuffer dstImageBuffer);
        GenApiDotNET.INodeMap GetINodeMap();
        UInt32 LinePitchAlignment { get; set; }
        void CopySettings(IStConverter converter);
        IntPtr Handle { get; }
    }


    /// <summary>
    /// IsSupported lets a caller check a pixel format against the converter described by this info
    /// object; the bool crosses interop as one byte.
    /// </summary>
    public interface IStConverterInfo
    {
        eStConverterType ConverterType { get; }
        String ConverterName { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSupported(eStPixelFormatNamingConvention pixelFormatNamingConvention);
    }


    /// <summary>
    /// Inherits both callback registration and event-thread control. RetrieveBuffer and
    /// StartAcquisition come as overloads that drop trailing parameters; the timeout is a UInt32,
    /// the acquisition count is a UInt64, and a retrieved buffer comes back as a concrete
    /// CStStreamBuffer.
    /// </summary>
    public interface IStDataStream : IStRegisterCallback, IStEventCtrl
    {
        IStDevice GetIStDevice();
        IStPort GetIStPort();
        IStDataStreamInfo GetIStDataStreamInfo();
        UInt32 StreamBufferCount { get; set; }

        bool IsGrabbing
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }

        Double CurrentFPS { get; }
        Double CurrentBPS { get; }
        /// <summary>
        /// The two RetrieveBuffer overloads differ only in whether an eStTimeoutHandling value is
        /// passed; the shorter one leaves that choice to the implementation.
        /// </summary>
        CStStreamBuffer RetrieveBuffer(UInt32 timeoutTime, eStTimeoutHandling timeoutHandling);
        CStStreamBuffer RetrieveBuffer(UInt32 timeoutTime);
        /// <summary>
        /// Three shapes: count with start flags, count alone, or no arguments. What the shorter
        /// forms use for the omitted values is up to the implementation.
        /// </summary>
        void StartAcquisition(UInt64 numToAcquire, eAcqStartFlags acqStartFlags);
        void StartAcquisition(UInt64 numToAcquire);
        void StartAcquisition();
        /// <summary>
        /// Stopping mirrors starting, with an optional eAcqStopFlags argument.
        /// </summary>
        void StopAcquisition(eAcqStopFlags acqStopFlags);
        void StopAcquisition();
    }


    /// <summary>
    /// Delivered, underrun and started counters are UInt64, while announced, queued and
    /// awaiting-delivery counts are UInt32. PayloadSize is a signed Int64, and DefinesPayloadSize
    /// is a one-byte boolean.
    /// </summary>
    public interface IStDataStreamInfo
    {
        string ID { get; }
        UInt64 NumDelivered { get; }
        UInt64 NumUnderrun { get; }
        UInt32 NumAnnounced { get; }
        UInt32 NumQueued { get; }
        UInt32 NumAwaitDelivery { get; }
        UInt64 NumStarted { get; }
        Int64 PayloadSize { get; }

        bool IsGrabbing
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }

        bool DefinesPayloadSize
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }

        String TLType { get; }
        UInt32 NumChunksMax { get; }
        UInt32 BufAnnounceMin { get; }
        UInt32 BufAlignment { get; }
    }



    /// <summary>
    /// GetDetectionResult has three shapes: one returns the result array directly, one reports only
    /// a count through an out UInt32, and one takes a count and fills an out array. Each shape also
    /// reports a detection status through an out parameter. ClearDetectionResult takes and returns
    /// nothing.
    /// </summary>
    public interface IStDefectivePixelDetectionFilter : IStFilter
    {
        /// <summary>
        /// The CA1061 suppression on the return value is code-analysis metadata and has no effect
        /// at run time.
        /// </summary>
        [return: SuppressMessage( "Microsoft.Design", "CA1061:DoNotHideBaseClassMethods" )]
        CStDefectivePixelInformation[] GetDetectionResult(out eStDefectivePixelDetectionStatus defectivePixelDetectionStatus);
        void GetDetectionResult(out eStDefectivePixelDetectionStatus defectivePixelDetectionStatus, UInt32 count, [SuppressMessage( "Microsoft.Design", "CA1021:AvoidOutParameters" )] out CStDefectivePixelInformation[] defectivePixelInfoList);
        void GetDetectionResult(out eStDefectivePixelDetectionStatus defectivePixelDetectionStatus, out UInt32 count);
        void ClearDetectionResult();

        /// <summary>
        /// Thresholds are doubles indexed by a target selector, while averaging area, peripheral
        /// area size and maximum pixel count are plain properties.
        /// </summary>
        double GetThreshold(eStDefectivePixelDetectionThresholdTarget defectivePixelDetectionThresholdTarget);
        void SetThreshold(eStDefectivePixelDetectionThresholdTarget defectivePixelDetectionThresholdTarget, double value);
        eStDefectivePixelDetectionAveragingArea DefectivePixelDetectionAveragingArea { get; set; }
        UInt32 PeripheralAreaSize { get; set; }
        UInt32 MaximumPixelCount { get; set; }
    }






    /// <summary>
    /// Exposes local and remote IStPort objects through separate getters, along with its info and
    /// its parent interface. Stream creation is by UInt32 index, and IsDeviceLost is a read-only
    /// one-byte flag.
    /// </summary>
    public interface IStDevice : IStRegisterCallback, IStEventCtrl
    {
        IStInterface GetIStInterface();
        IStPort GetLocalIStPort();
        IStDeviceInfo GetIStDeviceInfo();
        IStPort GetRemoteIStPort();
        UInt32 DataStreamCount { get; }
        /// <summary>
        /// The fullest overload takes an IStAllocatorManaged; the shorter forms drop the allocator
        /// first and then the index.
        /// </summary>
        CStDataStream CreateStDataStream(UInt32 index, IStAllocatorManaged allocator);
        CStDataStream CreateStDataStream(UInt32 index);
        CStDataStream CreateStDataStream();
        /// <summary>
        /// Device-level start and stop take no arguments, unlike the stream-level overloads that
        /// take counts and flags.
        /// </summary>
        void AcquisitionStart();
        void AcquisitionStop();

        bool IsDeviceLost
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }
    }


    /// <summary>
    /// Every identity field is a read-only string except AccessStatus, which is an enum, and
    /// TimestampFrequency, which is a UInt64.
    /// </summary>
    public interface IStDeviceInfo
    {
        String ID { get; }
        String Vendor { get; }
        String Model { get; }
        String TLType { get; }
        String DisplayName { get; }
        eDeviceAccessStatus AccessStatus { get; }
        String UserDefinedName { get; }
        String SerialNumber { get; }
        String Version { get; }
        UInt64 TimestampFrequency { get; }
    }


    /// <summary>
    /// Targets are registered either as one IStSystem or as a CStSystemArray. The selection comes
    /// back through two out parameters, an IStInterface and an IStDeviceInfo, which together give
    /// what IStInterface.CreateStDevice needs: the interface, and a device ID through
    /// IStDeviceInfo.ID.
    /// </summary>
    public interface IStDeviceSelectionWnd : IStWnd
    {
        void RegisterTargetIStSystem(IStSystem system);
        void RegisterTargetStSystemList(CStSystemArray systemArray);
        void GetSelectedDeviceInfo([SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]out IStInterface iInterface, [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]out IStDeviceInfo deviceInfo);
    }




    /// <summary>
    /// Draws into a caller-provided IStImageBuffer instead of returning a new image.
    /// </summary>
    public interface IStDrawingTool
    {
        void DrawOnIStImageBuffer(IStImageBuffer imageBuffer);
    }



    /// <summary>
    /// Strength is a double and Threshold an unsigned integer.
    /// </summary>
    public interface IStEdgeEnhancementFilter : IStFilter
    {
        Double Strength { get; set; }
        UInt32 Threshold { get; set; }
    }


    /// <summary>
    /// Start and stop are separate calls without arguments; pairing them is left to the caller.
    /// </summary>
    public interface IStEventCtrl
    {
        void StartEventAcquisitionThread();
        void StopEventAcquisitionThread();
    }



    /// <summary>
    /// Settings enter the bag from a node map, a string or a file, and leave it through Load into a
    /// node map, SaveToString or SaveToFile. StoreNodeMapToBag returns an Int64, with or without a
    /// cap on persist-script entries.
    /// </summary>
    public interface IStFeatureBag
    {
        Int64 StoreNodeMapToBag(GenApiDotNET.INodeMap nodeMap, Int32 maxNumPersistScriptEntries);
        Int64 StoreNodeMapToBag(GenApiDotNET.INodeMap nodeMap);

        void StoreStringToBag(String features);

        void StoreFileToBag([SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "0" )] String fileName);

        /// <summary>
        /// The fullest Load overload adds an out String[] error list that the shorter overloads do
        /// not expose. The verify flag and the result both marshal as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Load(GenApiDotNET.INodeMap nodeMap, [MarshalAs(UnmanagedType.U1)]bool verify, [SuppressMessage( "Microsoft.Design", "CA1021:AvoidOutParameters" )]out String[] errorList);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Load(GenApiDotNET.INodeMap nodeMap, [MarshalAs(UnmanagedType.U1)]bool verify);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Load(GenApiDotNET.INodeMap nodeMap);

        /// <summary>
        /// SaveToString hands back its text through an out parameter instead of a return value.
        /// </summary>
        void SaveToString([SuppressMessage( "Microsoft.Design", "CA1021:AvoidOutParameters" )]out String features);

        void SaveToFile([SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "0" )] String fileName);
    }


    /// <summary>
    /// Filer counterpart of IStFilter and IStConverter: info, node map, settings copy and handle,
    /// with no processing method declared here.
    /// </summary>
    public interface IStFiler : IStRegisterCallback
    {
        IStFilerInfo GetIStFilerInfo();
        GenApiDotNET.INodeMap GetINodeMap();
        void CopySettings(IStFiler filer);
        IntPtr Handle { get; }
    }


    public interface IStFilerInfo
    {
        eStFilerType FilerType { get; }
        String FilerName { get; }
    }


    /// <summary>
    /// Filter takes one IStImage and returns one, so a result can be passed straight into the next
    /// filter. Every specific filter interface in this namespace extends this one and so also
    /// inherits callback registration.
    /// </summary>
    public interface IStFilter : IStRegisterCallback
    {
        IStFilterInfo GetIStFilterInfo();
        IStImage Filter(IStImage image);
        GenApiDotNET.INodeMap GetINodeMap();
        void CopySettings(IStFilter filter);
        IntPtr Handle { get; }
    }


    /// <summary>
    /// Same shape as IStConverterInfo: a type enum, a name, and a one-byte support check per pixel
    /// format.
    /// </summary>
    public interface IStFilterInfo
    {
        eStFilterType FilterType { get; }
        String FilterName { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSupported(eStPixelFormatNamingConvention pixelFormatNamingConvention);
    }



    /// <summary>
    /// Holds a correction mode enum, a one-byte calibration flag and an unsigned calibration
    /// target.
    /// </summary>
    public interface IStFlatFieldCorrectionFilter : IStFilter
    {
        eStFlatFieldCorrectionMode FlatFieldCorrectionMode
        {
            get;
            set;
        }

        bool CalibrationEnable
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        UInt32 CalibrationTargetValue
        {
            get;
            set;
        }
    }


    /// <summary>
    /// The gamma value is a double.
    /// </summary>
    public interface IStGammaCorrectionFilter : IStFilter
    {
        Double GammaValue { get; set; }
    }



    /// <summary>
    /// GetDataArray returns Object, so the caller must cast it; NumberDataType reports the number
    /// type. Extra info is read through two lookups split by value type, one with UInt32 selectors
    /// and one with Float64 selectors.
    /// </summary>
    public interface IStGraphData
    {
        eStGraphDataType GraphDataType { get; }
        eStNumberDataType NumberDataType { get; }

        UInt32 DataCount { get; }

        [SuppressMessage( "Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays" )]
        Object GetDataArray();

        Object UserContext { get; }
        UInt32 GetGraphDataInfoUint32(eStGraphDataInfoUint32 graphDataInfo);
        Double GetGraphDataInfoFloat64(eStGraphDataInfoFloat64 graphDataInfoF);
    }


    /// <summary>
    /// Wraps one IStGraphData together with a buffer size and an untyped buffer array.
    /// </summary>
    public interface IStGraphDataBuffer
    {
        IStGraphData GetIStGraphData();
        UInt32 BufferSize { get; }

        [SuppressMessage( "Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays" )]
        Object GetBufferArray();

        IntPtr Handle { get; }
    }


    /// <summary>
    /// Buffers are fetched by UInt32 index, and GraphDataBufferCount reports how many exist.
    /// IsSaveSupported and Save take the same format enum, so a format can be checked before
    /// saving.
    /// </summary>
    public interface IStGraphDataBufferList
    {
        UInt32 GraphDataBufferCount { get; }
        IStGraphDataBuffer GetIStGraphDataBuffer(UInt32 index);

        [return: MarshalAs( UnmanagedType.U1 )]
        bool IsSaveSupported(eStGraphDataFileFormat graphDataFileFormat);
        void Save(eStGraphDataFileFormat graphDataFileFormat, [SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "0" )] String fileName);
        
        IntPtr Handle { get; }
    }


    /// <summary>
    /// Adds the mutating side: loading from a file, building a list from a component count, copying
    /// another list, and fetching a resizable buffer by index. IsLoadSupported takes a format, but
    /// Load takes only a file name.
    /// </summary>
    public interface IStGraphDataBufferListResizable : IStGraphDataBufferList
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsLoadSupported(eStGraphDataFileFormat graphDataFileFormat);
        void Load([SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "0" )] String fileName);
        
        void CreateBufferList(UInt32 componentCount);
        void CopyGraphDataBufferList(IStGraphDataBufferList graphDataBufferList);
        IStGraphDataBufferResizable GetIStGraphDataBufferResizable(UInt32 index);
    }


    /// <summary>
    /// Resize takes both a number type and a count, so the element type can change along with the
    /// length; the two setters mirror the typed getters on IStGraphData.
    /// </summary>
    public interface IStGraphDataBufferResizable : IStGraphDataBuffer
    {
        void CopyGraphData(IStGraphDataBuffer graphDataBuffer);
        void Resize(eStNumberDataType numberDataType, UInt32 dataCount);
        void SetGraphDataInfoUint32(eStGraphDataInfoUint32 graphDataInfo , UInt32 value);
        void SetGraphDataInfoFloat64(eStGraphDataInfoFloat64 graphDataInfoF, Double value);
    }


    /// <summary>
    /// The region of interest is a mode plus UInt32 offsets and size; results are read through
    /// GetIStGraphDataBufferList.
    /// </summary>
    public interface IStGraphDataFilter : IStFilter
    {
        eStROIMode ROIMode { get; set; }
        UInt32 OffsetX { get; set; }
        UInt32 OffsetY { get; set; }
        UInt32 Width { get; set; }
        UInt32 Height { get; set; }
        eStGraphDataType GraphDataType { get; set; }
        IStGraphDataBufferList GetIStGraphDataBufferList();
    }


    /// <summary>
    /// Draw takes an IntPtr hDC with a width and height. GetIStImage renders into a caller buffer,
    /// either at an explicit size or through the shorter overload.
    /// </summary>
    public interface IStGraphDisplayWnd : IStWnd
    {
        void RegisterIStGraphDataBufferList(IStGraphDataBufferList graphDataBufferList);
        void Draw(IntPtr hDC, UInt32 width, UInt32 height);
        void GetIStImage(IStImageBuffer imageBuffer, UInt32 imageWidth, UInt32 imageHeight);
        void GetIStImage(IStImageBuffer imageBuffer);
    }



    /// <summary>
    /// Geometry is given as width, height, line pitch and plane pitch. Pixel data is exposed both
    /// as a byte array and as an untyped ImageData object with an ImageOffset, and single
    /// components can be cleared, imported from another image or exported into a buffer.
    /// </summary>
    public interface IStImage
    {
        UInt32 ImageWidth { get; }
        UInt32 ImageHeight { get; }
        UInt32 ImageLinePitch { get; }
        UInt32 ImagePlanePitch { get; }
        eStPixelFormatNamingConvention ImagePixelFormat { get; }
        
        [SuppressMessage( "Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays" )]
        Byte[] GetByteArray();

        Object ImageData { get; }
        UInt32 ImageOffset { get; }
        Object UserContext { get; }
        /// <summary>
        /// Region coordinates and sizes are UInt32, so a negative offset cannot be expressed.
        /// </summary>
        IStImage GetROIImage(UInt32 x, UInt32 y, UInt32 width, UInt32 height);
        IStPixelComponentValue GetIStPixelComponentValue(UInt32 x, UInt32 y);
        void ClearComponentData(eStPixelComponent pixelComponent);
        void ImportComponentData(eStPixelComponent pixelComponent, IStImage image);
        void ExportComponentData(eStPixelComponent pixelComponent, IStImageBuffer imageBuffer);

        /// <summary>
        /// IsSameImage compares against another IStImage and returns a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSameImage(IStImage image);

        IntPtr Handle { get; }
    }


    /// <summary>
    /// GetAveragedImage writes into a caller buffer, optionally with a bit count per component;
    /// ClearImageData takes no arguments, and FrameCount is read-only.
    /// </summary>
    public interface IStImageAveragingFilter : IStFilter
    {
        void GetAveragedImage(IStImageBuffer imageBuffer, UInt32 eachComponentBitsCount);
        void GetAveragedImage(IStImageBuffer imageBuffer);
        void ClearImageData();
        UInt32 FrameCount { get; }
    }


    /// <summary>
    /// CreateBuffer sizes the buffer from width, height and pixel format, with an optional
    /// memory-initialization choice. StoreComputedImage combines two images by an operation type
    /// into a given destination pixel format, and BufferSize is a signed Int64.
    /// </summary>
    public interface IStImageBuffer
    {
        void CreateBuffer(UInt32 width, UInt32 height, eStPixelFormatNamingConvention pixelFormatNamingConvention, eStMemoryInitialization memoryInitialization);
        void CreateBuffer(UInt32 width, UInt32 height, eStPixelFormatNamingConvention pixelFormatNamingConvention);
        IStImage GetIStImage();
        void CopyImage(IStImage image);
        void StoreComputedImage(eStOperationType operationType, eStPixelFormatNamingConvention destPixelFormat, IStImage image1, IStImage image2);
        Int64 BufferSize { get; }

        [SuppressMessage( "Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays" )]
        Object BufferData { get; }

        IntPtr Handle { get; }
    }


    /// <summary>
    /// Holds a registered image and a converted one behind separate getters, plus scroll, zoom,
    /// refresh and color settings. HasImage is a one-byte flag.
    /// </summary>
    public interface IStImageDisplayWnd : IStWnd
    {
        void RegisterIStImage(IStImage image);

        bool HasImage
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }
        IStImage GetRegisteredIStImage();
        IStImage GetConvertedIStImage();
        /// <summary>
        /// Because x and y are ref, they are read as input and may be overwritten, so callers must
        /// pass variables rather than literals.
        /// </summary>
        void ScreenToImage(ref Int32 x, ref Int32 y);
        IStPixelFormatConverter GetIStPixelFormatConverter();
        eStPreviewPixelFormatMode PreviewPixelFormatMode { get; set; }
        Int32 ScrollHMaximum { get; }
        Int32 ScrollHPosition { get; set; }
        Int32 ScrollVMaximum { get; }
        Int32 ScrollVPosition { get; set; }
        Int32 RefreshInterval { get; set; }
        eStZoomMode ZoomMode { get; set; }
        Double ManualZoomMagnification { get; set; }
        eStBackgroundStyle BackgroundStyle { get; set; }
        /// <summary>
        /// Foreground and background colors are plain UInt32 values.
        /// </summary>
        UInt32 ForegroundColor { get; set; }
        UInt32 BackgroundColor { get; set; }
        
        bool BuiltInDrawingToolbar
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool EnableDrawingOnSavingImage
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        IStDrawingTool GetIStDrawingTool();
        /// <summary>
        /// A stream buffer is registered by raw IntPtr handle rather than through an interface; the
        /// release call takes no arguments.
        /// </summary>
        void RegisterCStStreamBuffer(IntPtr handle);
        void ReleaseRegisteredCStStreamBuffer();
    }


    /// <summary>
    /// UpdateDeviceList returns a one-byte boolean and uses a UInt64 timeout property. Devices are
    /// listed by UInt32 index, IsDeviceAvailable checks an index against access flags, and
    /// CreateStDevice picks a device by string ID or by index, each with optional access flags.
    /// </summary>
    public interface IStInterface : IStRegisterCallback, IStEventCtrl
    {
        IStSystem GetIStSystem();
        IStPort GetIStPort();
        IStInterfaceInfo GetIStInterfaceInfo();

        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateDeviceList();

        UInt64 UpdateDeviceListTimeout { get; set; }
        UInt32 DeviceCount { get; }
        IStDeviceInfo GetIStDeviceInfo(UInt32 index);

        [return: MarshalAs( UnmanagedType.U1 )]
        bool IsDeviceAvailable(UInt32 index, eDeviceAccessFlags deviceAccessFlags);
        CStDevice CreateStDevice(String deviceID, eDeviceAccessFlags deviceAccessFlags);
        CStDevice CreateStDevice(String deviceID);
        CStDevice CreateStDevice(UInt32 index, eDeviceAccessFlags deviceAccessFlags);
        CStDevice CreateStDevice(UInt32 index);
        /// <summary>
        /// CreateFirstStDevice needs no index or ID, only optional access flags.
        /// </summary>
        CStDevice CreateFirstStDevice(eDeviceAccessFlags deviceAccessFlags);
        CStDevice CreateFirstStDevice();
        eStInterfaceType InterfaceType
        {
            get;
        }

    }


    /// <summary>
    /// Interface identity is three read-only strings.
    /// </summary>
    public interface IStInterfaceInfo
    {
        String ID { get; }
        String DisplayName { get; }
        String TLType { get; }
    }


    /// <summary>
    /// The correction-point getters follow the same three shapes as GetDetectionResult: return an
    /// array, report a count, or fill an array of a given count.
    /// </summary>
    public interface IStLevelAdjustmentFilter : IStFilter
    {
        eStLevelAdjustmentMode LevelAdjustmentMode { get; set; }
        eStLevelAdjustmentCorrectionPointsInterpolationMode LevelAdjustmentCorrectionPointsInterpolationMode { get; set; }
        
        [return: SuppressMessage( "Microsoft.Design", "CA1061:DoNotHideBaseClassMethods" )]
        SStLevelAdjustPointInfo[] GetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent);
        void GetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent, UInt32 pointCount, [SuppressMessage( "Microsoft.Design", "CA1021:AvoidOutParameters" )] out SStLevelAdjustPointInfo[] levelAdjustPointList);
        void GetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent, out UInt32 pointCount);
        /// <summary>
        /// The setter accepts any IList&lt;SStLevelAdjustPointInfo&gt;, so both arrays and
        /// List&lt;T&gt; fit.
        /// </summary>
        void SetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent, IList<SStLevelAdjustPointInfo> levelAdjustPointList);
    }



    /// <summary>
    /// RegisterINode returns an IntPtr that DeregisterINode takes back as hRegistered. Most options
    /// are one-byte booleans, and favorite lists are addressed by UInt32 index.
    /// </summary>
    public interface IStNodeMapDisplayWnd : IStWnd
    {
        IntPtr RegisterINode(GenApiDotNET.INode rootNode, String caption);
        void DeregisterINode(IntPtr hRegistered);

        bool AlphabeticMode
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        GenApiDotNET.eVisibility Visibility { get; set; }
        void Expand();
        void Collapse();
        void Refresh();

        bool EnablePolling
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool VisibleAlphabeticMode
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool VisibleExpand
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool VisibleCollapse
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool VisibleRefresh
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool VisiblePolling
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool VisibleVisibility
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool VisibleDescription
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool VisibleDescriptionSampleCode
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool VisibleFilter
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// FilterText is a plain string, set next to the flags that enable filtering and regular
        /// expressions.
        /// </summary>
        String FilterText { get; set; }

        bool EnableFilter
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        bool EnableRegularExpression
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        eStDisplayNodeMaskType DisplayNodeMaskType { get; set; }
        
        String GetFavoriteListName(UInt32 favoriteListIndex);
        
        void SetFavoriteListName(UInt32 favoriteListIndex, String strListName);

        void RegisterFavoriteNode(GenApiDotNET.INode node, UInt32 favoriteListIndex);
        void UnregisterFavoriteNode(GenApiDotNET.INode node, UInt32 favoriteListIndex);
    }


    public interface IStPixelComponentInfo
    {
        /// <summary>
        /// Gets a value of enum for identifying a pixel component.
        /// </summary>
        eStPixelComponent Value { get; }
        /// <summary>
        /// Gets a name of the pixel component.
        /// </summary>
        String Name { get; }
        /// <summary>
        /// Gets a bit count of the pixel component.
        /// </summary>
        UInt32 BitCount { get; }
    }


    /// <summary>
    /// Bit counts per pixel and per component, plane count and pixel increments are UInt32. The Is
    /// flags are one-byte booleans.
    /// </summary>
    public interface IStPixelFormatInfo
    {
        eStPixelFormatNamingConvention Value { get; }
        String Name{ get; }
        String Description { get; }
        UInt32 EachPixelTotalBitCount { get; }
        UInt32 EachComponentTotalBitCount { get;}
        UInt32 EachComponentValidBitCount { get; }
        UInt32 EachPixelTotalComponentCount { get; }
        UInt32 PlaneCount { get; }
        UInt32 PixelIncrementX { get; }
        UInt32 PixelIncrementY { get; }

        bool IsColor
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }

        bool IsMono
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }

        bool IsBayer
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }

        bool IsCompressed
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }
        
        /// <summary>
        /// One overload takes pixel coordinates and the other takes none, so the color filter can
        /// be asked for a given position or without one.
        /// </summary>
        eStPixelColorFilter GetPixelColorFilter(UInt32 x, UInt32 y);
        
        eStPixelColorFilter GetPixelColorFilter();

        bool IsPolarization
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
        }

        eStOrderOfPolarizedFilters OrderOfPolarizedFilters { get; }
    }


    public interface IStPortURLInfo
    {
        /// <summary>
        /// Gets a URL.
        /// </summary>
        String URL { get; }
        /// <summary>
        /// Gets a schema version major.
        /// </summary>
        Int32 SchemaVerMajor { get; }
        /// <summary>
        /// Gets a schema version minor.
        /// </summary>
        Int32 SchemaVerMinor { get; }
        /// <summary>
        /// Gets a file version major.
        /// </summary>
        Int32 FileVerMajor { get; }
        /// <summary>
        /// Gets a file version minor.
        /// </summary>
        Int32 FileVerMinor { get; }
        /// <summary>
        /// Gets a file vesrion sub minor.
        /// </summary>
        Int32 FileVerSubMinor { get; }
        /// <summary>
        /// Gets a register address of XML description file.
        /// </summary>
        UInt64 FileRegisterAddress { get; }
        /// <summary>
        /// Gets a XML description file size.
        /// </summary>
        UInt64 FileSize { get; }
        /// <summary>
        /// Gets a scheme of URL.
        /// </summary>
        Int32 Scheme { get; }
        /// <summary>
        /// Gets a XML description file name.
        /// </summary>
        String FileName { get; }
        /// <summary>
        /// Gets a buffer of SHA1 hash of XML description file.
        /// </summary>
        /// <returns>A buffer of SHA1 hash of XML description file.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        Byte[] GetSha1HashBuffer();
        /// <summary>
        /// This form writes into a caller array, with size passed by ref so the method can read the
        /// caller's value and store a different one.
        /// </summary>
        void GetSha1HashBuffer(Byte[] buffer, ref UInt32 size);
    }


    public interface IStRegisterCallback
    {
        /// <summary>
        /// This overload takes an Object[] beside the handler, which the documented overload omits;
        /// both return the IntPtr that DeregisterCallbackMethod expects.
        /// </summary>
        IntPtr RegisterCallbackMethod(CallbackEventHandler handler, Object[] param);
        /// <summary>
        /// Registers a method to be called when a IStSystem module method is called.
        /// </summary>
        /// <param name="handler">A delegate specifying the callback method to register.</param>
        /// <returns>A handle of registered callback method.</returns>
        IntPtr RegisterCallbackMethod(CallbackEventHandler handler);
        /// <summary>
        /// Deregisters a method that is not called when the method of IStSystem module is called.
        /// </summary>
        /// <param name="handle">A handle of registered callback method.</param>
        void DeregisterCallbackMethod(IntPtr handle);
        /// <summary>
        /// Deregisters all registered methods that are not called when the method of IStSystem module is called.
        /// </summary>
        void DeregisterCallbackMethods();
    }


    /// <summary>
    /// Adds flip and rotation settings on top of IStConverter, so a reverse converter can be passed
    /// wherever a converter is expected.
    /// </summary>
    public interface IStReverseConverter : IStConverter
    {
        /// <summary>
        /// Sets X direction of reading the source buffer.
        /// </summary>
        bool ReverseX
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Sets Y direction of reading the source buffer.
        /// </summary>
        bool ReverseY
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Gets and sets the rotation mode.
        /// </summary>
        eStRotationMode RotationMode { get; set; }
    }  // end of IStReverseConverter


    /// <summary>
    /// Allocate returns an Object and an out context. Deallocate takes a number type, a count and a
    /// context Object, so a caller keeps the context beside the allocation for the matching
    /// Deallocate call. OnDeregister takes no arguments.
    /// </summary>
    public interface IStSpecificTypeAllocatorManaged
    {
        Object Allocate(eStNumberDataType numberDataType, UInt32 count, [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")] out object context);
        void Deallocate(eStNumberDataType numberDataType, UInt32 count, Object context);
        void OnDeregister();
    }
}
