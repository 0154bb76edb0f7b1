// Stand-in for the camera SDK's native declarations (outside code that cannot be had here): the
// native interfaces as opaque structs, and the enums and records the wrappers name. Every native
// object is a block whose first 8 bytes hold the GCHandle of the managed object behind it, so a
// pointer may be cast between an interface and its base. Their calls are in the files beside this.
using System.Runtime.InteropServices;

namespace StApi
{
    public unsafe partial struct CStGenTLErrorException
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct CStWin32ErrorException
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStAllocator
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStBalanceRatioFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamBase
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamGenTLEventError
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorDEV
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorDS
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorIF
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorSB
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamGenTLEventErrorTL
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamGenTLEventNewBuffer
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiGUIEventBaseWnd
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiGUIEventBaseWndClose
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiGUIEventBaseWndError
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiGUIEventDrawing
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiIPVideoFilerClose
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiIPVideoFilerError
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiIPVideoFilerOpen
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiTLDeviceListUpdated
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiTLInterfaceClosing
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStCallbackParamStApiTLInterfaceListUpdated
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStChromaSuppressionFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStColorTransformationFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStConverter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStConverterInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStConverterReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStDataStream
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStDataStreamInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStDataStreamReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStDefectivePixelDetectionFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStDevice
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStDeviceInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStDeviceReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStDeviceSelectionWnd
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStDrawingTool
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStEdgeEnhancementFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStFeatureBagReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStFiler
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStFilerInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStFilerReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStFilterInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStFilterReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStFlatFieldCorrectionFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStGammaCorrectionFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStGraphData
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStGraphDataBuffer
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStGraphDataBufferList
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStGraphDataBufferListResizableReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStGraphDataBufferResizable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStGraphDataBufferResizableReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStGraphDataFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStGraphDisplayWnd
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStImage
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStImageAveragingFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStImageBufferReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStImageDisplayWnd
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStInterface
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStInterfaceInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStLevelAdjustmentFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStNodeMapDisplayWnd
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStNoiseReductionFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStPixelComponentInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStPixelComponentValue
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStPixelFormatConverter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStPixelFormatInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStPort
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStPortInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStPortURLInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStReverseConverter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStSNMeasurementFilter
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStSNMeasurementResult
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStSpecificTypeAllocator
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStStillImageFiler
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStStreamBuffer
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStStreamBufferInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStStreamBufferReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStSystem
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStSystemInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStSystemReleasable
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStVideoFiler
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStWnd
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStWndInfo
    {
        internal System.IntPtr handle;
    }

    public unsafe partial struct IStWndReleasable
    {
        internal System.IntPtr handle;
    }

    /// <summary>A defective pixel: its position, its value, the value it was compared with and their difference in percent of the format's range.</summary>
    public unsafe partial struct _SStDefectivePixelInformation_t
    {
        public uint PosX;
        public uint PosY;
        public double EvaluationValue;
        public double ReferenceValue;
        public double DeltaRatio;
    }

    /// <summary>A correction point of the level adjustment filter: a value before and after.</summary>
    public unsafe partial struct _SStLevelAdjustPointInfo
    {
        public double Input;
        public double Output;
    }

    public enum EStBalanceRatioSelector_t
    {
        StBalanceRatioSelector_Red,
        StBalanceRatioSelector_Green,
        StBalanceRatioSelector_Blue,
        StBalanceRatioSelector_Y,
        StBalanceRatioSelector_Cb,
        StBalanceRatioSelector_Cr,
        StBalanceRatioSelector_Undefined,
    }

    public enum EStChromaSuppressionPartSelector_t
    {
        StChromaSuppressionPartSelector_LowLuminancePart,
        StChromaSuppressionPartSelector_HighLuminancePart,
        StChromaSuppressionPartSelector_Undefined,
    }

    public enum EStColorTransformationValueSelector_t
    {
        StColorTransformationValueSelector_Gain_00,
        StColorTransformationValueSelector_Gain_01,
        StColorTransformationValueSelector_Gain_02,
        StColorTransformationValueSelector_Offset_0,
        StColorTransformationValueSelector_Gain_10,
        StColorTransformationValueSelector_Gain_11,
        StColorTransformationValueSelector_Gain_12,
        StColorTransformationValueSelector_Offset_1,
        StColorTransformationValueSelector_Gain_20,
        StColorTransformationValueSelector_Gain_21,
        StColorTransformationValueSelector_Gain_22,
        StColorTransformationValueSelector_Offset_2,
        StColorTransformationValueSelector_Undefined,
    }

    public enum EStConverterType_t
    {
        StConverterType_PixelFormat,
        StConverterType_Reverse,
    }

    /// <summary>
    /// This stub declares no members, so only cast integers can be passed where a filer type is
    /// expected; the SDK's enum names its filer kinds, such as StFilerType_StillImage.
    /// </summary>
    public enum EStFilerType_t
    {
    }

    public enum EStFilterType_t
    {
        StFilterType_GammaCorrection,
        StFilterType_ColorTransformation,
        StFilterType_EdgeEnhancement,
        StFilterType_BalanceRatio,
        StFilterType_NoiseReduction,
        StFilterType_FlatFieldCorrection,
        StFilterType_ChromaSuppression,
        StFilterType_SNMeasurement,
        StFilterType_GraphData,
        StFilterType_ImageAveraging,
        StFilterType_DefectivePixelDetection,
        StFilterType_LevelAdjustment,
    }

    public enum EStPixelComponent_t
    {
        Unknown = 0,
        Mono = 16777216,
        Mono1 = 16842752,
        Mono2 = 16908288,
        Mono4 = 17039360,
        Mono8 = 17301504,
        Mono8_POL_000 = 17301505,
        Mono8_POL_045 = 17301506,
        Mono8_POL_090 = 17301507,
        Mono8_POL_135 = 17301508,
        Mono10 = 17432576,
        Mono10_POL_000 = 17432577,
        Mono10_POL_045 = 17432578,
        Mono10_POL_090 = 17432579,
        Mono10_POL_135 = 17432580,
        Mono12 = 17563648,
        Mono12_POL_000 = 17563649,
        Mono12_POL_045 = 17563650,
        Mono12_POL_090 = 17563651,
        Mono12_POL_135 = 17563652,
        Mono14 = 17694720,
        Mono16 = 17825792,
        Mono32 = 18874368,
        B = 67108864,
        B4 = 67371008,
        B8 = 67633152,
        B8_POL_000 = 67633153,
        B8_POL_045 = 67633154,
        B8_POL_090 = 67633155,
        B8_POL_135 = 67633156,
        B10 = 67764224,
        B10_POL_000 = 67764225,
        B10_POL_045 = 67764226,
        B10_POL_090 = 67764227,
        B10_POL_135 = 67764228,
        B12 = 67895296,
        B12_POL_000 = 67895297,
        B12_POL_045 = 67895298,
        B12_POL_090 = 67895299,
        B12_POL_135 = 67895300,
        B14 = 68026368,
        B16 = 68157440,
        Gr = 83886080,
        Gr4 = 84148224,
        Gr8 = 84410368,
        Gr8_POL_000 = 84410369,
        Gr8_POL_045 = 84410370,
        Gr8_POL_090 = 84410371,
        Gr8_POL_135 = 84410372,
        Gr10 = 84541440,
        Gr10_POL_000 = 84541441,
        Gr10_POL_045 = 84541442,
        Gr10_POL_090 = 84541443,
        Gr10_POL_135 = 84541444,
        Gr12 = 84672512,
        Gr12_POL_000 = 84672513,
        Gr12_POL_045 = 84672514,
        Gr12_POL_090 = 84672515,
        Gr12_POL_135 = 84672516,
        Gr14 = 84803584,
        Gr16 = 84934656,
        Gb = 100663296,
        Gb4 = 100925440,
        Gb8 = 101187584,
        Gb8_POL_000 = 101187585,
        Gb8_POL_045 = 101187586,
        Gb8_POL_090 = 101187587,
        Gb8_POL_135 = 101187588,
        Gb10 = 101318656,
        Gb10_POL_000 = 101318657,
        Gb10_POL_045 = 101318658,
        Gb10_POL_090 = 101318659,
        Gb10_POL_135 = 101318660,
        Gb12 = 101449728,
        Gb12_POL_000 = 101449729,
        Gb12_POL_045 = 101449730,
        Gb12_POL_090 = 101449731,
        Gb12_POL_135 = 101449732,
        Gb14 = 101580800,
        Gb16 = 101711872,
        G = 50331648,
        G4 = 50593792,
        G8 = 50855936,
        G10 = 50987008,
        G12 = 51118080,
        G14 = 51249152,
        G16 = 51380224,
        R = 33554432,
        R4 = 33816576,
        R8 = 34078720,
        R8_POL_000 = 34078721,
        R8_POL_045 = 34078722,
        R8_POL_090 = 34078723,
        R8_POL_135 = 34078724,
        R10 = 34209792,
        R10_POL_000 = 34209793,
        R10_POL_045 = 34209794,
        R10_POL_090 = 34209795,
        R10_POL_135 = 34209796,
        R12 = 34340864,
        R12_POL_000 = 34340865,
        R12_POL_045 = 34340866,
        R12_POL_090 = 34340867,
        R12_POL_135 = 34340868,
        R14 = 34471936,
        R16 = 34603008,
        Cr8 = 151519232,
        Cb8 = 134742016,
        Y = 117440512,
        Y8 = 117964800,
        U8 = 168296448,
        V8 = 185073664,
        Data8 = 201850880,
        Data8s = 201850881,
        Data16 = 202375168,
        Data16s = 202375169,
        Data32 = 203423744,
        Data32s = 203423745,
        Data32f = 203423746,
        Data64 = 205520896,
        Data64s = 205520897,
        Data64f = 205520898,
    }

    public enum EStPixelFormatNamingConvention_t
    {
        Unknown = -1,
        CJpeg = -2146959277,
        CH264 = -2146959276,
        Mono1p = 0x01010037,
        Mono2p = 0x01020038,
        Mono4p = 0x01040039,
        Mono8 = 0x01080001,
        Mono10 = 0x01100003,
        Mono10p = 0x010A0046,
        Mono12 = 0x01100005,
        Mono12p = 0x010C0047,
        Mono14 = 0x01100025,
        Mono14p = 0x010E0104,
        Mono16 = 0x01100007,
        Mono32 = 0x01200111,
        BayerBG4p = 0x01040110,
        BayerBG8 = 0x0108000B,
        BayerBG10 = 0x0110000F,
        BayerBG10p = 0x010A0052,
        BayerBG12 = 0x01100013,
        BayerBG12p = 0x010C0053,
        BayerBG14 = 0x0110010C,
        BayerBG14p = 0x010E0108,
        BayerBG16 = 0x01100031,
        BayerGB4p = 0x0104010F,
        BayerGB8 = 0x0108000A,
        BayerGB10 = 0x0110000E,
        BayerGB10p = 0x010A0054,
        BayerGB12 = 0x01100012,
        BayerGB12p = 0x010C0055,
        BayerGB14 = 0x0110010B,
        BayerGB14p = 0x010E0107,
        BayerGB16 = 0x01100030,
        BayerGR4p = 0x0104010D,
        BayerGR8 = 0x01080008,
        BayerGR10 = 0x0110000C,
        BayerGR10p = 0x010A0056,
        BayerGR12 = 0x01100010,
        BayerGR12p = 0x010C0057,
        BayerGR14 = 0x01100109,
        BayerGR14p = 0x010E0105,
        BayerGR16 = 0x0110002E,
        BayerRG4p = 0x0104010E,
        BayerRG8 = 0x01080009,
        BayerRG10 = 0x0110000D,
        BayerRG10p = 0x010A0058,
        BayerRG12 = 0x01100011,
        BayerRG12p = 0x010C0059,
        BayerRG14 = 0x0110010A,
        BayerRG14p = 0x010E0106,
        BayerRG16 = 0x0110002F,
        RGBa8 = 0x02200016,
        RGB8 = 0x02180014,
        RGB10p32 = 0x0220001D,
        BGRa8 = 0x02200017,
        BGRa10 = 0x0240004C,
        BGRa12 = 0x0240004E,
        BGRa14 = 0x02400050,
        BGRa16 = 0x02400051,
        RGBa10 = 0x0240005F,
        RGBa12 = 0x02400061,
        RGBa14 = 0x02400063,
        RGBa16 = 0x02400064,
        BGR8 = 0x02180015,
        BGR10 = 0x02300019,
        BGR12 = 0x0230001B,
        BGR14 = 0x0230004A,
        BGR16 = 0x0230004B,
        RGB10 = 0x02300018,
        RGB12 = 0x0230001A,
        RGB14 = 0x0230005E,
        RGB8_Planar = 0x02180021,
        RGB10_Planar = 0x02300022,
        RGB12_Planar = 0x02300023,
        RGB16_Planar = 0x02300024,
        BGR10p = 0x021E0048,
        BGR12p = 0x02240049,
        RGB10p = 0x021E005C,
        RGB12p = 0x0224005D,
        RGB16 = 0x02300033,
        CBGR10p32 = -2111832063,
        YCbCr8 = 0x0218005B,
        YCbCr411_8 = 0x020C005A,
        YCbCr422_8 = 0x0210003B,
        YCbCr709_422_8 = 0x02100041,
        YCbCr601_422_8 = 0x0210003E,
        YCbCr411_8_CbYYCrYY = 0x020C003C,
        YCbCr601_411_8_CbYYCrYY = 0x020C003F,
        YCbCr709_411_8_CbYYCrYY = 0x020C0042,
        YCbCr422_8_CbYCrY = 0x02100043,
        YCbCr601_422_8_CbYCrY = 0x02100044,
        YCbCr709_422_8_CbYCrY = 0x02100045,
        YCbCr8_CbYCr = 0x0218003A,
        YCbCr601_8_CbYCr = 0x0218003D,
        YCbCr709_8_CbYCr = 0x02180040,
        YUV411_8_UYYVYY = 0x020C001E,
        YUV422_8_UYVY = 0x0210001F,
        YUV8_UYV = 0x02180020,
        YUV422_8 = 0x02100032,
        Mono10Packed = 0x010C0004,
        Mono12Packed = 0x010C0006,
        BayerBG10Packed = 0x010C0029,
        BayerBG12Packed = 0x010C002D,
        BayerGB10Packed = 0x010C0028,
        BayerGB12Packed = 0x010C002C,
        BayerGR10Packed = 0x010C0026,
        BayerGR12Packed = 0x010C002A,
        BayerRG10Packed = 0x010C0027,
        BayerRG12Packed = 0x010C002B,
        GVSP_Mono10Packed = 0x010C0004,
        GVSP_Mono12Packed = 0x010C0006,
        GVSP_BayerBG10Packed = 0x010C0029,
        GVSP_BayerBG12Packed = 0x010C002D,
        GVSP_BayerGB10Packed = 0x010C0028,
        GVSP_BayerGB12Packed = 0x010C002C,
        GVSP_BayerGR10Packed = 0x010C0026,
        GVSP_BayerGR12Packed = 0x010C002A,
        GVSP_BayerRG10Packed = 0x010C0027,
        GVSP_BayerRG12Packed = 0x010C002B,
        Data8 = 0x01080116,
        Data8s = 0x01080117,
        Data16 = 0x01100118,
        Data16s = 0x01100119,
        Data32 = 0x0120011A,
        Data32f = 0x0120011C,
        Data32s = 0x0120011B,
        Data64 = 0x0140011D,
        Data64f = 0x0140011F,
        Data64s = 0x0140011E,
        Pol1Mono8 = -2130182142,
        Pol1MonoX8 = -2130182141,
        Pol1MonoY8 = -2130182140,
        Pol1MonoXY8 = -2130182139,
        Pol1Mono10 = -2129657850,
        Pol1MonoX10 = -2129657849,
        Pol1MonoY10 = -2129657848,
        Pol1MonoXY10 = -2129657847,
        Pol1Mono12 = -2129657846,
        Pol1MonoX12 = -2129657845,
        Pol1MonoY12 = -2129657844,
        Pol1MonoXY12 = -2129657843,
        Pol1BayerRG8 = -2130182130,
        Pol1BayerRGX8 = -2130182129,
        Pol1BayerRGY8 = -2130182128,
        Pol1BayerRGXY8 = -2130182127,
        Pol1BayerRG10 = -2129657838,
        Pol1BayerRGX10 = -2129657837,
        Pol1BayerRGY10 = -2129657836,
        Pol1BayerRGXY10 = -2129657835,
        Pol1BayerRG12 = -2129657834,
        Pol1BayerRGX12 = -2129657833,
        Pol1BayerRGY12 = -2129657832,
        Pol1BayerRGXY12 = -2129657831,
        Pol1Mono10p = -2130051046,
        Pol1MonoX10p = -2130051045,
        Pol1MonoY10p = -2130051044,
        Pol1MonoXY10p = -2130051043,
        Pol1Mono12p = -2129919970,
        Pol1MonoX12p = -2129919969,
        Pol1MonoY12p = -2129919968,
        Pol1MonoXY12p = -2129919967,
        Pol1BayerRG10p = -2130051038,
        Pol1BayerRGX10p = -2130051037,
        Pol1BayerRGY10p = -2130051036,
        Pol1BayerRGXY10p = -2130051035,
        Pol1BayerRG12p = -2129919962,
        Pol1BayerRGX12p = -2129919961,
        Pol1BayerRGY12p = -2129919960,
        Pol1BayerRGXY12p = -2129919959,
        Pol1MonoC8 = -2130182102,
        Pol1MonoXC8 = -2130182101,
        Pol1MonoYC8 = -2130182100,
        Pol1MonoXYC8 = -2130182099,
        Pol1MonoC10 = -2129657810,
        Pol1MonoXC10 = -2129657809,
        Pol1MonoYC10 = -2129657808,
        Pol1MonoXYC10 = -2129657807,
        Pol1MonoC12 = -2129657806,
        Pol1MonoXC12 = -2129657805,
        Pol1MonoYC12 = -2129657804,
        Pol1MonoXYC12 = -2129657803,
        Pol1BayerRGC8 = -2130182090,
        Pol1BayerRGXC8 = -2130182089,
        Pol1BayerRGYC8 = -2130182088,
        Pol1BayerRGXYC8 = -2130182087,
        Pol1BayerRGC10 = -2129657798,
        Pol1BayerRGXC10 = -2129657797,
        Pol1BayerRGYC10 = -2129657796,
        Pol1BayerRGXYC10 = -2129657795,
        Pol1BayerRGC12 = -2129657794,
        Pol1BayerRGXC12 = -2129657793,
        Pol1BayerRGYC12 = -2129657792,
        Pol1BayerRGXYC12 = -2129657791,
        Pol1MonoC10p = -2130051006,
        Pol1MonoXC10p = -2130051005,
        Pol1MonoYC10p = -2130051004,
        Pol1MonoXYC10p = -2130051003,
        Pol1MonoC12p = -2129919930,
        Pol1MonoXC12p = -2129919929,
        Pol1MonoYC12p = -2129919928,
        Pol1MonoXYC12p = -2129919927,
        Pol1BayerRGC10p = -2130050998,
        Pol1BayerRGXC10p = -2130050997,
        Pol1BayerRGYC10p = -2130050996,
        Pol1BayerRGXYC10p = -2130050995,
        Pol1BayerRGC12p = -2129919922,
        Pol1BayerRGXC12p = -2129919921,
        Pol1BayerRGYC12p = -2129919920,
        Pol1BayerRGXYC12p = -2129919919,
        CYCbCr420_8_YY_Cb_Cr_Planar = -2113142446,
        YCbCr420_8_YY_Cb_Cr_Planar = -2113142446,
        CpfaPolarized_0_90_45m135_Mono8 = -2130182142,
        Pol1Mono8_03 = -2130182141,
        Pol1Mono8_04 = -2130182140,
        Pol1Mono8_05 = -2130182139,
        Pol1Mono8_0E = -2130182130,
        Pol1Mono8_0F = -2130182129,
        Pol1Mono8_10 = -2130182128,
        Pol1Mono8_11 = -2130182127,
        Pol1Mono8_2A = -2130182102,
        Pol1Mono8_2B = -2130182101,
        Pol1Mono8_2C = -2130182100,
        Pol1Mono8_2D = -2130182099,
        Pol1Mono8_36 = -2130182090,
        Pol1Mono8_37 = -2130182089,
        Pol1Mono8_38 = -2130182088,
        Pol1Mono8_39 = -2130182087,
        CpfaPolarized_0_90_45m135_Mono10 = -2129657850,
        Pol1Mono10_03 = -2129657849,
        Pol1Mono10_04 = -2129657848,
        Pol1Mono10_05 = -2129657847,
        Pol1Mono10_06 = -2129657846,
        Pol1Mono10_07 = -2129657845,
        Pol1Mono10_08 = -2129657844,
        Pol1Mono10_09 = -2129657843,
        Pol1Mono10_0E = -2129657838,
        Pol1Mono10_0F = -2129657837,
        Pol1Mono10_10 = -2129657836,
        Pol1Mono10_11 = -2129657835,
        Pol1Mono10_12 = -2129657834,
        Pol1Mono10_13 = -2129657833,
        Pol1Mono10_14 = -2129657832,
        Pol1Mono10_15 = -2129657831,
        Pol1Mono10_2A = -2129657810,
        Pol1Mono10_2B = -2129657809,
        Pol1Mono10_2C = -2129657808,
        Pol1Mono10_2D = -2129657807,
        Pol1Mono10_2E = -2129657806,
        Pol1Mono10_2F = -2129657805,
        Pol1Mono10_30 = -2129657804,
        Pol1Mono10_31 = -2129657803,
        Pol1Mono10_36 = -2129657798,
        Pol1Mono10_37 = -2129657797,
        Pol1Mono10_38 = -2129657796,
        Pol1Mono10_39 = -2129657795,
        Pol1Mono10_3A = -2129657794,
        Pol1Mono10_3B = -2129657793,
        Pol1Mono10_3C = -2129657792,
        Pol1Mono10_3D = -2129657791,
        CpfaPolarized_0_90_45m135_Mono10p = -2130051046,
        Pol1Mono10p_03 = -2130051045,
        Pol1Mono10p_04 = -2130051044,
        Pol1Mono10p_05 = -2130051043,
        Pol1Mono10p_0A = -2130051038,
        Pol1Mono10p_0B = -2130051037,
        Pol1Mono10p_0C = -2130051036,
        Pol1Mono10p_0D = -2130051035,
        Pol1Mono10p_2A = -2130051006,
        Pol1Mono10p_2B = -2130051005,
        Pol1Mono10p_2C = -2130051004,
        Pol1Mono10p_2D = -2130051003,
        Pol1Mono10p_32 = -2130050998,
        Pol1Mono10p_33 = -2130050997,
        Pol1Mono10p_34 = -2130050996,
        Pol1Mono10p_35 = -2130050995,
        CpfaPolarized_0_90_45m135_Mono12p = -2129919970,
        Pol1Mono12p_03 = -2129919969,
        Pol1Mono12p_04 = -2129919968,
        Pol1Mono12p_05 = -2129919967,
        Pol1Mono12p_0A = -2129919962,
        Pol1Mono12p_0B = -2129919961,
        Pol1Mono12p_0C = -2129919960,
        Pol1Mono12p_0D = -2129919959,
        Pol1Mono12p_2A = -2129919930,
        Pol1Mono12p_2B = -2129919929,
        Pol1Mono12p_2C = -2129919928,
        Pol1Mono12p_2D = -2129919927,
        Pol1Mono12p_32 = -2129919922,
        Pol1Mono12p_33 = -2129919921,
        Pol1Mono12p_34 = -2129919920,
        Pol1Mono12p_35 = -2129919919,
    }

    public enum EStStillImageFileFormat_t
    {
        StillImage_StApiRaw,
        StillImage_Bitmap,
        StillImage_JPEG,
        StillImage_TIFF,
        StillImage_PNG,
        StillImage_CSV,
        StillImage_Unsupported,
    }

    public enum EStTimeoutHandling_t
    {
    }

    public enum _EStDefectivePixelDetectionThresholdTarget_t
    {
        StDefectivePixelDetectionThresholdTarget_Mono,
        StDefectivePixelDetectionThresholdTarget_Red,
        StDefectivePixelDetectionThresholdTarget_GreenR,
        StDefectivePixelDetectionThresholdTarget_GreenB,
        StDefectivePixelDetectionThresholdTarget_Blue,
        StDefectivePixelDetectionThresholdTarget_Unknown,
    }

    /// <summary>
    /// This stub declares no members, unlike the SDK's enum, which names interface types such as
    /// StInterfaceType_All. Code here can pass only cast integers, and their meaning is not fixed
    /// by this stub.
    /// </summary>
    public enum _EStInterfaceType_t
    {
    }

    /// <summary>
    /// This stub declares no members, unlike the SDK's enum, which names vendors such as
    /// StSystemVendor_Default. Code here can pass only cast integers.
    /// </summary>
    public enum _EStSystemVendor_t
    {
    }

    public enum _EStWindowType_t
    {
    }
}
