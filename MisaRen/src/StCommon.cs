/*
 * Models GigE Vision stream timing for a group of cameras. CameraParam stores each camera's image
 * and packet settings and derives from them the payload size, header and overhead sizes, packet
 * counts, frame time and maximum frame rate. AutoAdjust rewrites GevSCPD and GevSCFTD across a
 * list of cameras so their combined traffic fits a share of one interface's bandwidth. CStCommon
 * maps an interface type to a line rate in bits per second and to a label. Every setter stores its
 * value and then raises OnUpdated, while derived sizes hold no state and are recomputed on each
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace MisaRen
{
    public class CStCommon
    {
        /// <summary>
        /// Returns the line rate in bits per second; 1G and any unlisted type both give 1e9, which
        /// makes one bit cost exactly 1 ns in FrameTimeNs.
        /// </summary>
        public static float GetRate(InterfaceType_t eType)
        {
            switch(eType)
            {
                case InterfaceType_t.InterfaceType_10G:
                    return 10000f * 1000 * 1000;
                case InterfaceType_t.InterfaceType_5G:
                    return 5000f * 1000 * 1000;
                case InterfaceType_t.InterfaceType_2_5G:
                    return 2500f * 1000 * 1000;
                case InterfaceType_t.InterfaceType_1G:
                default:
                    return 1000f * 1000 * 1000;
            }
        }

        /// <summary>
        /// Label for the same mapping as GetRate, with the same fallback to "1G" for unlisted
        /// types.
        /// </summary>
        public static string GetRateName(InterfaceType_t eType)
        {
            switch(eType)
            {
                case InterfaceType_t.InterfaceType_10G:
                    return "10G";
                case InterfaceType_t.InterfaceType_5G:
                    return "5G";
                case InterfaceType_t.InterfaceType_2_5G:
                    return "2.5G";
                case InterfaceType_t.InterfaceType_1G:
                default:
                    return "1G";
            }
        }
    }

    public class CameraParam : ICameraParam
    {
        public delegate void OnEvent(object sender, EventArgs e);

        //Need Save Parameters
        protected int m_CameraNo;
        /// <summary>
        /// The constructor writes this field directly rather than through the InterfaceType setter.
        /// </summary>
        protected InterfaceType_t m_eInterfaceType;
        protected bool m_isExtendedMode;
        uint m_nWidth;
        uint m_nHeight;
        PixelFormat_t m_PixelFormat;
        uint m_nPacketSize;
        uint m_nGevSCFTD;
        uint m_nGevSCPD;

        //NonSave
        protected readonly Color[] m_ColorList = new Color[] { 
            Color.Blue,
            Color.Red,
            Color.Magenta,
            Color.Cyan,
            Color.Green,
            Color.Yellow,
            Color.AliceBlue,
            Color.Coral,
            Color.DeepPink,
            Color.LimeGreen,
            Color.MistyRose
        };

        /// <summary>
        /// Raised with an empty EventArgs once per property assignment, so AutoAdjust fires it
        /// twice for each camera it adjusts.
        /// </summary>
        public event OnEvent OnUpdated;

        /// <summary>
        /// A null source gives default settings, otherwise every setting except the camera number
        /// is copied from it; handlers attached to OnUpdated on the source are not carried over.
        /// Setters run here, but the new object has no handlers yet.
        /// </summary>
        public CameraParam(int nCameraNo, CameraParam cameraParam)
        {
            m_CameraNo = nCameraNo;
            if(cameraParam == null)
            {
                //初期値
                m_eInterfaceType = InterfaceType_t.InterfaceType_1G;
                // With these defaults a 4000x3000 image at 8 bits is a 12,000,000 byte payload,
                // and an 8164 byte packet in extended mode carries 8116 data bytes.
                this.IsExtendedMode = true;
                this.Width = 4000;
                this.Height = 3000;
                this.PacketSize = 8164;
                this.GevSCFTD = 0;
                this.GevSCPD = 6000;
                this.PixelFormat = PixelFormat_t.PixelFormat_8;
            }
            else
            {
                m_eInterfaceType = cameraParam.InterfaceType;
                this.IsExtendedMode = cameraParam.IsExtendedMode;
                this.Width = cameraParam.Width;
                this.Height = cameraParam.Height;
                this.PacketSize = cameraParam.PacketSize;
                this.GevSCFTD = cameraParam.GevSCFTD;
                this.GevSCPD = cameraParam.GevSCPD;
                this.PixelFormat = cameraParam.PixelFormat;
            }
        }

        public int CameraNo
        {
            get
            {
                return m_CameraNo;
            }
        }

        public InterfaceType_t InterfaceType
        {
            get
            {
                return m_eInterfaceType;
            }

            set
            {
                m_eInterfaceType = value;

                if(OnUpdated != null)
                    OnUpdated(this, new EventArgs());
            }
        }
        public bool IsExtendedMode
        {
            get
            {
                return m_isExtendedMode;
            }
            set
            {
                m_isExtendedMode = value;

                if (OnUpdated != null)
                    OnUpdated(this, new EventArgs());
            }
        }
        /// <summary>
        /// Multiplies in bits, and when the total is not a multiple of 8, adds 8 before the 3-bit
        /// shift so the byte count rounds up: 3x3 pixels at 10 bits is 90 bits, 90 &amp; 7 = 2, and
        /// (90 + 8) &gt;&gt; 3 = 12 bytes. The defaults give 96,000,000 bits, or 12,000,000 bytes.
        /// </summary>
        public uint PayloadSize
        {
            get
            {
                //5.3.2 Image Data size
                uint nImageDataSize = Width * Height * BitsPerPixel;
                //8-bit boundary
                if((nImageDataSize & 0x7) > 0)
                {
                    nImageDataSize += 8;
                }
                //nImageDataSize[bit] >> 3 = nImageDataSize[byte]
                nImageDataSize = nImageDataSize >> 3;

                return nImageDataSize;
            }
        }

        public uint Width
        {
            get
            {
                return m_nWidth;
            }
            set 
            {
                m_nWidth = value;

                if (OnUpdated != null)
                    OnUpdated(this, new EventArgs());
            }
        }
        public uint Height
        {
            get
            {
                return m_nHeight;
            }
            set
            {
                m_nHeight = value;

                if (OnUpdated != null)
                    OnUpdated(this, new EventArgs());
            }
        }
        public PixelFormat_t PixelFormat
        {
            get
            {
                return m_PixelFormat;
            }
            set
            {
                m_PixelFormat = value;

                if (OnUpdated != null)
                    OnUpdated(this, new EventArgs());
            }
        }
        /// <summary>
        /// An unlisted format throws here, and that exception also surfaces from PayloadSize and
        /// from everything built on it, including AutoAdjust.
        /// </summary>
        public uint BitsPerPixel
        {
            get
            {
                //5.3.3 5.3.4 5.13.4 Pixel Format
                switch(PixelFormat)
                {
                    case PixelFormat_t.PixelFormat_8:
                        return 8;
                    case PixelFormat_t.PixelFormat_16:
                        return 16;
                    case PixelFormat_t.PixelFormat_24:
                        return 24;
                    case PixelFormat_t.PixelFormat_32:
                        return 32;
                    case PixelFormat_t.PixelFormat_10p:
                        return 10;
                    case PixelFormat_t.PixelFormat_10Packed_12Packed_12p:
                        return 12;
                    default:
                        throw new Exception("Undefined pixel format.");
                }
            }
        }
        public uint LeaderDataSize
        {
            //5.2.1 Total Leader data
            get
            {
                // Sums to 36 bytes in either mode.
                uint nLeaderDataSize = (2 /*Status*/ 
                                        + 2 /*BlockID*/ 
                                        + 2 /*PayloadType*/
                                        + 8 /*TimeStamp*/
                                        + 4 /*PixelFormat*/
                                        + 4 /*Width*/
                                        + 4 /*Height*/
                                        + 4 /*OffsetX*/
                                        + 4 /*OffsetY*/
                                        + 2 /*Padding*/
                                        );

                return nLeaderDataSize;
            }
        }
        public uint TrailerDataSize
        {
            //5.2.2 Total Trailer data
            get
            {
                // 10 bytes in normal mode; extended mode drops BlockID and gives 8.
                if(!IsExtendedMode)
                {
                    return (2 /*Status*/
                            + 2 /*BlockID*/
                            + 2 /*PayloadType*/
                            + 4 /*ImagePosition*/
                            );
                }
                else
                {
                    return (2 /*Status*/
                            + 2 /*PayloadType*/
                            + 4 /*ImagePosition*/
                            );
                }
            }
        }

        /// <summary>
        /// 38 + 48 = 86 bytes in extended mode and 38 + 36 = 74 in normal mode, counted once for
        /// each payload, leader and trailer packet.
        /// </summary>
        public uint EachPacketOverheadSize
        {
            get
            {
                //UDPIPオーバーヘッド38byteとGVSPヘッダの分
                return 38 + GVSPPacketHeaderSize;
            }
        }

        public uint PacketSize
        {
            get
            {
                return m_nPacketSize;
            }
            set
            {
                m_nPacketSize = value;

                if (OnUpdated != null)
                    OnUpdated(this, new EventArgs());
            }
        }
        public uint GevSCFTD
        {
            get
            {
                return m_nGevSCFTD;
            }
            set
            {
                m_nGevSCFTD = value;

                if (OnUpdated != null)
                    OnUpdated(this, new EventArgs());
            }
        }
        public uint GevSCPD
        {
            get
            {
                return m_nGevSCPD;
            }
            set
            {
                m_nGevSCPD = value;
                
                if (OnUpdated != null)
                    OnUpdated(this, new EventArgs());
            }
        }

        public uint TotalDataSize
        {
            get
            {
                // Wire bytes per frame, where +2 adds the leader and trailer packets. Defaults: 36
                // + 8 + 12,000,000 + 86 * 1481 = 12,127,410 bytes.
                return (LeaderDataSize + TrailerDataSize + PayloadSize + (EachPacketOverheadSize *(PayloadPacketCount + 2)));
            }
        }

        public float FrameTimeNs
        {
            get
            {
                float fBits = TotalDataSize * 8;
                float fInterfaceRate = CStCommon.GetRate(InterfaceType);
                // Frame bits times nanoseconds per bit, plus the frame delay once and the packet
                // delay for every packet. Defaults at 1G: 97,019,280 + 0 + 6000 * 1481 =
                // 105,905,280 ns, about 106 ms.
                float fFrameTimeNs = (fBits * (1000 * 1000 * 1000 / fInterfaceRate)) + GevSCFTD + (GevSCPD * (PayloadPacketCount + 2));

                return fFrameTimeNs;
            }
        }

        public Color PacketColor
        {
            get
            {
                // Eleven colors are indexed by camera number, and numbers of 11 and above are
                // drawn in Black.
                if(CameraNo < m_ColorList.Length)
                {
                    return m_ColorList[CameraNo];
                }
                else
                {
                    return Color.Black;
                }
            }
        }

        public uint EachPacketMaxDataSize
        {
            get
            {
                // Data bytes in a full payload packet, 8164 - 48 = 8116 with the defaults.
                // PacketSize is taken to exceed the header size, because the subtraction is
                // unsigned.
                return PacketSize - GVSPPacketHeaderSize;
            }
        }

        /// <summary>
        /// Size of the final, possibly partial packet, or a full packet when the payload divides
        /// evenly. Defaults: 12,000,000 - 1478 * 8116 = 4552 bytes.
        /// </summary>
        public uint LastPayloadPacketDataSize
        {
            get
            {
                uint nOnePacketDataSize = EachPacketMaxDataSize;
                uint nRemainDataSize = PayloadSize % nOnePacketDataSize;
                if(nRemainDataSize == 0)
                {
                    return nOnePacketDataSize;
                }
                else
                {
                    return nRemainDataSize;
                }
            }
        }

        /// <summary>
        /// Rounds the division up, so 12,000,000 / 8116 is 1478 with 4552 left over, giving 1479.
        /// Leader and trailer are not included, and callers add them with +2.
        /// </summary>
        public uint PayloadPacketCount
        {
            get
            {
                uint nOnePacketDataSize = EachPacketMaxDataSize;
                uint nCount = PayloadSize / nOnePacketDataSize;
                if(PayloadSize % nOnePacketDataSize != 0)
                {
                    //Contains a remainder
                    nCount++;
                }

                return nCount;
            }
        }
        public uint GVSPPacketHeaderSize
        {
            //5.1 GigE Vision Streaming Protocol
            get
            {
                // 36 bytes in normal mode and 48 in extended mode; only the private field width
                // differs.
                if (!IsExtendedMode)
                {
                    return (2 /*Status*/
                          + 2 /*BlockID*/
                          + 2 /*PacketFormat*/
                          + 4 /*PacketID*/
                          +26 /*Private field*/
                           );
                }
                else
                {
                    return (2 /*Status*/
                           + 2 /*BlockID*/
                           + 2 /*PacketFormat*/
                           + 4 /*PacketID*/
                           +38 /*Private field*/
                            );
                }
            }
        }   

        public double InterfaceRate
        {
            get
            {
                return CStCommon.GetRate(m_eInterfaceType);
            }
        }
        public double TheoreticalMaximumFrameRate
        {
            get
            {
                double fBits = TotalDataSize * 8;
                // Converts the delays from nanoseconds into bit-times at the interface rate, so
                // the rate divided by bits per frame gives frames per second. Defaults: 1e9 /
                // 105,905,280 is about 9.44 fps.
                fBits += (GevSCFTD + GevSCPD * (PayloadPacketCount + 2)) * InterfaceRate / 1000000000;
                
                return InterfaceRate / fBits;
            }
        }

        /// <summary>
        /// fBandWidth is a percentage of the rate of eInterfaceType. The list must not be empty
        /// because index 0 is read, and the first camera's full packet size is used for every
        /// camera.
        /// </summary>
        public static void AutoAdjust(List<CameraParam> cameraParams, float fBandWidth, InterfaceType_t eInterfaceType = InterfaceType_t.InterfaceType_1G)
        {
            float fBitRateBudget = CStCommon.GetRate(eInterfaceType) * fBandWidth / 100;

            //Calc FTD
            uint nFullPacketBits = (cameraParams[0].EachPacketMaxDataSize + cameraParams[0].EachPacketOverheadSize) * 8; /*8ビット*/

            uint nTotalDataSize = 0;
            foreach (CameraParam param in cameraParams)
            {
                nTotalDataSize += param.TotalDataSize;
            }
            nTotalDataSize *= 8;/*8ビット*/
            // The frame rate the budget allows when every camera sends one frame per cycle: budget
            // bits per second divided by the summed frame bits of all cameras.
            float fExpansionRate = fBitRateBudget / nTotalDataSize;

            //>PCごとで検討をする
            uint nCameraIndex = 0;
            foreach (CameraParam param in cameraParams)
            {
                float fCameraRate = CStCommon.GetRate(param.InterfaceType);

                // Bits per second this camera sends at that common frame rate.
                float fCameraShare = param.TotalDataSize * 8 * fExpansionRate;
                // Idle bits per second on the camera's own link, divided by frames per second,
                // gives idle bits per frame. That is spread over the payload, leader and trailer
                // packets and turned into ns. Example: two default cameras at 100% of 1G give
                // about 5.15 fps and a share of 5e8 each. That leaves about 97,019,280 idle bits
                // per frame, or about 65,509 ns per packet.
                float fPacketDelayNs = ((fCameraRate - fCameraShare) / fExpansionRate / (param.PayloadPacketCount + 2)) * 1000 * 1000 * 1000 / fCameraRate;

                // A value of zero or below means this camera alone fills its link at that rate, so
                // both delays are cleared.
                if(fPacketDelayNs <= 0)          //Maximum Data Throughput
                {
                    fPacketDelayNs = 0;
                    param.GevSCFTD = 0;
                }
                else if(nCameraIndex == 0)
                {
                    // The first camera starts its frame with no delay and serves as the reference
                    // for the others.
                    param.GevSCFTD = 0;
                }
                else
                {
                    // Time for one full packet including overhead: (8116 + 86) * 8 = 65,616 bits,
                    // or 65,616 ns at 1G.
                    float fFullPacketNs = nFullPacketBits * (1000L * 1000L * 1000L) / fCameraRate;
                    // Packet delay left after each other camera fits one full packet into the gap;
                    // in the two-camera example this is 65,509 - 65,616, or about -107 ns.
                    float fSpareNs = fPacketDelayNs - (fFullPacketNs * (cameraParams.Count - 1));
                    // Camera k is offset by k times one packet plus an equal slice of the spare
                    // time, so frame starts are staggered and packets land in each other's gaps.
                    // Example: (65,616 - 53.5) * 1 gives 65,562 after the cast.
                    float fSCFTDNs = (fFullPacketNs + (fSpareNs / cameraParams.Count)) * nCameraIndex;

                    param.GevSCFTD = (uint)fSCFTDNs;
                }

                // The cast drops the fraction. The index advances for every camera, including
                // those set to zero delay, so offsets follow list position.
                param.GevSCPD = (uint)fPacketDelayNs;

                nCameraIndex++;
            }
        }
    }
}
