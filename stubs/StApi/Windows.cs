// Stand-in for the camera SDK's display windows (outside code that cannot be had here), as plain
// WinForms forms. A window keeps its title, position and settings (the nodes of its Settings map)
// while no form is up; Show builds a form in the mode asked: a modal dialog, a modeless form on the
// caller's thread, a modeless form on a UI thread of its own (calls from other threads are invoked
// onto it), or a child inside a given control. It raises GUI_WndCreate when shown, GUI_WndClose
// before closing (CancelClose keeps it open), GUI_WndDestroy when gone and GUI_WndError when
// drawing fails. The image display window shows its registered image through its own pixel format
// converter, zoomed and scrolled, and raises GUI_DisplayImageWndDrawing on each draw; its drawing
// tool keeps the lines, rectangles and ellipses drawn with the mouse. The device selection window
// lists the cameras of its systems for the user to pick one. The node map display window shows the
// features of registered nodes as a tree with their values, edited in place where writable; the
// graph display window draws the graphs of a graph data buffer list as lines.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace StApi
{
    /// <summary>A window: its form while shown, and what it keeps while none is.</summary>
    public abstract class Window : StandIn
    {
        // eStWindowMode.
        const int Modal = 0, Modaless = 1, ModalessOnNewThread = 2, Child = 3;

        volatile Form form;
        Thread uiThread;
        string title;
        Rectangle bounds = new Rectangle(100, 100, 640, 480);
        string userText = "";
        MenuStrip menu;
        StatusStrip status;
        bool disposing;

        protected Window(int type, string name, IntPtr allocator, params GenApi.Node[] settings)
            : base("window", type, allocator, new GenApi.Node[] { new GenApi.BooleanNode("VisibleMenu", true), new GenApi.BooleanNode("VisibleStatusBar", true) }.Concat(settings).ToArray())
        {
            Name = name;
            title = name;
            foreach (GenApi.Node node in Settings.Nodes)
            {
                node.Changed += changed => OnUI(Apply);
            }
        }

        /// <summary>The window of a type this file makes (_EStWindowType_t: DeviceSelection 0, ImageDisplay 1, NodeMapDisplay 2, GraphDisplay 3), or null.</summary>
        public static Window Create(_EStWindowType_t type, IntPtr allocator)
        {
            switch ((int)type)
            {
                case 0: return new DeviceSelectionWindow();
                case 1: return new ImageDisplayWindow(allocator);
                case 2: return new NodeMapWindow();
                case 3: return new GraphWindow(allocator);
                default: return null;
            }
        }

        public string Name { get; }

        /// <summary>The form while it is up, else null.</summary>
        protected Form Form => form;

        public string Title
        {
            get => title;
            set
            {
                title = value;
                OnUI(() => { if (form != null) form.Text = value; });
            }
        }

        /// <summary>Where the window is, or will be when shown; a child's is within its parent.</summary>
        public Rectangle Bounds
        {
            get => OnUI(() => form?.Bounds ?? bounds);
            set
            {
                bounds = value;
                OnUI(() => { if (form != null) form.Bounds = value; });
            }
        }

        public bool IsVisible => OnUI(() => form != null && form.Visible);

        public IntPtr Handle => OnUI(() => form?.Handle ?? IntPtr.Zero);

        public bool VisibleMenu
        {
            get => Setting<GenApi.BooleanNode>("VisibleMenu").Value;
            set => Setting<GenApi.BooleanNode>("VisibleMenu").Value = value;
        }

        public bool VisibleStatusBar
        {
            get => Setting<GenApi.BooleanNode>("VisibleStatusBar").Value;
            set => Setting<GenApi.BooleanNode>("VisibleStatusBar").Value = value;
        }

        public string UserStatusBarText
        {
            set
            {
                userText = value;
                OnUI(() => { if (status != null) status.Items[0].Text = value; });
            }
        }

        /// <summary>Runs a call on the thread of the form that is up, or at once when there is none or this is its thread.</summary>
        protected T OnUI<T>(Func<T> call)
        {
            Form shown = form;
            return shown != null && shown.InvokeRequired ? (T)shown.Invoke(call) : call();
        }

        protected void OnUI(Action call) => OnUI(() => { call(); return 0; });

        /// <summary>Shows the window in an eStWindowMode; a window already up comes to the front.</summary>
        public void Show(IntPtr parent, int mode)
        {
            if (OnUI(() => { form?.Activate(); return form != null; }))
            {
                return;
            }
            Control owner = parent == IntPtr.Zero ? null : Control.FromHandle(parent);
            if (mode < Modal || mode > Child || (mode == Child && owner == null))
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, mode == Child ? "A child window needs the handle of a control to sit in." : $"There is no window mode {mode}.");
            }
            switch (mode)
            {
                case Modal:
                    using (Form dialog = Open())
                    {
                        dialog.ShowDialog(owner?.FindForm());
                    }
                    break;
                case Modaless:
                    Open().Show(owner?.FindForm());
                    break;
                case ModalessOnNewThread:
                    var up = new ManualResetEventSlim();
                    uiThread = new Thread(() =>
                    {
                        Form own = Open();
                        own.Shown += (s, e) => up.Set();
                        Application.Run(own);
                    }) { IsBackground = true, Name = Name };
                    uiThread.SetApartmentState(ApartmentState.STA);
                    uiThread.Start();
                    up.Wait();
                    break;
                case Child:
                    Form child = Open();
                    child.TopLevel = false;
                    child.FormBorderStyle = FormBorderStyle.None;
                    owner.Controls.Add(child);
                    child.Show();
                    break;
            }
        }

        /// <summary>Closes the form, unless a GUI_WndClose handler cancels; a form on its own thread has ended that thread when this returns.</summary>
        public void Close()
        {
            OnUI(() => form?.Close());
            Thread ending = uiThread;
            if (ending != null && ending != Thread.CurrentThread && form == null)
            {
                ending.Join();
                uiThread = null;
            }
        }

        /// <summary>A new form: the window's content (Build), a menu and a status bar.</summary>
        Form Open()
        {
            var opened = new Form { Text = title, StartPosition = FormStartPosition.Manual, Bounds = bounds };
            var file = new ToolStripMenuItem("&File");
            Build(opened, file);
            file.DropDownItems.Add("&Close", null, (s, e) => opened.Close());
            menu = new MenuStrip();
            menu.Items.Add(file);
            status = new StatusStrip();
            status.Items.Add(new ToolStripStatusLabel(userText));
            opened.Controls.Add(menu);
            opened.Controls.Add(status);
            opened.MainMenuStrip = menu;
            opened.Load += (s, e) => Events.Raise(new EventParam(EStCallbackType_t.StApiGUIEvent_WndCreate));
            opened.FormClosing += (s, e) =>
            {
                var param = new EventParam(EStCallbackType_t.StApiGUIEvent_WndClose);
                if (!disposing)
                {
                    Events.Raise(param);
                }
                e.Cancel = param.CloseCancelled;
            };
            opened.FormClosed += (s, e) =>
            {
                bounds = opened.Bounds;
                form = null;
                Events.Raise(new EventParam(EStCallbackType_t.StApiGUIEvent_WndDestroy));
            };
            form = opened;
            Apply();
            return opened;
        }

        /// <summary>Puts the window's own controls into a new form (docked ones first) and its menu items into File.</summary>
        protected abstract void Build(Form opened, ToolStripMenuItem file);

        /// <summary>Brings the form up to date with the settings; runs on the form's thread.</summary>
        protected virtual void Apply()
        {
            if (form != null)
            {
                menu.Visible = VisibleMenu;
                status.Visible = VisibleStatusBar;
            }
        }

        /// <summary>Drawing failed: the window raises GUI_WndError with the failure.</summary>
        protected void Failed(Exception e)
        {
            Events.Raise(new EventParam(EStCallbackType_t.StApiGUIEvent_WndError) { Error = e as GenTLException ?? new GenTLException(GenTLException.GC_ERR_ERROR, e.Message) });
        }

        /// <summary>Released: the form closes without asking its handlers.</summary>
        public override void Dispose()
        {
            disposing = true;
            Close();
            base.Dispose();
        }
    }

    /// <summary>
    /// Shows the registered image converted for display, redrawn every RefreshInterval ms when a
    /// new one came: fitted to the window or at ManualZoomMagnification, from the scroll position.
    /// </summary>
    public class ImageDisplayWindow : Window
    {
        // eStZoomMode Manual, eStPreviewPixelFormatMode Auto.
        const int Manual = 0, Auto = 0;

        // eStBackgroundStyle after None.
        static readonly HatchStyle[] hatches = { HatchStyle.Horizontal, HatchStyle.Vertical, HatchStyle.ForwardDiagonal, HatchStyle.BackwardDiagonal, HatchStyle.Cross, HatchStyle.DiagonalCross };

        readonly object gate = new object();
        readonly ImageBuffer copy;
        readonly ImageBuffer converted = new ImageBuffer(IntPtr.Zero);
        readonly PixelFormatConverter converter = new PixelFormatConverter();
        StreamBuffer held;
        Image image;
        bool fresh, due;
        Bitmap picture;
        int scrollX, scrollY;
        PictureBox display;
        HScrollBar across;
        VScrollBar down;
        ToolStrip toolbar;
        Timer timer;

        public ImageDisplayWindow(IntPtr allocator) : base(1, "ImageDisplayWnd", allocator,
            new GenApi.EnumerationNode("PreviewPixelFormatMode", "Auto", "Manual"),
            new GenApi.IntegerNode("RefreshInterval", 33, 1, 10000),
            new GenApi.EnumerationNode("ZoomMode", "Manual", "FitToTheWindowSize") { IntValue = 1 },
            new GenApi.FloatNode("ManualZoomMagnification", 1, 0.01, 64),
            new GenApi.EnumerationNode("BackgroundStyle", "None", "HorizontalHatch", "VerticalHatch", "FDiagonalHatch", "BDiagonalHatch", "Crosshatch", "DiagCrosshatch"),
            new GenApi.IntegerNode("ForegroundColor", 0x0000FF, 0, 0xFFFFFF),
            new GenApi.IntegerNode("BackgroundColor", 0x404040, 0, 0xFFFFFF),
            new GenApi.BooleanNode("BuiltInDrawingToolbar", false),
            new GenApi.BooleanNode("EnableDrawingOnSavingImage", false))
        {
            copy = new ImageBuffer(allocator);
            Converter = Native.New(converter);
            Tool = new DrawingTool(this);
        }

        /// <summary>The native object of the window's pixel format converter.</summary>
        public IntPtr Converter { get; }

        public DrawingTool Tool { get; }

        public int PreviewPixelFormatMode
        {
            get => (int)Setting<GenApi.EnumerationNode>("PreviewPixelFormatMode").IntValue;
            set => Put("PreviewPixelFormatMode", value);
        }

        public int RefreshInterval
        {
            get => (int)Setting<GenApi.IntegerNode>("RefreshInterval").Value;
            set => Put("RefreshInterval", value);
        }

        public int ZoomMode
        {
            get => (int)Setting<GenApi.EnumerationNode>("ZoomMode").IntValue;
            set => Put("ZoomMode", value);
        }

        public double ManualZoomMagnification
        {
            get => Setting<GenApi.FloatNode>("ManualZoomMagnification").Value;
            set => Put("ManualZoomMagnification", value);
        }

        public int BackgroundStyle
        {
            get => (int)Setting<GenApi.EnumerationNode>("BackgroundStyle").IntValue;
            set => Put("BackgroundStyle", value);
        }

        /// <summary>A COLORREF (0x00BBGGRR): the drawn items and the hatch of the background.</summary>
        public uint ForegroundColor
        {
            get => (uint)Setting<GenApi.IntegerNode>("ForegroundColor").Value;
            set => Put("ForegroundColor", value);
        }

        public uint BackgroundColor
        {
            get => (uint)Setting<GenApi.IntegerNode>("BackgroundColor").Value;
            set => Put("BackgroundColor", value);
        }

        public bool BuiltInDrawingToolbar
        {
            get => Setting<GenApi.BooleanNode>("BuiltInDrawingToolbar").Value;
            set => Setting<GenApi.BooleanNode>("BuiltInDrawingToolbar").Value = value;
        }

        public bool EnableDrawingOnSavingImage
        {
            get => Setting<GenApi.BooleanNode>("EnableDrawingOnSavingImage").Value;
            set => Setting<GenApi.BooleanNode>("EnableDrawingOnSavingImage").Value = value;
        }

        public static Color Colour(uint colorRef) => ColorTranslator.FromWin32((int)colorRef);

        /// <summary>Shows a copy of an image, made in the window's own buffer.</summary>
        public void Register(Image source)
        {
            lock (gate)
            {
                GiveBack();
                copy.Copy(source);
                Take(copy.Image);
            }
        }

        /// <summary>Shows the image of a stream buffer, which the window holds until the next registration or ReleaseStreamBuffer.</summary>
        public void Register(StreamBuffer buffer)
        {
            lock (gate)
            {
                GiveBack();
                held = buffer;
                Take(buffer.Image);
            }
        }

        public void ReleaseStreamBuffer()
        {
            lock (gate)
            {
                GiveBack();
            }
        }

        void GiveBack()
        {
            if (held != null)
            {
                image = image == held.Image ? null : image;
                held.Stream.GiveBack(held);
                held = null;
            }
        }

        void Take(Image registered)
        {
            image = registered;
            fresh = due = true;
        }

        public Image Registered
        {
            get
            {
                lock (gate)
                {
                    return image ?? throw new GenTLException(GenTLException.GC_ERR_NO_DATA, "No image is registered.");
                }
            }
        }

        public bool HasImage => image != null;

        /// <summary>The registered image as shown, converted by the window's converter once per new image (Auto: into Mono8 or BGR8); null before the first; a failed conversion is tried again.</summary>
        public Image Converted
        {
            get
            {
                lock (gate)
                {
                    if (fresh)
                    {
                        if (PreviewPixelFormatMode == Auto)
                        {
                            converter.DestinationPixelFormat = PixelFormatInfo.Of(image.Format).IsMono ? EStPixelFormatNamingConvention_t.Mono8 : EStPixelFormatNamingConvention_t.BGR8;
                        }
                        converter.Convert(image, converted);
                        fresh = false;
                        picture?.Dispose();
                        picture = null;
                    }
                    return converted.Image;
                }
            }
        }

        /// <summary>The size of the image shown, or of the registered one until it is converted.</summary>
        Size ImageSize
        {
            get
            {
                lock (gate)
                {
                    Image shown = image ?? converted.Image;
                    return shown == null ? Size.Empty : new Size((int)shown.Width, (int)shown.Height);
                }
            }
        }

        /// <summary>The client area the image is drawn in; the window's size while no form is up.</summary>
        Size Area => Form != null ? display.ClientSize : Bounds.Size;

        /// <summary>Display pixels per image pixel.</summary>
        public double Zoom
        {
            get
            {
                Size size = ImageSize, area = Area;
                return ZoomMode == Manual || size.IsEmpty ? ManualZoomMagnification : Math.Min((double)area.Width / size.Width, (double)area.Height / size.Height);
            }
        }

        public int ScrollHMaximum => Math.Max(0, (int)Math.Round(ImageSize.Width * Zoom) - Area.Width);
        public int ScrollVMaximum => Math.Max(0, (int)Math.Round(ImageSize.Height * Zoom) - Area.Height);

        /// <summary>The scroll position in display pixels, within 0 and the maximum.</summary>
        public int ScrollHPosition
        {
            get => Math.Min(scrollX, ScrollHMaximum);
            set
            {
                scrollX = Math.Max(0, Math.Min(value, ScrollHMaximum));
                OnUI(Apply);
            }
        }

        public int ScrollVPosition
        {
            get => Math.Min(scrollY, ScrollVMaximum);
            set
            {
                scrollY = Math.Max(0, Math.Min(value, ScrollVMaximum));
                OnUI(Apply);
            }
        }

        /// <summary>The image pixel under a point of the client area.</summary>
        public Point ScreenToImage(int x, int y)
        {
            double zoom = Zoom;
            return new Point((int)Math.Floor((x + ScrollHPosition) / zoom), (int)Math.Floor((y + ScrollVPosition) / zoom));
        }

        protected override void Build(Form opened, ToolStripMenuItem file)
        {
            display = new PictureBox { Dock = DockStyle.Fill };
            across = new HScrollBar { Dock = DockStyle.Bottom };
            down = new VScrollBar { Dock = DockStyle.Right };
            toolbar = new ToolStrip();
            foreach (string kind in DrawingTool.Kinds)
            {
                var button = new ToolStripButton(kind) { CheckOnClick = true };
                button.Click += (s, e) =>
                {
                    foreach (ToolStripButton other in toolbar.Items)
                    {
                        other.Checked = other == button && button.Checked;
                    }
                    Tool.Kind = button.Checked ? Array.IndexOf(DrawingTool.Kinds, kind) : -1;
                };
                toolbar.Items.Add(button);
            }
            opened.Controls.AddRange(new Control[] { display, across, down, toolbar });
            display.Paint += (s, e) => Draw(e.Graphics);
            display.Resize += (s, e) => Apply();
            display.MouseDown += (s, e) => Tool.Begin(ScreenToImage(e.X, e.Y));
            display.MouseMove += (s, e) => { if (Tool.Drag(ScreenToImage(e.X, e.Y))) display.Invalidate(); };
            display.MouseUp += (s, e) => Tool.End();
            across.ValueChanged += (s, e) => { scrollX = across.Value; display.Invalidate(); };
            down.ValueChanged += (s, e) => { scrollY = down.Value; display.Invalidate(); };
            timer = new Timer();
            timer.Tick += (s, e) =>
            {
                if (due)
                {
                    due = false;
                    Apply();
                }
            };
            opened.Disposed += (s, e) => timer.Dispose();
            timer.Start();
            file.DropDownItems.Add("&Save Image...", null, (s, e) =>
            {
                using (var dialog = new SaveFileDialog { Filter = "Bitmap (*.bmp)|*.bmp|PNG (*.png)|*.png" })
                {
                    if (dialog.ShowDialog(opened) == DialogResult.OK)
                    {
                        Save(dialog.FileName, dialog.FilterIndex == 2 ? ImageFormat.Png : ImageFormat.Bmp);
                    }
                }
            });
        }

        protected override void Apply()
        {
            base.Apply();
            if (Form == null)
            {
                return;
            }
            toolbar.Visible = BuiltInDrawingToolbar;
            timer.Interval = RefreshInterval;
            Size area = Area;
            Fit(across, ScrollHMaximum, area.Width, ScrollHPosition);
            Fit(down, ScrollVMaximum, area.Height, ScrollVPosition);
            display.Invalidate();
        }

        /// <summary>A scroll bar whose largest value is maximum, a page of the area.</summary>
        static void Fit(ScrollBar bar, int maximum, int area, int position)
        {
            bar.Value = 0;
            bar.LargeChange = Math.Max(1, area);
            bar.Maximum = maximum + bar.LargeChange - 1;
            bar.Value = position;
            bar.Enabled = maximum > 0;
        }

        /// <summary>Draws the background, the image at zoom and scroll, the drawn items, then raises GUI_DisplayImageWndDrawing.</summary>
        void Draw(Graphics g)
        {
            Size area = display.ClientSize;
            Color back = Colour(BackgroundColor), fore = Colour(ForegroundColor);
            using (Brush brush = BackgroundStyle == 0 ? new SolidBrush(back) : (Brush)new HatchBrush(hatches[BackgroundStyle - 1], fore, back))
            {
                g.FillRectangle(brush, 0, 0, area.Width, area.Height);
            }
            lock (gate)
            {
                Image shown;
                try
                {
                    shown = Converted;
                    picture = picture ?? (shown == null ? null : ToBitmap(shown));
                }
                catch (Exception e)
                {
                    Failed(e);
                    return;
                }
                if (shown == null)
                {
                    return;
                }
                double zoom = Zoom;
                int x = ScrollHPosition, y = ScrollVPosition;
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(picture, new RectangleF(-x, -y, (float)(shown.Width * zoom), (float)(shown.Height * zoom)));
                g.PixelOffsetMode = PixelOffsetMode.Default;
                g.TranslateTransform(-x, -y);
                g.ScaleTransform((float)zoom, (float)zoom);
                g.TranslateTransform(0.5f, 0.5f);
                using (var pen = new Pen(fore, 0))
                {
                    Tool.Draw(g, pen);
                }
                g.ResetTransform();
                uint left = (uint)(x / zoom), top = (uint)(y / zoom);
                var param = new EventParam(EStCallbackType_t.StApiGUIEvent_DisplayImageWndDrawing)
                {
                    Image = shown,
                    ROIOffsetX = left,
                    ROIOffsetY = top,
                    ROIWidth = (uint)Math.Min(shown.Width - left, Math.Ceiling(area.Width / zoom)),
                    ROIHeight = (uint)Math.Min(shown.Height - top, Math.Ceiling(area.Height / zoom)),
                    DisplayWidth = (uint)area.Width,
                    DisplayHeight = (uint)area.Height,
                    DC = g.GetHdc(),
                };
                try
                {
                    Events.Raise(param);
                }
                finally
                {
                    g.ReleaseHdc(param.DC);
                }
            }
        }

        /// <summary>An image of the formats the converter makes as a 24-bit bitmap.</summary>
        static Bitmap ToBitmap(Image image)
        {
            var bitmap = new Bitmap((int)image.Width, (int)image.Height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] bytes = new byte[data.Stride * bitmap.Height];
            int[] kinds = PixelFormats.Kinds(image.Format);
            int[] at = kinds.Length == 1 ? new[] { 0, 0, 0 } : new[] { 4, 3, 2 }.Select(kind => Array.IndexOf(kinds, kind)).ToArray();
            for (uint y = 0; y < image.Height; y++)
            {
                for (uint x = 0; x < image.Width; x++)
                {
                    for (int c = 0; c < 3; c++)
                    {
                        bytes[y * data.Stride + x * 3 + c] = (byte)(image.Get(x, y, at[c]) * 255 / image.MaxValue);
                    }
                }
            }
            Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
            bitmap.UnlockBits(data);
            return bitmap;
        }

        /// <summary>Saves the image as shown, with the drawn items when EnableDrawingOnSavingImage is on.</summary>
        public void Save(string fileName, ImageFormat format)
        {
            lock (gate)
            {
                using (Bitmap saved = ToBitmap(Converted ?? throw new GenTLException(GenTLException.GC_ERR_NO_DATA, "No image is shown.")))
                {
                    if (EnableDrawingOnSavingImage)
                    {
                        using (Graphics g = Graphics.FromImage(saved))
                        using (var pen = new Pen(Colour(ForegroundColor), 1))
                        {
                            Tool.Draw(g, pen);
                        }
                    }
                    saved.Save(fileName, format);
                }
            }
        }

        public override unsafe void Dispose()
        {
            base.Dispose();
            ReleaseStreamBuffer();
            copy.Dispose();
            converted.Dispose();
            Native.Release((void*)Converter);
            Tool.Dispose();
            picture?.Dispose();
        }
    }

    /// <summary>The lines, rectangles and ellipses drawn on an image display window, in image pixels.</summary>
    public class DrawingTool : NativeBacked
    {
        public static readonly string[] Kinds = { "Line", "Rectangle", "Ellipse" };

        readonly ImageDisplayWindow window;
        readonly List<(int Kind, Point From, Point To)> items = new List<(int, Point, Point)>();
        bool dragging;

        public DrawingTool(ImageDisplayWindow window)
        {
            this.window = window;
        }

        /// <summary>The kind the toolbar has chosen (an index of Kinds), or -1.</summary>
        public int Kind { get; set; } = -1;

        public void Begin(Point at)
        {
            if (Kind >= 0)
            {
                lock (items)
                {
                    items.Add((Kind, at, at));
                }
                dragging = true;
            }
        }

        /// <summary>Moves the end of the item being drawn; false when none is.</summary>
        public bool Drag(Point to)
        {
            if (dragging)
            {
                lock (items)
                {
                    items[items.Count - 1] = (items[items.Count - 1].Kind, items[items.Count - 1].From, to);
                }
            }
            return dragging;
        }

        public void End() => dragging = false;

        /// <summary>Draws the items with a pen, image pixel (x, y) at (x, y).</summary>
        public void Draw(Graphics g, Pen pen)
        {
            lock (items)
            {
                foreach (var item in items)
                {
                    Rectangle box = Rectangle.FromLTRB(Math.Min(item.From.X, item.To.X), Math.Min(item.From.Y, item.To.Y), Math.Max(item.From.X, item.To.X), Math.Max(item.From.Y, item.To.Y));
                    switch (item.Kind)
                    {
                        case 0: g.DrawLine(pen, item.From, item.To); break;
                        case 1: g.DrawRectangle(pen, box); break;
                        case 2: g.DrawEllipse(pen, box); break;
                    }
                }
            }
        }

        /// <summary>Sets the pixels under the items to the window's ForegroundColor (its luminance in a Mono image, its filter's colour in a Bayer one).</summary>
        public void Burn(Image target)
        {
            Color colour = ImageDisplayWindow.Colour(window.ForegroundColor);
            int[] rgb = { colour.R, colour.G, colour.B };
            int[] kinds = PixelFormats.Kinds(target.Format);
            PixelFormatInfo info = PixelFormatInfo.Of(target.Format);
            using (var mask = new Bitmap((int)target.Width, (int)target.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(mask))
                using (var pen = new Pen(Color.White, 1))
                {
                    Draw(g, pen);
                }
                BitmapData data = mask.LockBits(new Rectangle(Point.Empty, mask.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] bytes = new byte[data.Stride * mask.Height];
                Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
                mask.UnlockBits(data);
                for (uint y = 0; y < target.Height; y++)
                {
                    for (uint x = 0; x < target.Width; x++)
                    {
                        for (int c = 0; bytes[y * data.Stride + x * 4 + 3] != 0 && c < target.Components; c++)
                        {
                            // kinds: 0 alpha (opaque) or a Bayer site, 1 gray, 2 R, 3 G, 4 B.
                            int kind = info.IsBayer ? 2 + info.BayerColour(x, y) : kinds[c];
                            int value = kind == 0 ? 255 : kind == 1 ? PixelFormatConverter.Gray(rgb) : rgb[kind - 2];
                            target.Set(x, y, c, value * target.MaxValue / 255);
                        }
                    }
                }
            }
        }
    }

    /// <summary>Lists the cameras of its systems by interface; the user picks one with OK or a double click.</summary>
    public class DeviceSelectionWindow : Window
    {
        static readonly string[] accessStatuses = { "Unknown", "ReadWrite", "ReadOnly", "NoAccess", "Busy", "OpenReadWrite", "OpenRead" };
        readonly List<TransportSystem> systems = new List<TransportSystem>();

        public DeviceSelectionWindow() : base(0, "DeviceSelectionWnd", IntPtr.Zero)
        {
        }

        /// <summary>The interface and camera picked while last shown, or null.</summary>
        public (Interface Interface, Camera Camera) Selected { get; private set; }

        public void Register(TransportSystem system)
        {
            if (!systems.Contains(system))
            {
                systems.Add(system);
            }
        }

        protected override void Build(Form opened, ToolStripMenuItem file)
        {
            Selected = (null, null);
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            list.Columns.Add("Interface", 140);
            list.Columns.Add("Model", 120);
            list.Columns.Add("Serial number", 110);
            list.Columns.Add("Access status", 110);
            foreach (Interface item in systems.SelectMany(system => system.Interfaces))
            {
                item.UpdateDeviceList();
                foreach (Camera camera in item.Cameras)
                {
                    list.Items.Add(new ListViewItem(new[] { item.ID, camera.Model, camera.SerialNumber, accessStatuses[camera.AccessStatus] }) { Tag = (item, camera) });
                }
            }
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "Cancel" };
            var ok = new Button { Text = "OK" };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            opened.Controls.AddRange(new Control[] { list, buttons });
            opened.AcceptButton = ok;
            opened.CancelButton = cancel;
            EventHandler pick = (s, e) =>
            {
                if (list.SelectedItems.Count != 0)
                {
                    Selected = ((Interface, Camera))list.SelectedItems[0].Tag;
                    opened.Close();
                }
            };
            ok.Click += pick;
            list.DoubleClick += pick;
            cancel.Click += (s, e) => opened.Close();
        }
    }

    /// <summary>
    /// Shows the features of the registered nodes as trees under their captions, each with its
    /// value; a writable one is edited in place, and a value the node refuses shows the error
    /// while the value read back stays. The features shown are those of the visibility level or
    /// of one favourites list that match the filter, in the node map's or alphabetic order.
    /// </summary>
    public class NodeMapWindow : Window
    {
        const int Lists = 16;
        static readonly string[] levels = { "Beginner", "Expert", "Guru", "Invisible" };
        static readonly string[] favourites = Enumerable.Range(0, Lists).Select(i => $"Favorites_{i:00}").ToArray();

        readonly List<(IntPtr Key, GenApi.Node Root, string Caption)> roots = new List<(IntPtr, GenApi.Node, string)>();
        readonly string[] listNames = (string[])favourites.Clone();
        readonly HashSet<GenApi.Node>[] lists = favourites.Select(name => new HashSet<GenApi.Node>()).ToArray();
        long registered;
        bool expanded = true, applying;
        TreeView tree;
        TextBox description;
        Label error;
        CheckBox alphabetic, polling, filtering, pattern;
        Button expand, collapse, refresh;
        ComboBox shown;
        TextBox filter;
        Timer timer;

        public NodeMapWindow() : base(2, "NodeMapDisplayWnd", IntPtr.Zero,
            new[] { "AlphabeticMode", "EnablePolling", "EnableRegularExpression" }.Select(name => new GenApi.BooleanNode(name, false))
            .Concat(new[] { "EnableFilter", "VisibleAlphabeticMode", "VisibleExpand", "VisibleCollapse", "VisibleRefresh", "VisiblePolling", "VisibleVisibility", "VisibleDescription", "VisibleDescriptionSampleCode", "VisibleFilter" }.Select(name => new GenApi.BooleanNode(name, true)))
            .Concat(new GenApi.Node[] { new GenApi.EnumerationNode("Visibility", levels), new GenApi.StringNode("FilterText", ""), new GenApi.EnumerationNode("DisplayNodeMaskType", favourites.Prepend("Visibility").ToArray()) })
            .ToArray())
        {
        }

        public bool Flag(string name) => Setting<GenApi.BooleanNode>(name).Value;

        /// <summary>The visibility level shown (GenApi EVisibility).</summary>
        public int Visibility => (int)Setting<GenApi.EnumerationNode>("Visibility").IntValue;

        /// <summary>eStDisplayNodeMaskType: 0 shows by visibility, n the favourites list n - 1.</summary>
        public int Mask => (int)Setting<GenApi.EnumerationNode>("DisplayNodeMaskType").IntValue;

        public string FilterText => Setting<GenApi.StringNode>("FilterText").Value;

        /// <summary>Adds the tree of a node's features under a caption; the key that removes it again.</summary>
        public IntPtr Register(GenApi.Node root, string caption)
        {
            var key = (IntPtr)Interlocked.Increment(ref registered);
            OnUI(() =>
            {
                roots.Add((key, root, caption));
                Fill();
            });
            return key;
        }

        public void Deregister(IntPtr key)
        {
            if (OnUI(() => roots.RemoveAll(r => r.Key == key)) == 0)
            {
                throw new GenTLException(GenTLException.GC_ERR_INVALID_PARAMETER, "No node is registered under that key.");
            }
            OnUI(Fill);
        }

        /// <summary>A favourites list (0 to 15).</summary>
        uint List(uint index) => index < Lists ? index : throw new GenTLException(GenTLException.GC_ERR_INVALID_INDEX, $"There is no favourites list {index}.");

        public string ListName(uint index) => listNames[List(index)];

        public void SetListName(uint index, string name)
        {
            listNames[List(index)] = name;
            OnUI(Apply);
        }

        /// <summary>Adds a node to a favourites list or takes it out.</summary>
        public void Favour(GenApi.Node node, uint index, bool member)
        {
            HashSet<GenApi.Node> list = lists[List(index)];
            OnUI(() =>
            {
                if (member)
                {
                    list.Add(node);
                }
                else
                {
                    list.Remove(node);
                }
                Fill();
            });
        }

        /// <summary>Expands (or collapses) every branch, now and whenever the tree is filled again.</summary>
        public void Expand(bool all)
        {
            OnUI(() =>
            {
                expanded = all;
                if (Form != null && all)
                {
                    tree.ExpandAll();
                }
                else if (Form != null)
                {
                    tree.CollapseAll();
                }
            });
        }

        public void Refresh() => OnUI(ReadValues);

        protected override void Build(Form opened, ToolStripMenuItem file)
        {
            tree = new TreeView { Dock = DockStyle.Fill, LabelEdit = true, HideSelection = false };
            description = new TextBox { Dock = DockStyle.Bottom, Multiline = true, ReadOnly = true, Height = 48 };
            error = new Label { Dock = DockStyle.Bottom, ForeColor = Color.Red, Visible = false };
            // Plain controls make the toolbar: Mono's tool strip text and combo boxes crash when finalized.
            alphabetic = Toggle("A-Z", "AlphabeticMode");
            expand = new Button { Text = "Expand", AutoSize = true };
            collapse = new Button { Text = "Collapse", AutoSize = true };
            refresh = new Button { Text = "Refresh", AutoSize = true };
            polling = Toggle("Polling", "EnablePolling");
            shown = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            filter = new TextBox { Width = 100 };
            filtering = Toggle("Filter", "EnableFilter");
            pattern = Toggle("RegEx", "EnableRegularExpression");
            var toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            toolbar.Controls.AddRange(new Control[] { alphabetic, expand, collapse, refresh, polling, shown, filter, filtering, pattern });
            opened.Controls.AddRange(new Control[] { tree, description, error, toolbar });
            expand.Click += (s, e) => Expand(true);
            collapse.Click += (s, e) => Expand(false);
            refresh.Click += (s, e) => ReadValues();
            filter.TextChanged += (s, e) =>
            {
                if (!applying)
                {
                    Put("FilterText", filter.Text);
                }
            };
            // The levels, then the favourites lists.
            shown.SelectedIndexChanged += (s, e) =>
            {
                if (!applying)
                {
                    int pick = shown.SelectedIndex;
                    Put("DisplayNodeMaskType", Math.Max(0, pick - levels.Length + 1));
                    if (pick < levels.Length)
                    {
                        Put("Visibility", pick);
                    }
                }
            };
            tree.BeforeLabelEdit += (s, e) => e.CancelEdit = !(e.Node.Tag is GenApi.Node node && node.AccessMode == GenApi.EAccessMode.RW && FeatureBag.ValueOf(node) != null);
            tree.AfterLabelEdit += (s, e) =>
            {
                e.CancelEdit = true;
                if (e.Label != null && e.Node.Tag is GenApi.Node node)
                {
                    string prefix = node.DisplayName + ": ";
                    Edit(node, e.Label.StartsWith(prefix) ? e.Label.Substring(prefix.Length) : e.Label);
                }
            };
            tree.AfterSelect += (s, e) => Describe();
            timer = new Timer { Interval = 500 };
            timer.Tick += (s, e) => ReadValues();
            opened.Disposed += (s, e) => timer.Dispose();
        }

        /// <summary>A toolbar button that turns a setting on and off.</summary>
        CheckBox Toggle(string text, string setting)
        {
            var toggle = new CheckBox { Text = text, Appearance = Appearance.Button, AutoSize = true };
            toggle.CheckedChanged += (s, e) =>
            {
                if (!applying)
                {
                    Put(setting, toggle.Checked);
                }
            };
            return toggle;
        }

        protected override void Apply()
        {
            base.Apply();
            if (Form == null)
            {
                return;
            }
            applying = true;
            alphabetic.Checked = Flag("AlphabeticMode");
            polling.Checked = timer.Enabled = Flag("EnablePolling");
            filtering.Checked = Flag("EnableFilter");
            pattern.Checked = Flag("EnableRegularExpression");
            filter.Text = FilterText;
            shown.Items.Clear();
            shown.Items.AddRange(levels.Concat(listNames).ToArray<object>());
            shown.SelectedIndex = Mask == 0 ? Visibility : levels.Length + Mask - 1;
            var parts = new (Control Item, string Setting)[] { (alphabetic, "VisibleAlphabeticMode"), (expand, "VisibleExpand"), (collapse, "VisibleCollapse"), (refresh, "VisibleRefresh"), (polling, "VisiblePolling"), (shown, "VisibleVisibility"), (filter, "VisibleFilter"), (filtering, "VisibleFilter"), (pattern, "VisibleFilter") };
            foreach (var part in parts)
            {
                part.Item.Visible = Flag(part.Setting);
            }
            description.Visible = Flag("VisibleDescription");
            applying = false;
            Fill();
        }

        /// <summary>Builds the trees again from the registered nodes and the settings.</summary>
        void Fill()
        {
            if (Form == null)
            {
                return;
            }
            object selected = tree.SelectedNode?.Tag;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (var root in roots)
            {
                Add(tree.Nodes.Add(root.Caption).Nodes, root.Root is GenApi.CategoryNode category ? category.Features : new[] { root.Root });
            }
            if (expanded)
            {
                tree.ExpandAll();
            }
            tree.SelectedNode = Items(tree.Nodes).FirstOrDefault(item => item.Tag != null && item.Tag == selected);
            tree.EndUpdate();
            Describe();
        }

        /// <summary>Adds the features shown; a category holds its own below it, and is left out when none of them is shown.</summary>
        void Add(TreeNodeCollection into, IEnumerable<GenApi.Node> features)
        {
            foreach (GenApi.Node feature in Flag("AlphabeticMode") ? features.OrderBy(f => f.DisplayName, StringComparer.OrdinalIgnoreCase) : features)
            {
                var item = new TreeNode(Label(feature)) { Tag = feature };
                if (feature is GenApi.CategoryNode category)
                {
                    Add(item.Nodes, category.Features);
                }
                if (feature is GenApi.CategoryNode ? item.Nodes.Count != 0 : Shown(feature))
                {
                    into.Add(item);
                }
            }
        }

        /// <summary>Within the visibility level or in the favourites list shown, and matching the filter when it is on.</summary>
        bool Shown(GenApi.Node node)
        {
            string text = FilterText;
            return (Mask == 0 ? (int)node.Visibility <= Visibility : lists[Mask - 1].Contains(node))
                && (!Flag("EnableFilter") || text.Length == 0 || (Flag("EnableRegularExpression") ? Matches(node.Name, text) : node.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        /// <summary>A pattern that is no regular expression matches nothing.</summary>
        static bool Matches(string name, string pattern)
        {
            try
            {
                return Regex.IsMatch(name, pattern, RegexOptions.IgnoreCase);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        static string Label(GenApi.Node node)
        {
            string value = FeatureBag.ValueOf(node);
            return value == null ? node.DisplayName : node.DisplayName + ": " + value;
        }

        /// <summary>Reads the values of the features shown again.</summary>
        void ReadValues()
        {
            if (Form == null)
            {
                return;
            }
            foreach (TreeNode item in Items(tree.Nodes).Where(i => i.Tag != null))
            {
                item.Text = Label((GenApi.Node)item.Tag);
            }
            Describe();
        }

        static IEnumerable<TreeNode> Items(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => Items(n.Nodes).Prepend(n));

        /// <summary>Writes a value typed into the tree; one the node refuses shows the error, and the value read back stays.</summary>
        void Edit(GenApi.Node node, string text)
        {
            try
            {
                FeatureBag.SetValue(node, text);
                error.Visible = false;
            }
            catch (Exception e) when (e is GenApi.GenICamException || e is FormatException || e is OverflowException)
            {
                error.Text = e.Message;
                error.Visible = true;
                Failed(e);
            }
            ReadValues();
        }

        /// <summary>The description pane: what the selected feature is, and with the sample code how a caller reaches it.</summary>
        void Describe()
        {
            var node = tree.SelectedNode?.Tag as GenApi.Node;
            if (node == null)
            {
                description.Text = "";
                return;
            }
            string typed = node is GenApi.IntegerNode ? "IInteger" : node is GenApi.FloatNode ? "IFloat" : node is GenApi.StringNode ? "IString" : node is GenApi.BooleanNode ? "IBool" : node is GenApi.EnumerationNode ? "IEnum" : null;
            string code = typed == null ? $"nodeMap[\"{node.Name}\"]" : $"nodeMap.GetNode<{typed}>(\"{node.Name}\").{(typed == "IEnum" ? "StringValue" : "Value")}";
            description.Text = $"{node.DisplayName} ({node.Name}): {node.GetType().Name.Replace("Node", "")}, {node.AccessMode}, {node.Visibility}" + (Flag("VisibleDescriptionSampleCode") ? Environment.NewLine + code : "");
        }
    }

    /// <summary>
    /// Shows the graphs of the registered graph data buffer list (a copy, its entries from the
    /// window's allocator) on white, one line a graph in the colour of its pixel component: entry i
    /// of n at x = i * (width - 1) / (n - 1), the largest entry of all at the top and zero (or the
    /// smallest, when below zero) at the bottom.
    /// </summary>
    public class GraphWindow : Window
    {
        // By pixel component >> 24: Unknown, Mono, Red, Green, Blue.
        static readonly Color[] colours = { Color.Gray, Color.Black, Color.Red, Color.Green, Color.Blue };

        readonly GraphDataList graphs;
        PictureBox display;

        public GraphWindow(IntPtr allocator) : base(3, "GraphDisplayWnd", allocator)
        {
            graphs = new GraphDataList(allocator);
        }

        public void Register(GraphDataList list)
        {
            lock (graphs)
            {
                graphs.CopyFrom(list);
            }
            OnUI(() => display?.Invalidate());
        }

        protected override void Build(Form opened, ToolStripMenuItem file)
        {
            display = new PictureBox { Dock = DockStyle.Fill };
            opened.Controls.Add(display);
            display.Paint += (s, e) => Draw(e.Graphics, display.ClientSize.Width, display.ClientSize.Height);
            display.Resize += (s, e) => display.Invalidate();
        }

        /// <summary>Draws the graphs into the width x height at the origin.</summary>
        public void Draw(Graphics g, int width, int height)
        {
            g.FillRectangle(Brushes.White, 0, 0, width, height);
            lock (graphs)
            {
                var lines = Enumerable.Range(0, (int)graphs.Count).Select(i => graphs[(uint)i]).Where(graph => graph.Count > 1)
                    .Select(graph => (Values: graph.Data.Cast<object>().Select(Convert.ToDouble).ToArray(), Component: graph.Info[0] >> 24)).ToList();
                double low = Math.Min(0, lines.SelectMany(line => line.Values).DefaultIfEmpty().Min());
                double high = Math.Max(low + 1, lines.SelectMany(line => line.Values).DefaultIfEmpty().Max());
                foreach (var line in lines)
                {
                    int n = line.Values.Length;
                    using (var pen = new Pen(colours[line.Component < colours.Length ? line.Component : 0]))
                    {
                        g.DrawLines(pen, line.Values.Select((value, i) => new PointF(i * (width - 1f) / (n - 1), (float)((height - 1) * (high - value) / (high - low)))).ToArray());
                    }
                }
            }
        }

        /// <summary>Renders the graphs into a BGR8 image of the given size (a size of 0: the window's).</summary>
        public void Render(ImageBuffer buffer, uint width, uint height)
        {
            Size area = OnUI(() => Form != null ? display.ClientSize : Bounds.Size);
            int w = width != 0 ? (int)width : area.Width, h = height != 0 ? (int)height : area.Height;
            using (var bitmap = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Draw(g, w, h);
                }
                // A 24-bit bitmap's pixels are blue, green, red: BGR8.
                Image image = buffer.Create((uint)w, (uint)h, EStPixelFormatNamingConvention_t.BGR8);
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, image.Data, y * w * 3, w * 3);
                }
                bitmap.UnlockBits(data);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            graphs.Dispose();
        }
    }

    public unsafe partial struct IStWnd
    {
        Window Self => Native.Of<Window>(handle);

        /// <summary>The info of a window is read from the window itself.</summary>
        public IStWndInfo* GetIStWndInfo()
        {
            fixed (IStWnd* p = &this)
            {
                return (IStWndInfo*)p;
            }
        }

        public IntPtr GetWindowHandle() => Self.Handle;
        public sbyte* GetTitle() => Native.CStr(Self.Title);
        public void SetTitle(string title) => Self.Title = title;

        public void GetPosition(out int x, out int y, out int width, out int height)
        {
            Rectangle bounds = Self.Bounds;
            (x, y, width, height) = (bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

        public void SetPosition(int x, int y, int width, int height) => Self.Bounds = new Rectangle(x, y, width, height);
        public bool IsVisible() => Self.IsVisible;
        public bool GetVisibleMenu() => Self.VisibleMenu;
        public void SetVisibleMenu(bool visible) => Self.VisibleMenu = visible;
        public bool GetVisibleStatusBar() => Self.VisibleStatusBar;
        public void SetVisibleStatusBar(bool visible) => Self.VisibleStatusBar = visible;
        public void SetUserStatusBarText(string text) => Self.UserStatusBarText = text;
        public void Show(IntPtr parent, int mode) => Self.Show(parent, mode);
        public void Close() => Self.Close();
        public IntPtr GetINodeMap() => Self.Settings.Handle;
    }

    public unsafe partial struct IStWndInfo
    {
        public _EStWindowType_t GetWndType() => (_EStWindowType_t)Native.Of<Window>(handle).Type;
        public sbyte* GetWndName() => Native.CStr(Native.Of<Window>(handle).Name);
    }

    public unsafe partial struct IStImageDisplayWnd
    {
        ImageDisplayWindow Self => Native.Of<ImageDisplayWindow>(handle);
        public void RegisterIStImage(IStImage* image) => Self.Register(Native.Of<Image>(image->handle));
        public void RegisterIStStreamBuffer(IStStreamBufferReleasable* buffer) => Self.Register(Native.Of<StreamBuffer>(buffer->handle));
        public void ReleaseRegisteredIStStreamBuffer() => Self.ReleaseStreamBuffer();
        public bool HasImage() => Self.HasImage;
        public IStImage* GetRegisteredIStImage() => Self.Registered.As<IStImage>();
        public IStImage* GetConvertedIStImage() => (Self.Converted ?? throw new GenTLException(GenTLException.GC_ERR_NO_DATA, "No image is registered.")).As<IStImage>();

        public void ScreenToImage(ref int x, ref int y)
        {
            Point at = Self.ScreenToImage(x, y);
            (x, y) = (at.X, at.Y);
        }

        public IStPixelFormatConverter* GetIStPixelFormatConverter() => (IStPixelFormatConverter*)Self.Converter;
        public int GetPreviewPixelFormatMode() => Self.PreviewPixelFormatMode;
        public void SetPreviewPixelFormatMode(int mode) => Self.PreviewPixelFormatMode = mode;
        public int GetScrollHMaximum() => Self.ScrollHMaximum;
        public int GetScrollHPosition() => Self.ScrollHPosition;
        public void SetScrollHPosition(int position) => Self.ScrollHPosition = position;
        public int GetScrollVMaximum() => Self.ScrollVMaximum;
        public int GetScrollVPosition() => Self.ScrollVPosition;
        public void SetScrollVPosition(int position) => Self.ScrollVPosition = position;
        public int GetRefreshInterval() => Self.RefreshInterval;
        public void SetRefreshInterval(int interval) => Self.RefreshInterval = interval;
        public int GetZoomMode() => Self.ZoomMode;
        public void SetZoomMode(int mode) => Self.ZoomMode = mode;
        public double GetManualZoomMagnification() => Self.ManualZoomMagnification;
        public void SetManualZoomMagnification(double magnification) => Self.ManualZoomMagnification = magnification;
        public int GetBackgroundStyle() => Self.BackgroundStyle;
        public void SetBackgroundStyle(int style) => Self.BackgroundStyle = style;
        public uint GetForegroundColor() => Self.ForegroundColor;
        public void SetForegroundColor(uint colour) => Self.ForegroundColor = colour;
        public uint GetBackgroundColor() => Self.BackgroundColor;
        public void SetBackgroundColor(uint colour) => Self.BackgroundColor = colour;
        public bool GetBuiltInDrawingToolbar() => Self.BuiltInDrawingToolbar;
        public void SetBuiltInDrawingToolbar(bool visible) => Self.BuiltInDrawingToolbar = visible;
        public bool GetEnableDrawingOnSavingImage() => Self.EnableDrawingOnSavingImage;
        public void SetEnableDrawingOnSavingImage(bool enable) => Self.EnableDrawingOnSavingImage = enable;
        public IStDrawingTool* GetIStDrawingTool() => Self.Tool.As<IStDrawingTool>();
    }

    public unsafe partial struct IStNodeMapDisplayWnd
    {
        NodeMapWindow Self => Native.Of<NodeMapWindow>(handle);
        static GenApi.Node Node(IntPtr node) => (GenApi.Node)GenApi.NativeBlock.Target(node);
        public IntPtr RegisterINode(IntPtr rootNode, string caption) => Self.Register(Node(rootNode), caption);
        public void DeregisterINode(IntPtr registered) => Self.Deregister(registered);
        public bool GetAlphabeticMode() => Self.Flag("AlphabeticMode");
        public void SetAlphabeticMode(bool enable) => Self.Put("AlphabeticMode", enable);
        public int GetVisibility() => Self.Visibility;
        public void SetVisibility(int visibility) => Self.Put("Visibility", visibility);
        public void Expand() => Self.Expand(true);
        public void Collapse() => Self.Expand(false);
        public void Refresh() => Self.Refresh();
        public bool GetEnablePolling() => Self.Flag("EnablePolling");
        public void SetEnablePolling(bool enable) => Self.Put("EnablePolling", enable);
        public bool GetVisibleAlphabeticMode() => Self.Flag("VisibleAlphabeticMode");
        public void SetVisibleAlphabeticMode(bool visible) => Self.Put("VisibleAlphabeticMode", visible);
        public bool GetVisibleExpand() => Self.Flag("VisibleExpand");
        public void SetVisibleExpand(bool visible) => Self.Put("VisibleExpand", visible);
        public bool GetVisibleCollapse() => Self.Flag("VisibleCollapse");
        public void SetVisibleCollapse(bool visible) => Self.Put("VisibleCollapse", visible);
        public bool GetVisibleRefresh() => Self.Flag("VisibleRefresh");
        public void SetVisibleRefresh(bool visible) => Self.Put("VisibleRefresh", visible);
        public bool GetVisiblePolling() => Self.Flag("VisiblePolling");
        public void SetVisiblePolling(bool visible) => Self.Put("VisiblePolling", visible);
        public bool GetVisibleVisibility() => Self.Flag("VisibleVisibility");
        public void SetVisibleVisibility(bool visible) => Self.Put("VisibleVisibility", visible);
        public bool GetVisibleDescription() => Self.Flag("VisibleDescription");
        public void SetVisibleDescription(bool visible) => Self.Put("VisibleDescription", visible);
        public bool GetVisibleDescriptionSampleCode() => Self.Flag("VisibleDescriptionSampleCode");
        public void SetVisibleDescriptionSampleCode(bool visible) => Self.Put("VisibleDescriptionSampleCode", visible);
        public bool GetVisibleFilter() => Self.Flag("VisibleFilter");
        public void SetVisibleFilter(bool visible) => Self.Put("VisibleFilter", visible);
        public sbyte* GetFilterText() => Native.CStr(Self.FilterText);
        public void SetFilterText(string text) => Self.Put("FilterText", text);
        public bool GetEnableFilter() => Self.Flag("EnableFilter");
        public void SetEnableFilter(bool enable) => Self.Put("EnableFilter", enable);
        public bool GetEnableRegularExpression() => Self.Flag("EnableRegularExpression");
        public void SetEnableRegularExpression(bool enable) => Self.Put("EnableRegularExpression", enable);
        public int GetDisplayNodeMaskType() => Self.Mask;
        public void SetDisplayNodeMaskType(int mask) => Self.Put("DisplayNodeMaskType", mask);
        public sbyte* GetFavoriteListName(uint index) => Native.CStr(Self.ListName(index));
        public void SetFavoriteListName(uint index, string name) => Self.SetListName(index, name);
        public void RegisterFavoriteNode(IntPtr node, uint index) => Self.Favour(Node(node), index, true);
        public void UnregisterFavoriteNode(IntPtr node, uint index) => Self.Favour(Node(node), index, false);
    }

    public unsafe partial struct IStGraphDisplayWnd
    {
        GraphWindow Self => Native.Of<GraphWindow>(handle);
        public void RegisterIStGraphDataBufferList(IStGraphDataBufferList* list) => Self.Register(Native.Of<GraphDataList>(list->handle));

        public void Draw(IntPtr dc, uint width, uint height)
        {
            using (Graphics g = Graphics.FromHdc(dc))
            {
                Self.Draw(g, (int)width, (int)height);
            }
        }

        public void GetIStImage(IStImageBufferReleasable* buffer, uint width, uint height) => Self.Render(Native.Of<ImageBuffer>(buffer->handle), width, height);
    }

    public unsafe partial struct IStDrawingTool
    {
        public void DrawOnIStImageBuffer(IStImageBufferReleasable* buffer) => Native.Of<DrawingTool>(handle).Burn(Native.Of<ImageBuffer>(buffer->handle).Checked);
    }

    public unsafe partial struct IStDeviceSelectionWnd
    {
        DeviceSelectionWindow Self => Native.Of<DeviceSelectionWindow>(handle);
        public void RegisterTargetIStSystem(IStSystem* system) => Self.Register(Native.Of<TransportSystem>(system->handle));

        public void GetSelectedDeviceInfo(out IStInterface* selectedInterface, out IStDeviceInfo* deviceInfo)
        {
            var selected = Self.Selected;
            selectedInterface = selected.Interface == null ? null : selected.Interface.As<IStInterface>();
            deviceInfo = selected.Camera == null ? null : selected.Camera.As<IStDeviceInfo>();
        }
    }
}
