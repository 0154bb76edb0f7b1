namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// enumeration for StApi pixel format values
    /// </summary>
    /// <remarks>relationship between naming conventions (if values are identical)
    ///     GigE Vision Standard = GenApi = PFNC
    ///     Sony (XCU) = GenTL
    ///     ICS = Microsoft Windows Constants = ImageKit_Constants_IM_PIXEL_TYPE_<gvsp_value/genapi_value>
    /// </remarks>
    public enum eStPixelFormatNamingConvention
    {
        /// <summary>
        /// Not a camera code; every real code below is non-zero, so -1 can only mean "no match".
        /// </summary>
        Unknown = -1,
        CJpeg = -2146959277,
        CH264 = -2146959276,
        /// <summary>
        /// Each code packs its layout: the top byte is the colour class (0x01 mono, 0x02 colour),
        /// the next byte is bits per pixel, and the low 16 bits are the format id. For example,
        /// 0x01010037 is mono, 1 bit per pixel, id 0x0037.
        /// </summary>
        Mono1p = 0x01010037,	// GigE Vision Standard, PFNC, ICS
        Mono2p = 0x01020038,	// GigE Vision Standard, GenApi, PFNC
        Mono4p = 0x01040039,	// GigE Vision Standard, GenApi, PFNC
        /// <summary>
        /// 0x01080001 is mono, 8 bits per pixel, id 0x0001.
        /// </summary>
        Mono8 = 0x01080001,	// GigE Vision Standard, GenApi, PFNC
        /// <summary>
        /// 0x01100003 is 16 bits per pixel, so the 10 data bits sit in a 2-byte container. Compare
        /// Mono10p at 0x0A, where pixels are packed at 10 bits each.
        /// </summary>
        Mono10 = 0x01100003,	// GigE Vision Standard, GenApi, PFNC
        /// <summary>
        /// The "p" forms pack pixels with no padding. Buffer size is width * height * bits / 8,
        /// rounded up, not width * height * 2.
        /// </summary>
        Mono10p = 0x010A0046,	// GigE Vision Standard, GenApi, PFNC
        Mono12 = 0x01100005,	// GigE Vision Standard, GenApi, PFNC
        Mono12p = 0x010C0047,   // GigE Vision Standard, GenApi, PFNC
        Mono14 = 0x01100025,    // GigE Vision Standard, GenApi, PFNC
        Mono14p = 0x010E0104,   // GigE Vision Standard, GenApi, PFNC
        Mono16 = 0x01100007,    // GigE Vision Standard, GenApi, PFNC
        Mono32 = 0x01200111,    // GigE Vision Standard, GenApi, PFNC
        /// <summary>
        /// The bits field is 0x04, so two pixels share one byte.
        /// </summary>
        BayerBG4p = 0x01040110,   // GigE Vision Standard, PFNC, ICS
        BayerBG8 = 0x0108000B,  // GigE Vision Standard, GenApi, PFNC
        BayerBG10 = 0x0110000F, // GigE Vision Standard, GenApi, PFNC
        BayerBG10p = 0x010A0052,    // GigE Vision Standard, GenApi, PFNC
        BayerBG12 = 0x01100013, // GigE Vision Standard, GenApi, PFNC
        BayerBG12p = 0x010C0053,    // GigE Vision Standard, GenApi, PFNC
        BayerBG14 = 0x0110010C, // GigE Vision Standard, GenApi, PFNC
        BayerBG14p = 0x010E0108,    // GigE Vision Standard, GenApi, PFNC
        BayerBG16 = 0x01100031, // GigE Vision Standard, GenApi, PFNC
        BayerGB4p = 0x0104010F, // GigE Vision Standard, PFNC, ICS
        BayerGB8 = 0x0108000A, // GigE Vision Standard, GenApi, PFNC
        BayerGB10 = 0x0110000E, // GigE Vision Standard, GenApi, PFNC
        BayerGB10p = 0x010A0054,    // GigE Vision Standard, GenApi, PFNC
        BayerGB12 = 0x01100012, // GigE Vision Standard, GenApi, PFNC
        BayerGB12p = 0x010C0055,    // GigE Vision Standard, GenApi, PFNC
        BayerGB14 = 0x0110010B, // GigE Vision Standard, GenApi, PFNC
        BayerGB14p = 0x010E0107,    // GigE Vision Standard, GenApi, PFNC
        BayerGB16 = 0x01100030, // GigE Vision Standard, GenApi, PFNC
        BayerGR4p = 0x0104010D, // GigE Vision Standard, PFNC, ICS
        BayerGR8 = 0x01080008, // GigE Vision Standard, GenApi, PFNC
        BayerGR10 = 0x0110000C, // GigE Vision Standard, GenApi, PFNC
        BayerGR10p = 0x010A0056,    // GigE Vision Standard, GenApi, PFNC
        BayerGR12 = 0x01100010, // GigE Vision Standard, GenApi, PFNC 
        BayerGR12p = 0x010C0057,    // GigE Vision Standard, GenApi, PFNC
        BayerGR14 = 0x01100109, // GigE Vision Standard, GenApi, PFNC
        BayerGR14p = 0x010E0105,    // GigE Vision Standard, GenApi, PFNC
        BayerGR16 = 0x0110002E,    // GigE Vision Standard, GenApi, PFNC
        BayerRG4p = 0x0104010E, // GigE Vision Standard, PFNC, ICS
        BayerRG8 = 0x01080009,  // GigE Vision Standard, GenApi, PFNC
        BayerRG10 = 0x0110000D, // GigE Vision Standard, GenApi, PFNC
        BayerRG10p = 0x010A0058,    // GigE Vision Standard, GenApi, PFNC
        BayerRG12 = 0x01100011, // GigE Vision Standard, GenApi, PFNC
        BayerRG12p = 0x010C0059,    // GigE Vision Standard, GenApi, PFNC
        BayerRG14 = 0x0110010A, // GigE Vision Standard, GenApi, PFNC
        BayerRG14p = 0x010E0106,    // GigE Vision Standard, GenApi, PFNC
        BayerRG16 = 0x0110002F, // GigE Vision Standard, GenApi, PFNC
        /// <summary>
        /// Colour codes carry the total bits for all channels, here 0x20 = 32 bits for four 8-bit
        /// channels.
        /// </summary>
        RGBa8 = 0x02200016, // GigE Vision Standard, GenApi, PFNC, ICS
        RGB8 = 0x02180014,  // GigE Vision Standard, GenApi, PFNC
        /// <summary>
        /// 32 bits per pixel hold three 10-bit channels, with 2 bits left over.
        /// </summary>
        RGB10p32 = 0x0220001D,   // GigE Vision Standard, GenApi, PFNC
        BGRa8 = 0x02200017,    // ICS    
        BGRa10 = 0x0240004C,    // ICS
        BGRa12 = 0x0240004E,    // ICS
        BGRa14 = 0x02400050,    // ICS
        BGRa16 = 0x02400051,    // ICS
        RGBa10 = 0x0240005F,   // GigE Vision Standard
        RGBa12 = 0x02400061,   // GigE Vision Standard
        RGBa14 = 0x02400063,   // GigE Vision Standard
        RGBa16 = 0x02400064,   // GigE Vision Standard
        BGR8 = 0x02180015,  // GigE Vision Standard, GenApi, PFNC
        /// <summary>
        /// 0x30 = 48 bits, so each of the three channels takes 16 bits even though only 10 carry
        /// data.
        /// </summary>
        BGR10 = 0x02300019, // [GigE Vision Standard], GenApi, PFNC (BGR10Packed for ICS)
        BGR12 = 0x0230001B, // [GigE Vision Standard], GenApi, PFNC (BGR12Packed for ICS)
        BGR14 = 0x0230004A, // ICS
        BGR16 = 0x0230004B, // ICS
        RGB10 = 0x02300018, // [GigE Vision Standard], GenApi, PFNC (RGB10Packed for ICS)
        RGB12 = 0x0230001A, // [GigE Vision Standard], GenApi, PFNC (RGB12Packed for ICS)
        RGB14 = 0x0230005E, // ICS
        /// <summary>
        /// Planar formats store each colour in its own plane. The bits field still gives the total
        /// per pixel across all planes.
        /// </summary>
        RGB8_Planar = 0x02180021, // PFNC, ICS
        RGB10_Planar = 0x02300022, // PFNC, ICS
        RGB12_Planar = 0x02300023, // PFNC, ICS
        RGB16_Planar = 0x02300024, // PFNC, ICS
        /// <summary>
        /// 0x1E = 30 bits per pixel, three 10-bit channels packed with no padding.
        /// </summary>
        BGR10p = 0x021E0048,    // GenApi, PFNC
        BGR12p = 0x02240049,    // GenApi, PFNC
        RGB10p = 0x021E005C,    // GenApi, PFNC
        RGB12p = 0x0224005D,    // GenApi, PFNC
        RGB16 = 0x02300033,   // PFNC
        /// <summary>
        /// Written as a negative decimal because the top bit of the 32-bit code is set, which puts
        /// it out of range for a positive int literal.
        /// </summary>
        CBGR10p32 = -2111832063,    // ICS
        YCbCr8 = 0x0218005B, // GigE Vision Standard, GenApi, PFNC
        /// <summary>
        /// 0x0C = 12 bits per pixel on average, because chroma is shared across four pixels.
        /// </summary>
        YCbCr411_8 = 0x020C005A,    // GigE Vision Standard, GenApi, PFNC
        YCbCr422_8 = 0x0210003B,    // GenApi, PFNC
        YCbCr709_422_8 = 0x02100041,    // ICS
        YCbCr601_422_8 = 0x0210003E,    // ICS
        YCbCr411_8_CbYYCrYY = 0x020C003C,    // GigE Vision Standard, GenApi, PFNC (obsoletes PFNC YUV411Packed)
        YCbCr601_411_8_CbYYCrYY = 0x020C003F,    // ICS
        YCbCr709_411_8_CbYYCrYY = 0x020C0042,    // ICS
        YCbCr422_8_CbYCrY = 0x02100043,    // GigE Vision Standard, GenApi, PFNC, ICS (obsoletes PFNC YUV422_8 and YUV422Packed)
        YCbCr601_422_8_CbYCrY = 0x02100044,    // ICS
        YCbCr709_422_8_CbYCrY = 0x02100045,    // ICS
        YCbCr8_CbYCr = 0x0218003A,    // ICS (obsoletes PFNC YUV8_UYV)
        YCbCr601_8_CbYCr = 0x0218003D, // ICS
        YCbCr709_8_CbYCr = 0x02180040, // ICS
        YUV411_8_UYYVYY = 0x020C001E,    // GigE Vision Standard
        YUV422_8_UYVY = 0x0210001F,    // GigE Vision Standard
        YUV8_UYV = 0x02180020,    // GigE Vision Standard
        YUV422_8 = 0x02100032,    // GigE Vision Standard, PFNC
        /// <summary>
        /// 0x0C = 12 bits per pixel, so two 10-bit pixels are stored in 3 bytes.
        /// </summary>
        Mono10Packed = 0x010C0004,    // GenApi
        Mono12Packed = 0x010C0006,    // GenApi
        BayerBG10Packed = 0x010C0029,    // GenApi
        BayerBG12Packed = 0x010C002D,    // GenApi
        BayerGB10Packed = 0x010C0028,    // GenApi
        BayerGB12Packed = 0x010C002C,    // GenApi
        BayerGR10Packed = 0x010C0026,    // GenApi
        BayerGR12Packed = 0x010C002A,    // GenApi
        BayerRG10Packed = 0x010C0027,    // GenApi
        BayerRG12Packed = 0x010C002B,    // GenApi
        /// <summary>
        /// These GVSP_ names repeat the same values as the GenApi "Packed" names above.
        /// Enum.ToString and Enum.GetName may return either name, and a switch cannot have a case
        /// for both.
        /// </summary>
        GVSP_Mono10Packed = 0x010C0004,    // GigE Vision Standard
        GVSP_Mono12Packed = 0x010C0006,    // GigE Vision Standard
        GVSP_BayerBG10Packed = 0x010C0029,    // GigE Vision Standard
        GVSP_BayerBG12Packed = 0x010C002D,    // GigE Vision Standard
        GVSP_BayerGB10Packed = 0x010C0028,    // GigE Vision Standard
        GVSP_BayerGB12Packed = 0x010C002C,    // GigE Vision Standard
        GVSP_BayerGR10Packed = 0x010C0026,    // GigE Vision Standard
        GVSP_BayerGR12Packed = 0x010C002A,    // GigE Vision Standard
        GVSP_BayerRG10Packed = 0x010C0027,    // GigE Vision Standard
        GVSP_BayerRG12Packed = 0x010C002B,    // GigE Vision Standard
        /// <summary>
        /// Data formats are raw values rather than image pixels. The suffix s means signed and f
        /// means floating point.
        /// </summary>
        Data8 = 0x01080116,  // PFNC
        Data8s = 0x01080117,  // PFNC
        Data16 = 0x01100118,  // PFNC
        Data16s = 0x01100119, // PFNC
        Data32 = 0x0120011A,  // PFNC
        Data32f = 0x0120011C,   // PFNC
        Data32s = 0x0120011B,  // PFNC
        Data64 = 0x0140011D,  // PFNC
        Data64f = 0x0140011F,   // PFNC
        Data64s = 0x0140011E,  // PFNC
        /// <summary>
        /// Like CBGR10p32, these codes have the top bit set and so are negative as int. Comparisons
        /// or casts that expect positive codes will see them as below every standard code.
        /// </summary>
        Pol1Mono8 = -2130182142,    // ICS
        Pol1MonoX8 = -2130182141,   // ICS
        Pol1MonoY8 = -2130182140,   // ICS
        Pol1MonoXY8 = -2130182139,  // ICS
        Pol1Mono10 = -2129657850,   // ICS
        Pol1MonoX10 = -2129657849,  // ICS
        Pol1MonoY10 = -2129657848,  // ICS
        Pol1MonoXY10 = -2129657847, // ICS
        Pol1Mono12 = -2129657846,   // ICS
        Pol1MonoX12 = -2129657845,  // ICS
        Pol1MonoY12 = -2129657844,  // ICS
        Pol1MonoXY12 = -2129657843, // ICS
        Pol1BayerRG8 = -2130182130, // ICS
        Pol1BayerRGX8 = -2130182129,    // ICS
        Pol1BayerRGY8 = -2130182128,    // ICS
        Pol1BayerRGXY8 = -2130182127,   // ICS
        Pol1BayerRG10 = -2129657838,    // ICS
        Pol1BayerRGX10 = -2129657837,   // ICS
        Pol1BayerRGY10 = -2129657836,   // ICS
        Pol1BayerRGXY10 = -2129657835,  // ICS
        Pol1BayerRG12 = -2129657834,    // ICS
        Pol1BayerRGX12 = -2129657833,   // ICS
        Pol1BayerRGY12 = -2129657832,   // ICS
        Pol1BayerRGXY12 = -2129657831,  // ICS
        /// <summary>
        /// Packed polarization variants use their own id range, separate from the 10- and 12-bit
        /// unpacked ones above.
        /// </summary>
        Pol1Mono10p = -2130051046,  // ICS
        Pol1MonoX10p = -2130051045, // ICS
        Pol1MonoY10p = -2130051044, // ICS
        Pol1MonoXY10p = -2130051043,    // ICS
        Pol1Mono12p = -2129919970,  // ICS
        Pol1MonoX12p = -2129919969, // ICS
        Pol1MonoY12p = -2129919968, // ICS
        Pol1MonoXY12p = -2129919967,    // ICS
        Pol1BayerRG10p = -2130051038,   // ICS
        Pol1BayerRGX10p = -2130051037,  // ICS
        Pol1BayerRGY10p = -2130051036,  // ICS
        Pol1BayerRGXY10p = -2130051035, // ICS
        Pol1BayerRG12p = -2129919962,   // ICS
        Pol1BayerRGX12p = -2129919961,  // ICS
        Pol1BayerRGY12p = -2129919960,  // ICS
        Pol1BayerRGXY12p = -2129919959, // ICS
        Pol1MonoC8 = -2130182102,   // ICS
        Pol1MonoXC8 = -2130182101,  // ICS
        Pol1MonoYC8 = -2130182100,  // ICS
        Pol1MonoXYC8 = -2130182099, // ICS
        Pol1MonoC10 = -2129657810,  // ICS
        Pol1MonoXC10 = -2129657809, // ICS
        Pol1MonoYC10 = -2129657808, // ICS
        Pol1MonoXYC10 = -2129657807,    // ICS
        Pol1MonoC12 = -2129657806,  // ICS
        Pol1MonoXC12 = -2129657805, // ICS
        Pol1MonoYC12 = -2129657804, // ICS
        Pol1MonoXYC12 = -2129657803,    // ICS
        Pol1BayerRGC8 = -2130182090, // ICS
        Pol1BayerRGXC8 = -2130182089,   // ICS
        Pol1BayerRGYC8 = -2130182088,   // ICS
        Pol1BayerRGXYC8 = -2130182087,  // ICS
        Pol1BayerRGC10 = -2129657798,   // ICS
        Pol1BayerRGXC10 = -2129657797,  // ICS
        Pol1BayerRGYC10 = -2129657796,  // ICS
        Pol1BayerRGXYC10 = -2129657795, // ICS
        Pol1BayerRGC12 = -2129657794,   // ICS
        Pol1BayerRGXC12 = -2129657793,  // ICS
        Pol1BayerRGYC12 = -2129657792,  // ICS
        Pol1BayerRGXYC12 = -2129657791, // ICS
        Pol1MonoC10p = -2130051006, // ICS
        Pol1MonoXC10p = -2130051005,    // ICS
        Pol1MonoYC10p = -2130051004,    // ICS
        Pol1MonoXYC10p = -2130051003,   // ICS
        Pol1MonoC12p = -2129919930, // ICS
        Pol1MonoXC12p = -2129919929,    // ICS
        Pol1MonoYC12p = -2129919928,    // ICS
        Pol1MonoXYC12p = -2129919927,   // ICS
        Pol1BayerRGC10p = -2130050998,  // ICS
        Pol1BayerRGXC10p = -2130050997, // ICS
        Pol1BayerRGYC10p = -2130050996, // ICS
        Pol1BayerRGXYC10p = -2130050995,    // ICS
        Pol1BayerRGC12p = -2129919922,  // ICS
        Pol1BayerRGXC12p = -2129919921, // ICS
        Pol1BayerRGYC12p = -2129919920, // ICS
        Pol1BayerRGXYC12p = -2129919919,   // ICS
        CYCbCr420_8_YY_Cb_Cr_Planar = -2113142446,    // ICS
    }
}
