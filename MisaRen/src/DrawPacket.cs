/*
 * Draws a packet timeline for one or more cameras, one row per camera, as outlined rectangles
 * labelled "block:packet". For each camera the paint handler walks repeated blocks of frame delay,
 * leader, payload packets and trailer. Byte sizes become durations through the interface bit rate,
 * and packets are spaced by the packet delay. OffsetNs sets the time at the left edge and
 * Magnification the nanoseconds per pixel. Both setters and SetICameraParam call Invalidate, so
 * any change repaints. DrawEachPacket turns a time span into pixels, and DrawString draws its
 * label turned 90 degrees about the rectangle centre.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace MisaRen
{
    public partial class DrawPacket : UserControl
    {
        protected enum PacketType
        {
            PacketType_Leader,
            PacketType_PayloadData,
            PacketType_Trailer
        }
        /// <summary>
        /// Cameras drawn by the paint handler, one row each in list order; an empty list draws
        /// nothing.
        /// </summary>
        protected List<ICameraParam> m_ICameraParamList = new List<ICameraParam>();
        /// <summary>
        /// Nanoseconds per horizontal pixel; DrawEachPacket divides every time value by it.
        /// </summary>
        protected uint m_Magnification;
        /// <summary>
        /// Timeline time, in nanoseconds, shown at the left edge of the control.
        /// </summary>
        protected ulong m_OffsetNs;

        /// <summary>
        /// Stores the caller's list reference rather than a copy, so later edits to that list
        /// appear on the next repaint.
        /// </summary>
        public void SetICameraParam(List<ICameraParam> pICameraParamList)
        {
            m_ICameraParamList = pICameraParamList;

            this.Invalidate();
        }
        public void SetICameraParam(ICameraParam pICameraParam)
        {
            m_ICameraParamList = new List<ICameraParam>();
            m_ICameraParamList.Add(pICameraParam);

            this.Invalidate();
        }
        /// <summary>
        /// Goes through the property setters, so the defaults of offset 0 and 1000 ns per pixel
        /// also queue a repaint.
        /// </summary>
        public DrawPacket()
        {
            InitializeComponent();

            OffsetNs = 0;
            Magnification = 1000;
        }

        private void DrawPacket_Paint(object sender, PaintEventArgs e)
        {
            var grp = e.Graphics;

            if (m_ICameraParamList.Count == 0)
            {
                return;
            }

            ulong nOffsetNs = OffsetNs;

            int nPosY = 2;
            // Integer arithmetic: with Height 609 and two cameras, 606 * 2 / 3 gives 404. Rows
            // advance by half that (202), so each row's rectangles reach halfway into the next
            // row.
            float fHeight = (this.Height - 1 - 2) * 2 / (m_ICameraParamList.Count + 1);
            // Each camera is laid out on its own from time 0, but every camera uses the same
            // OffsetNs.
            foreach (ICameraParam pCameraParam in m_ICameraParamList)
            {
                float fFrameNs = pCameraParam.FrameTimeNs;
                float fOffsetNs = nOffsetNs;
                uint nBlockID = 0;
                // Skips whole frames that lie before the offset and counts them as block IDs. With
                // a 10,000,000 ns frame and a 25,000,000 ns offset, two frames are skipped, giving
                // nBlockID 2 and a local offset of 5,000,000.
                while (fFrameNs < fOffsetNs)
                {
                    fOffsetNs -= fFrameNs;
                    nBlockID++;
                }

                // Last visible time: for a 1306-pixel width at 1000 ns per pixel, 1,306,000 ns
                // past the local offset.
                float fEndNs = fOffsetNs + this.Width * Magnification;
                float fPosNs = 0;

                // As used below, GevSCPD is the gap after every packet and GevSCFTD is the gap
                // before each block's leader.
                float fPacketDelayNs = pCameraParam.GevSCPD;
                float fFrameDelayNs = pCameraParam.GevSCFTD;

                // Sizes are in bytes, multiplied by 8 for bits; every packet carries the
                // per-packet overhead as well as its data.
                float fLeaderSizeBit = (pCameraParam.LeaderDataSize + pCameraParam.EachPacketOverheadSize) * 8;
                float fDataSizeBit = (pCameraParam.EachPacketMaxDataSize + pCameraParam.EachPacketOverheadSize) * 8;
                float fTrailerSizeBit = (pCameraParam.TrailerDataSize + pCameraParam.EachPacketOverheadSize) * 8;

                // Dividing by 1,000,000,000 turns a per-second rate into bits per nanosecond, so
                // bits divided by it gives nanoseconds.
                float fBitPerNs = CStCommon.GetRate(pCameraParam.InterfaceType) / 1000000000;

                float fLeaderDataNs = fLeaderSizeBit / fBitPerNs;
                float fFullPacketNs = fDataSizeBit / fBitPerNs;
                float fTrailerDataNs = fTrailerSizeBit / fBitPerNs;

                // One pass per block. The loop ends only when fPosNs passes fEndNs, which is
                // checked after each payload packet and after the trailer.
                for (; ; )
                {
                    float fPacketNs = fFullPacketNs;

                    fPosNs += fFrameDelayNs;

                    uint nPacketID = 0;
                    // A packet is drawn only if its end, plus the gap after it, lies past the
                    // offset. Packets wholly left of the view are skipped, while partly visible
                    // ones get a negative x and are clipped.
                    if ((fOffsetNs < fPosNs + fLeaderDataNs + fPacketDelayNs))
                    {
                        DrawEachPacket(grp, fPosNs - fOffsetNs, fLeaderDataNs, nBlockID, nPacketID++, pCameraParam.PacketColor, nPosY, fHeight);
                    }
                    fPosNs += fLeaderDataNs + fPacketDelayNs;

                    for (nPacketID = 1; nPacketID <= pCameraParam.PayloadPacketCount; nPacketID++)
                    {
                        // The final payload packet uses its own, usually smaller, data size
                        // instead of the full packet size.
                        if (nPacketID == pCameraParam.PayloadPacketCount)
                        {
                            fPacketNs = (pCameraParam.LastPayloadPacketDataSize + pCameraParam.EachPacketOverheadSize) * 8 / fBitPerNs;
                        }

                        if (fOffsetNs < fPosNs + fPacketNs + fPacketDelayNs)
                        {
                            DrawEachPacket(grp, fPosNs - fOffsetNs, fPacketNs, nBlockID, nPacketID, pCameraParam.PacketColor, nPosY, fHeight);
                        }
                        fPosNs += fPacketNs + fPacketDelayNs;

                        if (fEndNs < fPosNs)
                        {
                            break;
                        }
                    }
                    // Repeats the test so that an early break from the payload loop also leaves
                    // the block loop.
                    if (fEndNs < fPosNs)
                    {
                        break;
                    }

                    if (fOffsetNs < fPosNs + fTrailerDataNs + fPacketDelayNs)
                    {
                        // After a full payload loop, nPacketID is PayloadPacketCount + 1, which
                        // numbers the trailer after the last payload.
                        DrawEachPacket(grp, fPosNs - fOffsetNs, fTrailerDataNs, nBlockID, nPacketID, pCameraParam.PacketColor, nPosY, fHeight);
                    }

                    fPosNs += fTrailerDataNs + fPacketDelayNs;
                    if (fEndNs < fPosNs)
                    {
                        break;
                    }

                    nBlockID++;
                }

                // fHeight is cast to int before the division, so the row step is truncated: 404.5
                // would give 202.
                nPosY = nPosY + (int)fHeight / 2;
            }
        }

        public uint Magnification
        {
            get
            {
                return m_Magnification;
            }
            set
            {
                m_Magnification = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Takes a start time already relative to the offset; both time values are divided by
        /// Magnification. A 12,000 ns packet at 1000 ns per pixel is a 12-pixel-wide rectangle.
        /// </summary>
        private void DrawEachPacket(Graphics grp, float fOffsetNs, float fLengthNs, uint nBlockID, uint nPacketNo, Color color, int nPosY, float fHeight)
        {
            var fPosX = fOffsetNs / Magnification;

            var cpPen = new Pen(color);
            var fWidth = fLengthNs / Magnification;
            grp.DrawRectangle(cpPen, fPosX, nPosY, fWidth, fHeight);

            // The label is drawn rotated 90 degrees, so its text width runs along the rectangle's
            // height. It starts at half the rectangle width as its font size.
            Font cpFont = new Font(FontFamily.GenericSansSerif, fWidth / 2);
            var szText = nBlockID.ToString() + ":" + nPacketNo.ToString();
            SizeF textSize = grp.MeasureString(szText, cpFont);
            // If the label is longer than the rectangle is tall, the font is scaled by fHeight /
            // textWidth. A size of 6 with a 500-pixel text in a 404-pixel box becomes 6 * 404 /
            // 500 = 4.848.
            if (fHeight < textSize.Width)
            {
                cpFont.Dispose();
                cpFont = new Font(FontFamily.GenericSansSerif, fWidth * fHeight / 2 / textSize.Width);
            }
            Brush brush = new SolidBrush(color);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            DrawString(grp, szText, cpFont, brush, fPosX + fWidth / 2, nPosY + fHeight / 2, 90, format);
            format.Dispose();
            brush.Dispose();
            cpFont.Dispose();
            cpPen.Dispose();

            return;
        }

        /// <summary>
        /// Builds the text as a path at the origin, then finds the anchor point that the alignment
        /// picks on its bounds. It then moves that anchor to the origin, rotates by deg, and moves
        /// it to (x, y), so the text turns about (x, y).
        /// </summary>
        private void DrawString(System.Drawing.Graphics g, string s, Font f, System.Drawing.Brush brush, float x, float y, float deg, StringFormat format)
        {
            using (System.Drawing.Drawing2D.GraphicsPath textPath = new System.Drawing.Drawing2D.GraphicsPath())
            using (System.Drawing.Drawing2D.Matrix transform = new System.Drawing.Drawing2D.Matrix())
            {
                StringFormat format2 = (StringFormat)format.Clone();
                format2.Alignment = StringAlignment.Near;
                format2.LineAlignment = StringAlignment.Near;

                // The font's size in points is used as the path's em size; the text is laid out at
                // (0, 0) so that its bounds can be measured before moving it.
                textPath.AddString(s, f.FontFamily, (int)(f.Style), f.SizeInPoints, new PointF(0, 0), format);
                format2.Dispose();

                RectangleF rect = textPath.GetBounds();

                float anchorX;
                switch (format.Alignment)
                {
                    case StringAlignment.Near:
                        anchorX = rect.Left;
                        break;
                    case StringAlignment.Center:
                        anchorX = rect.Left + rect.Width / 2;
                        break;
                    case StringAlignment.Far:
                        anchorX = rect.Right;
                        break;
                    default:
                        anchorX = 0;
                        break;
                }
                float anchorY;
                switch (format.LineAlignment)
                {
                    case StringAlignment.Near:
                        anchorY = rect.Top;
                        break;
                    case StringAlignment.Center:
                        anchorY = rect.Top + rect.Height / 2;
                        break;
                    case StringAlignment.Far:
                        anchorY = rect.Bottom;
                        break;
                    default:
                        anchorY = 0;
                        break;
                }

                // With Append, the three steps apply in the order written: move the anchor to the
                // origin, rotate about it, then place it at (x, y).
                transform.Translate(-anchorX, -anchorY, System.Drawing.Drawing2D.MatrixOrder.Append);
                transform.Rotate(deg, System.Drawing.Drawing2D.MatrixOrder.Append);
                transform.Translate(x, y, System.Drawing.Drawing2D.MatrixOrder.Append);

                //変換
                textPath.Transform(transform);

                g.FillPath(brush, textPath);
            }
        }
        /// <summary>
        /// Setting a new offset repaints the view with a new left-edge time.
        /// </summary>
        public ulong OffsetNs
        {
            get
            {
                return m_OffsetNs;
            }
            set
            {
                m_OffsetNs = value;
                this.Invalidate();
            }
        }
    }
}
