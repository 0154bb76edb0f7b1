using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace MisaRen
{
    public partial class DrawPacket : UserControl
    {
        /// <summary>
        /// Packet kinds: a frame's leader, its payload packets, and its trailer.
        /// </summary>
        protected enum PacketType
        {
            PacketType_Leader,
            PacketType_PayloadData,
            PacketType_Trailer
        }
        protected List<ICameraParam> m_ICameraParamList = new List<ICameraParam>();
        protected uint m_Magnification;
        protected ulong m_OffsetNs;

        public void SetICameraParam(List<ICameraParam> pICameraParamList)
        {
            // The control keeps the caller's list itself, not a copy, so edits to the list show on
            // the next repaint.
            m_ICameraParamList = pICameraParamList;

            this.Invalidate();
        }
            public void SetICameraParam(ICameraParam pICameraParam)
        {
            m_ICameraParamList = new List<ICameraParam>();
            m_ICameraParamList.Add(pICameraParam);

            this.Invalidate();
        }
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
            // Integer division happens before the float store. Rows step by half this height, so
            // each row overlaps the next by half. The last row ends near Height - 1. Example:
            // Height 609 with 2 cameras gives 606*2/3 = 404, and rows start at 2 and 204.
            float fHeigth = (this.Height - 1 - 2) * 2 / (m_ICameraParamList.Count + 1);
            foreach (ICameraParam pCameraParam in m_ICameraParamList)
            {
                float fBlockNs = pCameraParam.FrameTimeNs;
                float fOffsetNs = (float)nOffsetNs;
                uint nBlockID = 0;
                // Drop whole frame periods so fOffsetNs falls inside one frame. nBlockID counts
                // the skipped frames, which keeps labels numbered from time zero.
                while (fBlockNs < fOffsetNs)
                {
                    fOffsetNs -= fBlockNs;
                    nBlockID++;
                }

                // End of the visible window in ns. Magnification is ns per pixel, so a width of
                // 1306 at 1000 reaches 1,306,000 ns past the offset.
                float fDataNs = fOffsetNs + this.Width * Magnification;
                float fPosNs = 0;

                float fSpaceDataNs = (float)(pCameraParam.GevSCPD);
                float fFrameBlockDataNs = (float)(pCameraParam.GevSCFTD);

                float fLeaderSizeBit = (float)((pCameraParam.LeaderDataSize + pCameraParam.EachPacketOverheadSize) * 8);
                float fDataSizeBit = (float)((pCameraParam.EachPacketMaxDataSize + pCameraParam.EachPacketOverheadSize) * 8);
                float fTrailerSizeBit = (float)((pCameraParam.TrailerDataSize + pCameraParam.EachPacketOverheadSize) * 8);

                // Bits per nanosecond, so bits / fBitPerNs gives wire time in ns. At 1e9 bits/s, a
                // packet of 12,000 bits with overhead lasts 12,000 ns.
                float fBitPerNs = CStCommon.GetRate(pCameraParam.InterfaceType) / 1000000000;

                float fLeaderDataNs = fLeaderSizeBit / fBitPerNs;
                float fDataNsTemp = fDataSizeBit / fBitPerNs;
                float fTrailerDataNs = fTrailerSizeBit / fBitPerNs;

                // One pass per frame: frame delay, leader, payloads, trailer. Every packet is
                // followed by a GevSCPD gap. The loop ends only when the position passes the
                // window end.
                for (; ; )
                {
                    float fDataNsCal = fDataNsTemp;

                    fPosNs += fFrameBlockDataNs;

                    uint nPayloadNo = 0;
                    // Packets that end, gap included, before the window start are not drawn but
                    // still advance fPosNs.
                    if ((fOffsetNs < fPosNs + fLeaderDataNs + fSpaceDataNs))
                    {
                        // The leader is labelled packet 0.
                        DrawEachPacket(grp, fPosNs - fOffsetNs, fLeaderDataNs, nBlockID, nPayloadNo++, pCameraParam.PacketColor, nPosY, fHeigth);
                    }
                    fPosNs += fLeaderDataNs + fSpaceDataNs;

                    for (nPayloadNo = 1; nPayloadNo <= pCameraParam.PayloadPacketCount; nPayloadNo++)
                    {
                        if (nPayloadNo == pCameraParam.PayloadPacketCount)
                        {
                            // Only the last payload packet uses the shorter last-packet size.
                            fDataNsCal = (float)((pCameraParam.LastPayloadPacketDataSize + pCameraParam.EachPacketOverheadSize) * 8) / fBitPerNs;
                        }

                        if (fOffsetNs < fPosNs + fDataNsCal + fSpaceDataNs)
                        {
                            DrawEachPacket(grp, fPosNs - fOffsetNs, fDataNsCal, nBlockID, nPayloadNo, pCameraParam.PacketColor, nPosY, fHeigth);
                        }
                        fPosNs += fDataNsCal + fSpaceDataNs;

                        if (fDataNs < fPosNs)
                        {
                            break;
                        }
                    }
                    // The inner break leaves only the payload loop, so the same test is repeated
                    // to stop the frame loop.
                    if (fDataNs < fPosNs)
                    {
                        break;
                    }

                    if (fOffsetNs < fPosNs + fTrailerDataNs + fSpaceDataNs)
                    {
                        // After a full payload loop, nPayloadNo is PayloadPacketCount + 1, which
                        // numbers the trailer after the last payload.
                        DrawEachPacket(grp, fPosNs - fOffsetNs, fTrailerDataNs, nBlockID, nPayloadNo, pCameraParam.PacketColor, nPosY, fHeigth);
                    }

                    fPosNs += fTrailerDataNs + fSpaceDataNs;
                    if (fDataNs < fPosNs)
                    {
                        break;
                    }

                    nBlockID++;
                }

                // The float is truncated before halving. Example: 404.0 gives a step of 202.
                nPosY = nPosY + (int)fHeigth / 2;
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
        private void DrawEachPacket(Graphics grp, float fOffsetNs, float dblLengthNs, uint nBlockID, uint nPacketNo, Color nColor, int nPosY, float fHeigth)
        {
            // ns divided by ns-per-pixel gives pixels.
            var fPosX = fOffsetNs / Magnification;

            var cpPen = new Pen(nColor);
            var fWidth = dblLengthNs / Magnification;
            grp.DrawRectangle(cpPen, fPosX, nPosY, fWidth, fHeigth);

            Font cpFont = new Font(FontFamily.GenericSansSerif, fWidth / 2);
            var szText = nBlockID.ToString() + ":" + nPacketNo.ToString();
            SizeF szMes = grp.MeasureString(szText, cpFont);
            // The label is drawn rotated 90 degrees, so its width runs along the box height. If it
            // is too long, the font shrinks by height / text width.
            if (fHeigth < szMes.Width)
            {
                cpFont.Dispose();
                cpFont = new Font(FontFamily.GenericSansSerif, fWidth * fHeigth / 2 / szMes.Width);
            }
            Brush brush = new SolidBrush(nColor);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            DrawString(grp, szText, cpFont, brush, fPosX + fWidth / 2, nPosY + fHeigth / 2, 90, format);
            format.Dispose();
            brush.Dispose();
            cpFont.Dispose();
            cpPen.Dispose();

            return;
        }

        private void DrawString(System.Drawing.Graphics g, string s, Font f, System.Drawing.Brush brush, float x, float y, float deg, StringFormat format)
        {
            using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
            using (System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix())
            {
                StringFormat format2 = (StringFormat)format.Clone();
                format2.Alignment = StringAlignment.Near;
                format2.LineAlignment = StringAlignment.Near;

                gp.AddString(s, f.FontFamily, (int)(f.Style), f.SizeInPoints, new PointF(0, 0), format);
                format2.Dispose();

                RectangleF rect = gp.GetBounds();

                float ax;
                switch (format.Alignment)
                {
                    case StringAlignment.Near:
                        ax = rect.Left;
                        break;
                    case StringAlignment.Center:
                        ax = rect.Left + rect.Width / 2;
                        break;
                    case StringAlignment.Far:
                        ax = rect.Right;
                        break;
                    default:
                        ax = 0;
                        break;
                }
                float ay;
                switch (format.LineAlignment)
                {
                    case StringAlignment.Near:
                        ay = rect.Top;
                        break;
                    case StringAlignment.Center:
                        ay = rect.Top + rect.Height / 2;
                        break;
                    case StringAlignment.Far:
                        ay = rect.Bottom;
                        break;
                    default:
                        ay = 0;
                        break;
                }

                // With Append, these apply in order: move the anchor to the origin, rotate about
                // it, then move it to (x, y). Reordering them rotates about the wrong point.
                m.Translate(-ax, -ay, System.Drawing.Drawing2D.MatrixOrder.Append);
                m.Rotate(deg, System.Drawing.Drawing2D.MatrixOrder.Append);
                m.Translate(x, y, System.Drawing.Drawing2D.MatrixOrder.Append);

                //変換
                gp.Transform(m);

                // The text is filled as a path because the path can be rotated by the matrix.
                g.FillPath(brush, gp);
            }
        }
        public ulong OffsetNs
        {
            get
            {
                return m_OffsetNs;
            }
            set
            {
                // Every change repaints the control.
                m_OffsetNs = value;
                this.Invalidate();
            }
        }
    }
}
