namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Each value packs three fields. The top byte is the component kind: 0x01 Mono, 0x02 R, 0x03
    /// G, 0x04 B, 0x05 Gr, 0x06 Gb, 0x07 Y, 0x08 Cb, 0x09 Cr, 0x0A U, 0x0B V and 0x0C Data. The
    /// next byte is the bit depth, and the low bits give a polarization angle or a signed or float
    /// variant. For example, Mono8 = 17301504 = 0x01080000, which is kind Mono at 8 bits.
    /// Mono8_POL_045 is Mono8 + 2, where +1 to +4 stand for 0, 45, 90 and 135 degrees. Mono10 =
    /// 0x010A0000 differs from Mono8 only in the depth byte. For Data, +1 means signed and +2 means
    /// float; for example, Data32f = 0x0C200002. A value with a zero depth byte, such as Mono =
    /// 0x01000000, gives the kind alone. Code that tests the kind should mask the top byte rather
    /// than compare whole values, and new entries must follow the same layout.
    /// </summary>
    public enum eStPixelComponent : int
    {
        /// <summary>Color filter couldn't be detected or is not applicable to this pixel format.</summary>
        Unknown = 0,
        /// <summary>Mono component of Mono components.</summary>
        Mono = 16777216,
        /// <summary>Mono component of Mono components. Monochrome image that uses 1 bit per pixel.
        /// Used for one of Mono1p, Pol1Mono1p and Pol1MonoY1p.</summary>
        Mono1 = 16842752,
        /// <summary>Mono component of Mono components. Monochrome image that uses 2 bit per pixel.
        /// Used for one of Mono2p, Pol1Mono2p and Pol1MonoY2p.</summary>
        Mono2 = 16908288,
        /// <summary>Mono component of Mono components. Monochrome image that uses 4 bit per pixel.
        /// Used for one of Mono4p, Pol1Mono4p and Pol1MonoY4p.</summary>
        Mono4 = 17039360,
        /// <summary>Mono component of Mono components. Monochrome image that uses 8 bit per pixel.
        /// Used for one of Mono8, Pol1Mono8 and Pol1MonoY8.</summary>
        Mono8 = 17301504,
        /// <summary>Mono component of Mono component. The image is only the Y0 component.</summary>
        Mono8_POL_000 = 17301505,
        /// <summary>Mono component of Mono component. The image is only the Y45 component.</summary>
        Mono8_POL_045 = 17301506,
        /// <summary>Mono component of Mono component. The image is only the Y90 component.</summary>
        Mono8_POL_090 = 17301507,
        /// <summary>Mono component of Mono component. The image is only the Y135 component.</summary>
        Mono8_POL_135 = 17301508,
        /// <summary>Mono component of Mono components. Monochrome image that uses 10 bit per pixel.
        /// Used for one of Mono10, Pol1Mono10 and Pol1MonoY10.</summary>
        Mono10 = 17432576,
        /// <summary>Mono component of Mono component. The image is only the Y0 component.</summary>
        Mono10_POL_000 = 17432577,
        /// <summary>Mono component of Mono component. The image is only the Y45 component.</summary>
        Mono10_POL_045 = 17432578,
        /// <summary>Mono component of Mono component. The image is only the Y90 component.</summary>
        Mono10_POL_090 = 17432579,
        /// <summary>Mono component of Mono component. The image is only the Y135 component.</summary>
        Mono10_POL_135 = 17432580,
        /// <summary>Mono component of Mono components. Monochrome image that uses 12 bit per pixel.
        /// Used for one of Mono12, Pol1Mono12 and Pol1MonoY12.</summary>
        Mono12 = 17563648,
        /// <summary>Mono component of Mono component. The image is only the Y0 component.</summary>
        Mono12_POL_000 = 17563649,
        /// <summary>Mono component of Mono component. The image is only the Y45 component.</summary>
        Mono12_POL_045 = 17563650,
        /// <summary>Mono component of Mono component. The image is only the Y90 component.</summary>
        Mono12_POL_090 = 17563651,
        /// <summary>Mono component of Mono component. The image is only the Y135 component.</summary>
        Mono12_POL_135 = 17563652,
        /// <summary>Mono component of Mono components. Monochrome image that uses 14 bit per pixel.
        /// Used for one of Mono14, Pol1Mono14 and Pol1MonoY14.</summary>
        Mono14 = 17694720,
        /// <summary>Mono component of Mono components. Monochrome image that uses 16 bit per pixel.
        /// Used for one of Mono16, Pol1Mono16 and Pol1MonoY14p.</summary>
        Mono16 = 17825792,
        /// <summary>Mono component of Mono components. Image data length is 32 bit.</summary>
        Mono32 = 18874368,
        /// <summary>B component of Bayer XY patterns. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.</summary>
        B = 67108864, // 0x04000000
        /// <summary>B component of Bayer XY pattern. Image data length is 4 bit.</summary>
        B4 = 67371008,
        /// <summary>B component of Bayer XY pattern. Color filter is BayerRG.
        /// Used for one of BayerRG8, Pol1BayerRG8 and Pol1BayerRGXY8.</summary>
        B8 = 67633152,
        /// <summary>B component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-0.</summary>
        B8_POL_000 = 67633153,
        /// <summary>B component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-45.</summary>
        B8_POL_045 = 67633154,
        /// <summary>B component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-90.</summary>
        B8_POL_090 = 67633155,
        /// <summary>B component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-135.</summary>
        B8_POL_135 = 67633156,
        /// <summary>B component of Bayer XY pattern. Color filter is BayerRG.
        /// Used for one of BayerRG10, Pol1BayerRG10 and Pol1BayerRGXY10.</summary>
        B10 = 67764224,
        /// <summary>B10 POL 000 component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-0.</summary>
        B10_POL_000 = 67764225,
        /// <summary>B10 POL 045 component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-45.</summary>
        B10_POL_045 = 67764226,
        /// <summary>B10 POL 090 component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-90.</summary>
        B10_POL_090 = 67764227,
        /// <summary>B10 POL 135 component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-135.</summary>
        B10_POL_135 = 67764228,
        /// <summary>B component of Bayer XY pattern. Color filter is BayerRG.
        /// Used for one of BayerRG12, Pol1BayerRG12 and Pol1BayerRGXY12.</summary>
        B12 = 67895296,
        /// <summary>B12 POL 000 component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-0.</summary>
        B12_POL_000 = 67895297,
        /// <summary>B12 POL 045 component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-45.</summary>
        B12_POL_045 = 67895298,
        /// <summary>B12 POL 090 component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-90.</summary>
        B12_POL_090 = 67895299,
        /// <summary>B12 POL 135 component of Bayer XY patterns. Color filter is BayerRG from X-0 Y-135.</summary>
        B12_POL_135 = 67895300,
        /// <summary>B component of Bayer XY pattern. Color filter is BayerRG.
        /// Used for one of BayerRG14, Pol1BayerRG14 and Pol1BayerRGXY14.</summary>
        B14 = 68026368,
        /// <summary>B component of Bayer XY pattern. Color filter is BayerRG.
        /// Used for one of BayerRG16, Pol1BayerRG16 and Pol1BayerRGXY16.</summary>
        B16 = 68157440,
        /// <summary>Gr component of Bayer XY pattern.</summary>
        Gr = 83886080,
        /// <summary>Gr component of Bayer XY pattern. Image data length is 4 bit.</summary>
        Gr4 = 84148224,
        /// <summary>Gr component of Bayer XY pattern. Image data length is 8 bit.</summary>
        Gr8 = 84410368,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-0.</summary>
        Gr8_POL_000 = 84410369,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-45.</summary>
        Gr8_POL_045 = 84410370,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-90.</summary>
        Gr8_POL_090 = 84410371,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-135.</summary>
        Gr8_POL_135 = 84410372,
        /// <summary>Gr component of Bayer XY pattern. Image data length is 10 bit.</summary>
        Gr10 = 84541440,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-0.</summary>
        Gr10_POL_000 = 84541441,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-45.</summary>
        Gr10_POL_045 = 84541442,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-90.</summary>
        Gr10_POL_090 = 84541443,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-135.</summary>
        Gr10_POL_135 = 84541444,
        /// <summary>Gr component of Bayer XY pattern. Image data length is 12 bit.</summary>
        Gr12 = 84672512,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-0.</summary>
        Gr12_POL_000 = 84672513,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-45.</summary>
        Gr12_POL_045 = 84672514,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-90.</summary>
        Gr12_POL_090 = 84672515,
        /// <summary>Gr component of Bayer XY patterns from X-0 Y-135.</summary>
        Gr12_POL_135 = 84672516,
        /// <summary>Gr component of Bayer XY pattern. Image data length is 14 bit.</summary>
        Gr14 = 84803584,
        /// <summary>Gr component of Bayer XY pattern. Image data length is 16 bit.</summary>
        Gr16 = 84934656,
        /// <summary>Gb component of Bayer XY pattern. Color filter is BayerGB.</summary>
        Gb = 100663296, // 0x06000000
        /// <summary>Gb component of Bayer XY pattern. Image data length is 4 bit.</summary>
        Gb4 = 100925440,
        /// <summary>Gb component of Bayer XY pattern. Color filter is BayerGB.
        /// Used for one of BayerGB8, Pol1BayerGB8 and Pol1BayerRGXY8.</summary>
        Gb8 = 101187584,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-0.</summary>
        Gb8_POL_000 = 101187585,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-45.</summary>
        Gb8_POL_045 = 101187586,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-90.</summary>
        Gb8_POL_090 = 101187587,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-135.</summary>
        Gb8_POL_135 = 101187588,
        /// <summary>Gb component of Bayer XY pattern. Color filter is BayerGB.
        /// Used for one of BayerGB10, Pol1BayerGB10 and Pol1BayerRGXY10.</summary>
        Gb10 = 101318656,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-0.</summary>
        Gb10_POL_000 = 101318657,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-45.</summary>
        Gb10_POL_045 = 101318658,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-90.</summary>
        Gb10_POL_090 = 101318659,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-135.</summary>
        Gb10_POL_135 = 101318660,
        /// <summary>Gb component of Bayer XY pattern. Color filter is BayerGB.
        /// Used for one of BayerGB12, Pol1BayerGB12 and Pol1BayerRGXY12.</summary>
        Gb12 = 101449728,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-0.</summary>
        Gb12_POL_000 = 101449729,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-45.</summary>
        Gb12_POL_045 = 101449730,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-90.</summary>
        Gb12_POL_090 = 101449731,
        /// <summary>Gb component of Bayer XY patterns. Color filter is BayerGB from X-0 Y-135.</summary>
        Gb12_POL_135 = 101449732,
        /// <summary>Gb component of Bayer XY pattern. Color filter is BayerGB.
        /// Used for one of BayerGB14, Pol1BayerGB14 and Pol1BayerRGXY14.</summary>
        Gb14 = 101580800,
        /// <summary>Gb component of Bayer XY pattern. Color filter is BayerGB.
        /// Used for one of BayerGB16, Pol1BayerGB16 and Pol1BayerRGXY16.</summary>
        Gb16 = 101711872,
        /// <summary>G component of Bayer XY pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.</summary>
        G = 50331648,
        /// <summary>G component of Bayer XY pattern. Image data length is 4 bit.</summary>
        G4 = 50593792,
        /// <summary>G component of Bayer XY pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer8, Pol1Bayer8 and Pol1BayerRGXY8.</summary>
        G8 = 50855936,
        /// <summary>G component of Bayer XY pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer10, Pol1Bayer10 and Pol1BayerRGXY10.</summary>
        G10 = 50987008,
        /// <summary>G component of Bayer XY pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer12, Pol1Bayer12 and Pol1BayerRGXY12.</summary>
        G12 = 51118080,
        /// <summary>G component of Bayer XY pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer14, Pol1Bayer14 and Pol1BayerRGXY14.</summary>
        G14 = 51249152,
        /// <summary>G component of Bayer XY pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer16, Pol1Bayer16 and Pol1BayerRGXY16.</summary>
        G16 = 51380224,
        /// <summary>R component of Bayer XY pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.</summary>
        R = 33554432,
        /// <summary>R component of Bayer XY pattern. Image data length is 4 bit.</summary>
        R4 = 33816576,
        /// <summary>R component of Bayer XY pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer8, Pol1Bayer8 and Pol1BayerRGXY8.</summary>
        R8 = 34078720,
        /// <summary>R8 POL 000 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-0.</summary>
        R8_POL_000 = 34078721,
        /// <summary>R8 POL 045 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-45.</summary>
        R8_POL_045 = 34078722,
        /// <summary>R8 POL 090 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-90.</summary>
        R8_POL_090 = 34078723,
        /// <summary>R8 POL 135 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-135.</summary>
        R8_POL_135 = 34078724,
        /// <summary>R component of Bayer XY pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer10, Pol1Bayer10 and Pol1BayerRGXY10.</summary>
        R10 = 34209792,
        /// <summary>R10 POL 000 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-0.</summary>
        R10_POL_000 = 34209793,
        /// <summary>R10 POL 045 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-45.</summary>
        R10_POL_045 = 34209794,
        /// <summary>R10 POL 090 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-90.</summary>
        R10_POL_090 = 34209795,
        /// <summary>R10 POL 135 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-135.</summary>
        R10_POL_135 = 34209796,
        /// <summary>R component of Bayer XY patterns. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer12, Pol1Bayer12 and Pol1BayerRGXY12.</summary>
        R12 = 34340864,
        /// <summary> R12 POL 000 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-0.</summary>
        R12_POL_000 = 34340865,
        /// <summary> R12 POL 045 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-45.</summary>
        R12_POL_045 = 34340866,
        /// <summary> R12 POL 090 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-90.</summary>
        R12_POL_090 = 34340867,
        /// <summary> R12 POL 135 component of Bayer XY pattern. Color filter is BayerRG from X-0 Y-135.</summary>
        R12_POL_135 = 34340868,
        /// <summary>R component of Bayer XY patterns. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer14, Pol1Bayer14 and Pol1BayerRGXY14.</summary>
        R14 = 34471936,
        /// <summary>R component of Bayer XY patterns. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.
        /// Used for one of Bayer16, Pol1Bayer16 and Pol1BayerRGXY16.</summary>
        R16 = 34603008,
        /// <summary>YCbCr422 Cr component of YCbC411 pattern and 8 bit length.</summary>
        Cr8 = 151519232,
        /// <summary>YCbCr422 Cb component of YCbC411 pattern and 8 bit length.</summary>
        Cb8 = 134742016,
        /// <summary>YUV422 Y component  or YCbCr422 Y component of YCbCr422 pattern. Color filter is BayerRG, BayerGR, BayerGB or BayerBG.</summary>
        Y = 117440512,
        /// <summary>YUV422 Y component  or YCbCr422 Y component of YCbCr422 pattern and 8 bit length.</summary>
        Y8 = 117964800,
        /// <summary>YUV422 U component and 8 bit length.</summary>
        U8 = 168296448,
        /// <summary>YUV422 V component and 8 bit length.</summary>
        V8 = 185073664,
        /// <summary>8bit unsigned input data.</summary>
        Data8 = 201850880,
        /// <summary>8bit signed input data.</summary>
        Data8s = 201850881,
        /// <summary>16bit unsigned input data.</summary>
        Data16 = 202375168,
        /// <summary>16bit signed input data.</summary>
        Data16s = 202375169,
        /// <summary>32bit unsigned input data.</summary>
        Data32 = 203423744,
        /// <summary>32bit signed input data.</summary>
        Data32s = 203423745,
        /// <summary>32bit floating point input data.</summary>
        Data32f = 203423746,
        /// <summary>64bit unsigned input data.</summary>
        Data64 = 205520896,
        /// <summary>64bit signed input data.</summary>
        Data64s = 205520897,
        /// <summary>64bit floating point input data.</summary>
        Data64f = 205520898
    }
}
