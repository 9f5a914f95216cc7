/*
 * Holds two drawing controls. ZoomManager paints an image scaled by a zoom factor into an
 * off-screen bitmap, with pan by left-drag and zoom by mouse wheel; the mouse handlers only update
 * zoom and the image offset, and the paint handler clamps that offset, draws the image, overlays
 * and a small position map, then copies the bitmap to the screen. ShowSize paints a width label
 * along its top edge and a height label turned sideways along its left edge, repainting whenever
 * either value is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace WindowsManager
{
    public class ZoomManager : UserControl
    {
        private IContainer components = null;
        /// <summary>
        /// Scale of the image against the control, moved in 0.1 steps by the wheel between 1.0 and
        /// about 16.0.
        /// </summary>
        private float zoom = 1.0F;
        private int selectedChannel = 0;
        /// <summary>
        /// Offset of the scaled image's top-left corner from the control's; kept at or below zero
        /// so the image always covers the whole control.
        /// </summary>
        private int imageTop = 0;
        private int imageLeft = 0;
        /// <summary>
        /// While true, left-drag panning is ignored; wheel zoom still works.
        /// </summary>
        private bool freezed = false;
        private Label label1;
        private Panel pn_loading;
        /// <summary>
        /// Control size, refreshed on every paint and read by the drag handler.
        /// </summary>
        private int picWidth;
        private int picHeight;
        /// <summary>
        /// Point inside the scaled image that was under the cursor at mouse-down, so dragging keeps
        /// that same point under the cursor.
        /// </summary>
        private Point PanelMouseDownLocation;
        private Size outputSize;
        private Image image;

        public ZoomManager()
        {
            InitializeComponent();
            this.MouseWheel += new MouseEventHandler(ZoomManager_MouseWheel);
            this.MouseDown += new MouseEventHandler(ZoomManager_MouseDown);
            this.MouseMove += new MouseEventHandler(ZoomManager_MouseMove);
            this.Refresh();
            picWidth = this.Width;
            picHeight = this.Height;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void setOutputSize(int width, int height)
        {
            outputSize = new Size(width, height);
        }

        /// <summary>
        /// Shows the loading panel in front of the image while frozen and hides it otherwise.
        /// </summary>
        public void freeze(bool f)
        {
            pn_loading.BringToFront();
            label1.Text = "Loading...";
            this.freezed = f;
            if(f)
                pn_loading.Show();
            else
                pn_loading.Hide();
        }
        private void ZoomManager_MouseMove(object sender, MouseEventArgs e)
        {

            if (freezed == false)
                if (e.Button == MouseButtons.Left)
                {
                    // Example: control 400x300 at zoom 2.0 gives an 800x600 image; grabbing at
                    // image point (300, 100) and moving to X=50 gives newLeft -250, which lies
                    // within -400..0 and is kept.
                    int panelWidth = (int)(picWidth * zoom);
                    int panelHeight = (int)(picHeight * zoom);

                    int newLeft = e.X - PanelMouseDownLocation.X;
                    int newTop = e.Y - PanelMouseDownLocation.Y;

                    // Clamps so no gap opens between an image edge and the control edge: newTop is
                    // limited to the range Height - panelHeight through 0.
                    if (newTop > 0)
                        imageTop = 0;
                    else if (newTop + panelHeight < this.Height)
                        imageTop = this.Height - panelHeight;
                    else
                        imageTop = newTop;

                    if (newLeft > 0)
                        imageLeft = 0;
                    else if (newLeft + panelWidth < this.Width)
                        imageLeft = this.Width - panelWidth;
                    else
                        imageLeft = newLeft;
                    this.Refresh();
                }
        }

        private void ZoomManager_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // imageTop and imageLeft are zero or negative, so subtracting them turns control
                // coordinates into coordinates inside the scaled image.
                int TopPos = -imageTop + e.Location.Y;
                int LeftPos = -imageLeft + e.Location.X;
                PanelMouseDownLocation = new Point(LeftPos, TopPos);
                Console.WriteLine("Left:" + LeftPos + " Top:" + TopPos);
            }
        }

        public string getZoomStr()
        {
            return string.Format("{0:0.0}", zoom);
        }

        private void ZoomManager_Paint(object sender, PaintEventArgs e)
        {
            // The bitmap is rebuilt only when the client size changes; otherwise the same one is
            // reused on every paint.
            if (_backBuffer == null || _backBuffer.Size != this.ClientSize)
            {
                if (_backBuffer != null)
                    _backBuffer.Dispose();
                _backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            }
            Graphics g = Graphics.FromImage(_backBuffer);

            //draw back panel dark-green
            g.Clear(Color.DarkGreen);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Size is re-read here so the bounds used below and in the drag handler match the
            // current control size.
            picWidth = this.Width;
            picHeight = this.Height;

            int panelWidth = (int)(picWidth * zoom);
            int panelHeight = (int)(picHeight * zoom);

            // Clamps again because a wheel zoom-out can leave an old offset out of range; example:
            // width 400, imageLeft -300, zoom dropped to 1.0 gives panelWidth 400, and -300 + 400
            // < 400 resets imageLeft to 0.
            if (imageTop > 0)
                imageTop = 0;
            else if (imageTop + panelHeight < this.Height)
                imageTop = this.Height - panelHeight;

            if (imageLeft > 0)
                imageLeft = 0;
            else if (imageLeft + panelWidth < this.Width)
                imageLeft = this.Width - panelWidth;

            if (image != null)
                g.DrawImage(image, imageLeft, imageTop, panelWidth, panelHeight);
            Point point = new Point(picWidth / 2, picHeight / 2);
            Font textFont = new Font("Tahoma", 15, FontStyle.Bold);
            g.DrawString(getZoomStr() + "x", textFont, Brushes.White, point);
            g.DrawString("CH " + (selectedChannel + 1), textFont, Brushes.White, 10, 10);
            textFont.Dispose();
            Pen myPen = new Pen(Color.GhostWhite, 5);
            //horizontal
            int horizonDash = ((picWidth / 150) * ((int)(zoom * 10)));
            g.DrawLine(myPen, picWidth / 2 - horizonDash / 2, 5, picWidth / 2 + horizonDash / 2, 5); //top line
            //vertical
            int verticalDash = (picHeight / 150) * ((int)(zoom * 10));
            g.DrawLine(myPen, 5, picHeight/2 - verticalDash / 2, 5,  picHeight/2 + verticalDash / 2); //left line
            myPen.Dispose();

            
            //Show small screen
            SolidBrush seeThru = new SolidBrush(Color.FromArgb(128, 0xFF, 0xFF, 0xFF));
            // Frame of the position map, 51x51 px, 11 px in from the bottom-right corner.
            g.FillRectangle(seeThru, Width - 50 - 11, Height - 50 - 11, 51, 51);
            seeThru.Dispose();

            // Viewport size in the map is 50 divided by zoom, e.g. 25 px at zoom 2.0; X and Y move
            // it from the frame's left and top edges in proportion to the pan offset, e.g.
            // imageLeft -200 with panelWidth 800 gives X = 60 - 12 = 48.
            int w = (int)(50f / panelWidth * this.Width);
            int h = (int)(50f / panelHeight * this.Height);
            int X = 50 + 10 - (int)(50f / panelWidth * Math.Abs(imageLeft));
            int Y = 50 + 10 - (int)(50f / panelHeight * Math.Abs(imageTop));

            Console.WriteLine("Size :" + w);

            seeThru = new SolidBrush(Color.FromArgb(200, 128, 128, 255));
            g.FillRectangle(seeThru, Width - X, Height - Y, w, h);
            seeThru.Dispose();


            g.Dispose();

            //Draw the new Picture
            e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);

        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //do nothing (prevents flicker)
        }

        /// <summary>
        /// Only the sign of Delta is used, so each wheel event changes zoom by exactly 0.1.
        /// </summary>
        private void ZoomManager_MouseWheel(object sender, MouseEventArgs e)
        {
            int step = e.Delta;
            if (step > 0)
            {
                // Compares in integer tenths, so 160 means a 16.0 zoom.
                if ((int)(zoom * 10) < 160) //16 x zoom is the max zoom 
                    zoom += 0.1f;
            }
            else
            {
                if ((int)(zoom * 10) > 10) //1 x zoom is the min zoom
                    zoom -= 0.1f;
            }
            this.Refresh();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.pn_loading = new System.Windows.Forms.Panel();
            this.pn_loading.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Loading . . .";
            // 
            // pn_loading
            // 
            this.pn_loading.BackColor = System.Drawing.Color.Maroon;
            this.pn_loading.Controls.Add(this.label1);
            this.pn_loading.Location = new System.Drawing.Point(3, 3);
            this.pn_loading.Name = "pn_loading";
            this.pn_loading.Size = new System.Drawing.Size(257, 34);
            this.pn_loading.TabIndex = 1;
            // 
            // ZoomManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.pn_loading);
            this.Name = "ZoomManager";
            this.Size = new System.Drawing.Size(469, 390);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ZoomManager_Paint);
            this.pn_loading.ResumeLayout(false);
            this.pn_loading.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Setting the image does not repaint; it shows on the next paint.
        /// </summary>
        [Category("Window Manager"), Description("Set the Background Image")]
        public Image BckgImage
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
            }

        }

        /// <summary>
        /// Off-screen bitmap the size of the client area; drawing here and copying once per paint,
        /// with background painting skipped, keeps the control from flickering.
        /// </summary>
        private Bitmap _backBuffer;


    }

    public class ShowSize : UserControl
    {
        IContainer components = null;
        /// <summary>
        /// Numbers shown as the labels, each followed by " px".
        /// </summary>
        private int h = 640;
        private int w = 480;
        public ShowSize()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Repaints at once so that either property setter updates the labels immediately.
        /// </summary>
        public void setSize(int w, int h)
        {
            this.w = w;
            this.h = h;
            this.Refresh();
        }

        private void ShowSize_Paint(object sender, PaintEventArgs e)
        {
            int HEIGHT = this.Height;
            int WIDTH = this.Width;
            const int ARROW_SIZE = 20;
            Graphics g = e.Graphics;
            Font textFont = new Font("Verdana", 10);
            string heightS = h + " px";
            string widthS = w + " px";
            // Guide lines along the top and left edges, each inset ARROW_SIZE from both ends.
            g.DrawLine(Pens.Gray, ARROW_SIZE, ARROW_SIZE / 2, this.Width - ARROW_SIZE, ARROW_SIZE / 2);
            g.DrawLine(Pens.Gray, ARROW_SIZE / 2, ARROW_SIZE, ARROW_SIZE / 2, this.Height - ARROW_SIZE);

            SizeF size = g.MeasureString(widthS, textFont);
            g.DrawString(widthS, textFont, Brushes.White, (WIDTH / 2) - size.Width / 2, 0); //top
            // After this -90 degree rotation the x axis points up the screen, so the negative x
            // below starts the height text about halfway down the left edge, where it reads from
            // bottom to top.
            g.TranslateTransform(0, size.Width);
            g.RotateTransform(-90);
            // initial translate is to set the rotation point at the corner of the rectangle

            g.DrawString(heightS, textFont, Brushes.White, -(HEIGHT / 2) + (size.Height / 2), 0);
            // Clears the rotation so later drawing on the same Graphics is not turned.
            g.ResetTransform();
            textFont.Dispose();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Name = "ShowSize";
            this.Size = new System.Drawing.Size(515, 402);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShowSize_Paint);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The setter goes through setSize, so the label repaints as soon as it changes.
        /// </summary>
        [Category("ShowSize"), Description("Set the width text")]
        public int WidthText
        {
            get
            {
                return w;
            }
            set
            {
                this.setSize(value, h);
            }

        }

        [Category("ShowSize"), Description("Set the height text")]
        public int HeightText
        {
            get
            {
                return h;
            }
            set
            {
                this.setSize(w, value);
            }

        }
    }
}
