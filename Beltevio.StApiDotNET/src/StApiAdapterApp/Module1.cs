/*
 * Converts a pixel-format value from the wrapper enum eStPixelFormatNamingConvention into the
 * native StApi.EStPixelFormatNamingConvention_t through one static method that is a single switch.
 * Most cases return the native member with the identical name. CYCbCr420_8_YY_Cb_Cr_Planar and the
 * Pol1 polarized members instead return native members spelled differently, grouped by bit depth
 * and packing. The method holds no state and calls nothing else, so calls can come in any order.
 * An input that matches no case returns the native enum cast from -1 instead of throwing.
 */
using Beltevio.StApiDotNET;

namespace StApiAdapterApp {
    internal partial class Module1 {
        /// <summary>
        /// Takes one wrapper enum value and returns the matching native member. Each case names
        /// both members explicitly, so the result depends only on which member is passed and not on
        /// whether the two enums share underlying numbers. For example, Mono8 returns the native
        /// Mono8 whatever integer either enum gives it. A value with no case drops out of the
        /// switch to the -1 return at the end.
        /// </summary>
        internal static StApi.EStPixelFormatNamingConvention_t ToNativePixelFormat(Beltevio.StApiDotNET.eStPixelFormatNamingConvention pixelFormatNamingConvention) {
            // C# rejects duplicate case constants, so at most one case can match a given input,
            // and two wrapper members sharing one underlying value could not both be listed. Every
            // case returns immediately, so no case falls through into the next, and reordering the
            // cases changes no result.
            switch (pixelFormatNamingConvention) {
                // The C-prefixed wrapper members CJpeg and CH264 keep their prefix on the native
                // side, as does CBGR10p32 near the end. CYCbCr420_8_YY_Cb_Cr_Planar does not: its
                // native name drops the C.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.CJpeg:
                    return StApi.EStPixelFormatNamingConvention_t.CJpeg;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.CH264:
                    return StApi.EStPixelFormatNamingConvention_t.CH264;
                // Monochrome formats map name for name. Packed members (suffix p) are mixed in
                // among the unpacked ones, for example Mono10p and Mono12p before Mono12, so find
                // a member by its name, not by its place in the list.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono1p:
                    return StApi.EStPixelFormatNamingConvention_t.Mono1p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono2p:
                    return StApi.EStPixelFormatNamingConvention_t.Mono2p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono4p:
                    return StApi.EStPixelFormatNamingConvention_t.Mono4p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono8:
                    return StApi.EStPixelFormatNamingConvention_t.Mono8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono10:
                    return StApi.EStPixelFormatNamingConvention_t.Mono10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono10p:
                    return StApi.EStPixelFormatNamingConvention_t.Mono10p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono12p:
                    return StApi.EStPixelFormatNamingConvention_t.Mono12p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono14p:
                    return StApi.EStPixelFormatNamingConvention_t.Mono14p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono12:
                    return StApi.EStPixelFormatNamingConvention_t.Mono12;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono14:
                    return StApi.EStPixelFormatNamingConvention_t.Mono14;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono16:
                    return StApi.EStPixelFormatNamingConvention_t.Mono16;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Mono32:
                    return StApi.EStPixelFormatNamingConvention_t.Mono32;
                // The 4-bit packed Bayer members come first, in the mosaic order GR, RG, GB, BG.
                // Each returns the native member of the same name, so BayerRG4p returns native
                // BayerRG4p.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGR4p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGR4p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerRG4p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerRG4p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGB4p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGB4p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerBG4p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerBG4p;
                // The unpacked Bayer runs at 8, 10 and 12 bits all repeat the GR, RG, GB, BG
                // order. For example, BayerGB10 is the third case of its run and returns native
                // BayerGB10.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGR8:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGR8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerRG8:
                    return StApi.EStPixelFormatNamingConvention_t.BayerRG8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGB8:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGB8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerBG8:
                    return StApi.EStPixelFormatNamingConvention_t.BayerBG8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGR10:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGR10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerRG10:
                    return StApi.EStPixelFormatNamingConvention_t.BayerRG10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGB10:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGB10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerBG10:
                    return StApi.EStPixelFormatNamingConvention_t.BayerBG10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGR12:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGR12;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerRG12:
                    return StApi.EStPixelFormatNamingConvention_t.BayerRG12;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGB12:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGB12;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerBG12:
                    return StApi.EStPixelFormatNamingConvention_t.BayerBG12;
                // From here to BayerBG14p the suffix p marks packed Bayer variants, each still
                // mapped to the identically named native member. A new Bayer depth needs four
                // cases, one per mosaic order; any order left out falls through to -1.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGR10p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGR10p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerRG10p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerRG10p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGB10p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGB10p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerBG10p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerBG10p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGR12p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGR12p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerRG12p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerRG12p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGB12p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGB12p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerBG12p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerBG12p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGR14p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGR14p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerRG14p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerRG14p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGB14p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGB14p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerBG14p:
                    return StApi.EStPixelFormatNamingConvention_t.BayerBG14p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGR14:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGR14;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerRG14:
                    return StApi.EStPixelFormatNamingConvention_t.BayerRG14;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGB14:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGB14;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerBG14:
                    return StApi.EStPixelFormatNamingConvention_t.BayerBG14;
                // The 16-bit Bayer run closes the Bayer list. A wrapper member for a 16-bit packed
                // Bayer format would have no case here and would reach the -1 fallback.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGR16:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGR16;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerRG16:
                    return StApi.EStPixelFormatNamingConvention_t.BayerRG16;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerGB16:
                    return StApi.EStPixelFormatNamingConvention_t.BayerGB16;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BayerBG16:
                    return StApi.EStPixelFormatNamingConvention_t.BayerBG16;
                // The Data group has ten cases across 8, 16, 32 and 64 bits, with signed (s) and
                // float (f) variants. None is renamed, so each native name matches the wrapper
                // name exactly, and Data32f returns native Data32f rather than a Data32 member.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data8:
                    return StApi.EStPixelFormatNamingConvention_t.Data8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data8s:
                    return StApi.EStPixelFormatNamingConvention_t.Data8s;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data16:
                    return StApi.EStPixelFormatNamingConvention_t.Data16;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data16s:
                    return StApi.EStPixelFormatNamingConvention_t.Data16s;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data32:
                    return StApi.EStPixelFormatNamingConvention_t.Data32;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data32s:
                    return StApi.EStPixelFormatNamingConvention_t.Data32s;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data32f:
                    return StApi.EStPixelFormatNamingConvention_t.Data32f;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data64:
                    return StApi.EStPixelFormatNamingConvention_t.Data64;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data64s:
                    return StApi.EStPixelFormatNamingConvention_t.Data64s;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Data64f:
                    return StApi.EStPixelFormatNamingConvention_t.Data64f;
                // Planar RGB members keep the _Planar suffix on the native side. Outside the Pol1
                // members, CYCbCr420_8_YY_Cb_Cr_Planar further down is the only case whose native
                // name differs from the wrapper name.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB8_Planar:
                    return StApi.EStPixelFormatNamingConvention_t.RGB8_Planar;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB10_Planar:
                    return StApi.EStPixelFormatNamingConvention_t.RGB10_Planar;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB12_Planar:
                    return StApi.EStPixelFormatNamingConvention_t.RGB12_Planar;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB16_Planar:
                    return StApi.EStPixelFormatNamingConvention_t.RGB16_Planar;
                // Interleaved RGB and BGR members alternate by depth (RGB8, BGR8, RGB10, BGR10 and
                // so on). The channel order in each name is kept, so an RGB case returns an RGB
                // native member and a BGR case a BGR one.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB8:
                    return StApi.EStPixelFormatNamingConvention_t.RGB8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGR8:
                    return StApi.EStPixelFormatNamingConvention_t.BGR8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB10:
                    return StApi.EStPixelFormatNamingConvention_t.RGB10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGR10:
                    return StApi.EStPixelFormatNamingConvention_t.BGR10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB12:
                    return StApi.EStPixelFormatNamingConvention_t.RGB12;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGR12:
                    return StApi.EStPixelFormatNamingConvention_t.BGR12;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB14:
                    return StApi.EStPixelFormatNamingConvention_t.RGB14;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGR14:
                    return StApi.EStPixelFormatNamingConvention_t.BGR14;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB16:
                    return StApi.EStPixelFormatNamingConvention_t.RGB16;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGR16:
                    return StApi.EStPixelFormatNamingConvention_t.BGR16;
                // RGB10p32 carries no C on either side, while the separate CBGR10p32 case near the
                // end keeps its C on both sides. These two are different wrapper members returning
                // different native members.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB10p:
                    return StApi.EStPixelFormatNamingConvention_t.RGB10p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB10p32:
                    return StApi.EStPixelFormatNamingConvention_t.RGB10p32;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGB12p:
                    return StApi.EStPixelFormatNamingConvention_t.RGB12p;
                // Alpha-carrying RGBa and BGRa members have cases at 8, 10, 12, 14 and 16 bits,
                // while packed BGR has cases only at 10 and 12 bits. A wrapper member for any
                // other depth of these families would return -1.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGBa8:
                    return StApi.EStPixelFormatNamingConvention_t.RGBa8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGBa10:
                    return StApi.EStPixelFormatNamingConvention_t.RGBa10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGBa12:
                    return StApi.EStPixelFormatNamingConvention_t.RGBa12;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGBa14:
                    return StApi.EStPixelFormatNamingConvention_t.RGBa14;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.RGBa16:
                    return StApi.EStPixelFormatNamingConvention_t.RGBa16;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGR10p:
                    return StApi.EStPixelFormatNamingConvention_t.BGR10p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGR12p:
                    return StApi.EStPixelFormatNamingConvention_t.BGR12p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGRa8:
                    return StApi.EStPixelFormatNamingConvention_t.BGRa8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGRa10:
                    return StApi.EStPixelFormatNamingConvention_t.BGRa10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGRa12:
                    return StApi.EStPixelFormatNamingConvention_t.BGRa12;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGRa14:
                    return StApi.EStPixelFormatNamingConvention_t.BGRa14;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.BGRa16:
                    return StApi.EStPixelFormatNamingConvention_t.BGRa16;
                // YUV and YCbCr members map name for name, including the byte-order suffix such as
                // _UYVY or _CbYCrY. Each distinct ordering is therefore its own native member and
                // needs its own case.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YUV8_UYV:
                    return StApi.EStPixelFormatNamingConvention_t.YUV8_UYV;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YUV422_8_UYVY:
                    return StApi.EStPixelFormatNamingConvention_t.YUV422_8_UYVY;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YUV422_8:
                    return StApi.EStPixelFormatNamingConvention_t.YUV422_8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr422_8:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr422_8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr422_8_CbYCrY:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr422_8_CbYCrY;
                // The 601 and 709 variants differ from the plain YCbCr422_8 only by that part of
                // their names, and each returns its own native member. Removing one of these cases
                // would send that variant to -1, not to the plain 422 member.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr601_422_8:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr601_422_8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr601_422_8_CbYCrY:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr601_422_8_CbYCrY;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr709_422_8:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr709_422_8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr709_422_8_CbYCrY:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr709_422_8_CbYCrY;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr8:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr8_CbYCr:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr8_CbYCr;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr601_8_CbYCr:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr601_8_CbYCr;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr709_8_CbYCr:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr709_8_CbYCr;
                // The 411 members appear in both YCbCr and YUV spellings (YCbCr411_8_CbYYCrYY,
                // YUV411_8_UYYVYY). Each maps to its own native member of the same name.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr411_8:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr411_8;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr411_8_CbYYCrYY:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr411_8_CbYYCrYY;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YUV411_8_UYYVYY:
                    return StApi.EStPixelFormatNamingConvention_t.YUV411_8_UYYVYY;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr601_411_8_CbYYCrYY:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr601_411_8_CbYYCrYY;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.YCbCr709_411_8_CbYYCrYY:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr709_411_8_CbYYCrYY;
                // The returned native member is spelled without the wrapper's leading C, so this
                // case cannot be written by copying the wrapper name as the surrounding
                // non-polarized cases are.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.CYCbCr420_8_YY_Cb_Cr_Planar:
                    return StApi.EStPixelFormatNamingConvention_t.YCbCr420_8_YY_Cb_Cr_Planar;
                // The unsuffixed wrapper name maps to a native member with a different name,
                // CpfaPolarized_0_90_45m135_Mono8. The variants below have native spellings too.
                // Changing this line to a same-name lookup would pick a
                // different native member or fail to compile.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1Mono8:
                    return StApi.EStPixelFormatNamingConvention_t.CpfaPolarized_0_90_45m135_Mono8;
                // The native spelling of a polarized variant is its group's Mono member with the
                // variant's code in the 8-bit group as suffix (Mono 02, X 03, Y 04, XY 05, BayerRG
                // 0E ...), counted from the group's own Mono member: Pol1MonoX10 is Pol1Mono10_03
                // and the 12-bit members of the same group follow from Pol1Mono10_06 (Pol1Mono12).
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoX8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_03;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoY8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_04;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXY8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_05;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRG8:
                    // The polarized BayerRG members of the 8-bit group take suffixes 0E, 0F, 10
                    // and 11, in the order plain, X, Y, XY. For example, Pol1BayerRGY8 is third in
                    // that run and returns Pol1Mono8_10.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_0E;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGX8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_0F;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGY8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXY8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_11;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoC8:
                    // The C variants of the 8-bit group start at 2A in the same plain, X, Y, XY
                    // order, ending with Pol1MonoXYC8 at 2D.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_2A;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXC8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_2B;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoYC8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_2C;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXYC8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_2D;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGC8:
                    // The BayerRG C variants run from 36 to 39. No case in the 8-bit group uses
                    // the suffixes between 2D and 36, so the suffixes are not contiguous across
                    // subgroups and cannot be computed from a running index over the cases.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_36;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXC8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_37;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGYC8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_38;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXYC8:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono8_39;
                // Same renaming as the 8-bit case: the unsuffixed Pol1Mono10 becomes
                // CpfaPolarized_0_90_45m135_Mono10.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1Mono10:
                    return StApi.EStPixelFormatNamingConvention_t.CpfaPolarized_0_90_45m135_Mono10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoX10:
                    // The 10-bit group reuses the 8-bit suffixes 03 to 05 for X, Y and XY but
                    // returns members of the Pol1Mono10 family. The same suffix in different
                    // families therefore names a different native member.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_03;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoY10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_04;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXY10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_05;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1Mono12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_06;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoX12:
                    // The 12-bit X, Y and XY variants continue at 07, 08 and 09 after Pol1Mono12
                    // at 06. No return in this switch uses a Pol1Mono12_ family, only the packed
                    // Pol1Mono12p_ one.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_07;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoY12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_08;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXY12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_09;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRG10:
                    // Unpacked 10-bit BayerRG members keep the 8-bit suffixes 0E to 11, so
                    // Pol1BayerRG10 and Pol1BayerRG8 share the suffix 0E but come from different
                    // families.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_0E;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGX10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_0F;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGY10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_10;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXY10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_11;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRG12:
                    // The 12-bit BayerRG members continue the Pol1Mono10 family at 12 to 15. To
                    // trace Pol1BayerRGXY12: it is fourth in the run starting at 12, which counts
                    // 12, 13, 14, 15, so it returns Pol1Mono10_15.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_12;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGX12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_13;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGY12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_14;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXY12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_15;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoC10:
                    // The 10-bit MonoC members take 2A to 2D, as in the 8-bit group. The 12-bit
                    // MonoC members that follow continue at 2E to 31 in the same Pol1Mono10
                    // family.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_2A;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXC10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_2B;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoYC10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_2C;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXYC10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_2D;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoC12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_2E;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXC12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_2F;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoYC12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_30;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXYC12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_31;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGC10:
                    // BayerRGC takes 36 to 39 at 10 bits and continues at 3A to 3D at 12 bits. For
                    // example, Pol1BayerRGYC12 is third in the run 3A, 3B, 3C, so it returns
                    // Pol1Mono10_3C.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_36;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXC10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_37;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGYC10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_38;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXYC10:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_39;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGC12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_3A;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXC12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_3B;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGYC12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_3C;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXYC12:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10_3D;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1Mono10p:
                    // The packed 10-bit base is renamed in the same way as the unpacked bases,
                    // here to the Cpfa member ending in Mono10p. Its X, Y and XY variants below
                    // return Pol1Mono10p_ members.
                    return StApi.EStPixelFormatNamingConvention_t.CpfaPolarized_0_90_45m135_Mono10p;
                // The packed 10-bit suffixes are not the same list as the unpacked 10-bit ones
                // above.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoX10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_03;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoY10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_04;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXY10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_05;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRG10p:
                    // In the packed family BayerRG takes 0A to 0D, not the 0E to 11 of the
                    // unpacked families, so a suffix copied from the unpacked table would not give
                    // the member used here. Pol1BayerRGY10p is third in its run and returns
                    // Pol1Mono10p_0C.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_0A;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGX10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_0B;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGY10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_0C;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXY10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_0D;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoC10p:
                    // The packed MonoC members keep 2A to 2D, the one run whose suffixes match the
                    // unpacked families.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_2A;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXC10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_2B;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoYC10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_2C;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXYC10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_2D;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGC10p:
                    // The packed BayerRGC members take 32 to 35, where the unpacked families use
                    // 36 to 39. Pol1BayerRGXYC10p is fourth in its run and returns Pol1Mono10p_35.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_32;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXC10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_33;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGYC10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_34;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXYC10p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono10p_35;
                // The packed 12-bit polarized base name is renamed to
                // CpfaPolarized_0_90_45m135_Mono12p; the unpacked Pol1Mono12 is in the 10-bit group.
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1Mono12p:
                    return StApi.EStPixelFormatNamingConvention_t.CpfaPolarized_0_90_45m135_Mono12p;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoX12p:
                    // The packed 12-bit family returns its own Pol1Mono12p_ members and repeats
                    // the packed 10-bit suffix layout exactly: 03 to 05, 0A to 0D, 2A to 2D and 32
                    // to 35. Each packed 12-bit case therefore has the same suffix as its packed
                    // 10-bit counterpart.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_03;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoY12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_04;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXY12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_05;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRG12p:
                    // As in the packed 10-bit family, BayerRG starts at 0A. Pol1BayerRGXY12p is
                    // fourth and returns Pol1Mono12p_0D.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_0A;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGX12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_0B;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGY12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_0C;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXY12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_0D;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoC12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_2A;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXC12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_2B;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoYC12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_2C;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1MonoXYC12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_2D;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGC12p:
                    // Pol1BayerRGXYC12p, at 35, ends the polarized cases and closes the run 32 to
                    // 35.
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_32;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXC12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_33;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGYC12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_34;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.Pol1BayerRGXYC12p:
                    return StApi.EStPixelFormatNamingConvention_t.Pol1Mono12p_35;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.CBGR10p32:
                    // CBGR10p32 returns the native member of the same name, C included. It is
                    // handled separately from RGB10p32 earlier, which has no C on either side.
                    return StApi.EStPixelFormatNamingConvention_t.CBGR10p32;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_Mono10Packed:
                    // GVSP packed members map name for name: two monochrome depths, 10 and 12,
                    // then the four Bayer orders at 10 bits and again at 12 bits, ten cases in
                    // all.
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_Mono10Packed;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_Mono12Packed:
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_Mono12Packed;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_BayerGR10Packed:
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_BayerGR10Packed;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_BayerRG10Packed:
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_BayerRG10Packed;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_BayerGB10Packed:
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_BayerGB10Packed;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_BayerBG10Packed:
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_BayerBG10Packed;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_BayerGR12Packed:
                    // The 12-bit GVSP Bayer cases repeat the GR, RG, GB, BG order of the 10-bit
                    // ones. Leaving any of them out would send that order to the -1 fallback.
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_BayerGR12Packed;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_BayerRG12Packed:
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_BayerRG12Packed;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_BayerGB12Packed:
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_BayerGB12Packed;
                case Beltevio.StApiDotNET.eStPixelFormatNamingConvention.GVSP_BayerBG12Packed:
                    return StApi.EStPixelFormatNamingConvention_t.GVSP_BayerBG12Packed;
            }
            // Reached only when no case matched, for example when an integer outside the wrapper
            // enum was cast to it, or when a wrapper member has no case. No exception is thrown.
            // The caller gets the native enum holding -1, which C# allows even if the native enum
            // defines no member with that value, so a caller that needs a real member has to test
            // the result.
            return ((StApi.EStPixelFormatNamingConvention_t)(-1));
        }
    }
}
