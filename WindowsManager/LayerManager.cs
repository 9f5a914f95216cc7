/*
 * Shows a row of draggable transparent panels, one per layer slot. Each panel is painted with a
 * shared image, a slanted filled quadrilateral for a window scaled down from a larger frame, and a
 * letter naming that window. panelsOrder maps each slot to the window it shows. Dropping a dragged
 * panel moves that slot's entry in panelsOrder, puts the panel back at its home position and
 * raises OrderChanged. setPanelWindow gives each window's quadrilateral its geometry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace WindowsManager
{
/*
    The Layer Manager uses a collection of panels (transparent) to manage windows ( a window is created using a
    a transparent polygon). The frame is supposed to have a form of a pyramid.
 */
	public class LayerManager : UserControl
	{
		private int panelCount = 0;
		private int maxNumOfPanels = 10;
		private TransparentPanel[] panels;
		/// <summary>
		/// Entry i is the window shown by slot i; reordering permutes this list while panels and
		/// home positions stay fixed.
		/// </summary>
		private List<int> panelsOrder;
		/// <summary>
		/// Per-window geometry holders that are never added to Controls; only their Size and
		/// Location are read when painting.
		/// </summary>
		private TransparentPanel[] panelsWindow;
		/// <summary>
		/// Home position of each slot, restored after every drag and used at mouse-up to find the
		/// drop slot.
		/// </summary>
		private Point[] panelsPermLocation;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		public void addPanels(int num)
		{
			int width = this.Width;
			
			// 50 units difference from left and right
			// The rest is split between the channels
			int panelWidth = (width -50)/num;
			// With width 388 and num 4 the step is 338/4 = 84, giving x positions 25, 109, 193 and
			// 277. num must be positive and TransparentImage set, because every panel takes its
			// size.
			Size size = transparentImage.Size;
			Point loc = new Point(25,5);
			for (int i =0; i < num; i++)
			{
				addPanel(size, loc);
				loc.X += panelWidth;
			}
		}
		
		
		public void addPanel(Size size, Point location)
		{
				// Calls beyond the maximum are ignored silently.
				if (panelCount < maxNumOfPanels)
				{
					TransparentPanel pan = new TransparentPanel();
					pan.Size = size;
					pan.Location = location;
					pan.BackColor = Color.Transparent;
                    pan.Name = "CH " + (panelCount+1);
					pan.MouseDown += new MouseEventHandler(panel_MouseDown);
					pan.MouseMove += new MouseEventHandler(panel_MouseMove);
					pan.MouseUp += new MouseEventHandler(panel_MouseUp);
					pan.Paint += new PaintEventHandler(panel_Paint);
					pan.TabIndexChanged += new EventHandler(panel_Order);
					panels[panelCount] = pan;
					panelsPermLocation[panelCount] = location;
					panelsOrder.Add(panelCount);
					
					// Zero size means the window paints nothing until setPanelWindow gives it
					// geometry.
					panelsWindow[panelCount] = new TransparentPanel();
					panelsWindow[panelCount].Size = new Size(0,0);
					this.Controls.Add(pan);
					// Tag holds the slot index that the mouse-up and paint handlers read back.
					pan.Tag = panelCount;
					panelCount++;
				}

		}
		
		public void OrderPanels()
		{
			this.Invalidate();
		}
		
		/*
		 * This method returns the setting of this control - its layer setup
		 *
		 */
		public List<int> GetLayersOrder()
		{
			// Returns the live list, so caller changes alter the control's ordering directly.
			return panelsOrder;
		}
		
		/*
		 * This method sets the setting of this control - its layer setup
		 *
		 */
		public void SetLayersOrder(List<int> porder)
		{
			panelsOrder.Clear();
			panelsOrder.AddRange(porder);
		}
		
		
		public int GetWindowLayer(int index)
		{
			// Reverse lookup: the slot whose entry equals the window index, or -1 if no slot shows
			// it.
			for (int i = 0; i < panelCount; i++)
			{
				if (panelsOrder[i] == index)
                    return i;
			}
			
			return -1;
		}
		
		/*
			Return the window index for the relevent layer index
		 */
		public int GetLayerWindow(int index)
		{
			return panelsOrder[index];
		}
		
		public void setPanelWindow(int panelIndex,  Size originalFrameSize, Size originalWindowSize, Point  originalWindowLocation)
		
		{
			try
			{
			Size panelSize = new Size(panels[panelIndex].Width,panels[panelIndex].Height);
			// A strip of height width*tangent is reserved for the slant, and the window is fitted
			// into the remaining height.
			panelSize.Height -= (int)(panelSize.Width*tangent);
			
			decimal xRatio =( (decimal)originalFrameSize.Width/(decimal)panelSize.Width);
			decimal yRatio = ((decimal)originalFrameSize.Height/(decimal)panelSize.Height);
	
			
			// Example: a panel of 80x120 with tangent 0.25 leaves 80x100. A frame of 800x1000
			// gives ratios of 10 and 10, so a 200x300 window at (100,50) becomes 20x30 at (10,5),
			// and Y is then shifted by 20 to 25.
			int windowWidth = (int)Math.Round((originalWindowSize.Width/xRatio),0);
			int windowHeight = (int)Math.Round((originalWindowSize.Height / yRatio),0);
			
			panelsWindow[panelIndex].Size = new Size(windowWidth, windowHeight);


			int windowX = (int)Math.Round((originalWindowLocation.X/ xRatio),0);
			int windowY = (int)Math.Round((originalWindowLocation.Y / yRatio),0);
            // Shifting down by the slant height keeps the top edge inside the panel once the
            // polygon raises each corner by tangent times its X.
            windowY += (int)(panelSize.Width*tangent);
			panelsWindow[panelIndex].Location = new Point(windowX,windowY);

            }
            catch (Exception)
			{}
		}
		
		
		
        [Category("Layer Manager")]
        [Description("Set the transparent image for this control")]
        public Image TransparentImage
        {
            get { return transparentImage;}
            set {transparentImage = value;}
        }
        private Image transparentImage;

        [Category("Layer Manager")]
        [Description("Set the color of the window for this control")]
        public Color WindowColor
        {
            get {return windowColor;}
            set {windowColor = value;}
        }

        private Color windowColor = Color.FromArgb(255, 22, 92, 53);

        /// <summary>
        /// Builds the quadrilateral in control coordinates for the window shown in slot panelIndex.
        /// Each corner is raised by tangent times its X inside the panel. With tangent 0.25, a
        /// 20x30 window at (10,25) and panel left 25, the corners are (36,27.5), (55,22.5),
        /// (55,52.5) and (36,57.5).
        /// </summary>
        private PointF[] getPanelPolygonLS(int panelIndex, Panel actualPanel)
		{
			Panel pan = panelsWindow[panelsOrder[panelIndex]];
			int x = actualPanel.Location.X + pan.Location.X;

            int y = pan.Location.Y+5;
                                                                       
			PointF A = new PointF(x+1, y - tangent*pan.Location.X);
			PointF B = new PointF(x +pan.Width, y - tangent*(pan.Location.X + pan.Width) );
			PointF C = new PointF(x +pan.Width, y+pan.Height - tangent*(pan.Location.X + pan.Width));
			PointF D = new PointF(x +1, y + pan.Height - tangent*(pan.Location.X));
			
			PointF[] array = {A,B,C,D};
			return array;
			
			
		}
		
		/// <summary>
		/// Same quadrilateral in panel-local coordinates, without the panel offset or the extra 5
		/// in Y.
		/// </summary>
		private PointF[] getPanelPolygon(int panelIndex)
		{
			Panel pan = panelsWindow[panelsOrder[panelIndex]];
			PointF A = new PointF(pan.Location.X+1, pan.Location.Y - tangent*pan.Location.X);
			PointF B = new PointF(pan.Location.X + pan.Width, pan.Location.Y- tangent*(pan.Location.X + pan.Width) );
			PointF C = new PointF(pan.Location.X + pan.Width, pan.Location.Y + pan.Height - tangent*(pan.Location.X + pan.Width));
			PointF D = new PointF(pan.Location.X+1, pan.Location.Y + pan.Height - tangent*(pan.Location.X));
			
			PointF[] array = {A,B,C,D};
			return array;
			
			
		}

        [Category("Layer Manager")]
        [Description("Set the maximum number of windows for this control")]
        public int MaxNumOfPanels
        {
            get {return maxNumOfPanels;}
            set
            {
                // The arrays grow to the new maximum.
                int length = Math.Max(value, panels.Length);
                // Capacity only grows, so lowering the maximum keeps existing panels and only
                // stops further additions.
                Array.Resize(ref panels, length);
                Array.Resize(ref panelsWindow, length);
                Array.Resize(ref panelsPermLocation, length);
                maxNumOfPanels = value;
            }
        }

		[Category("Layer Manager")]
		[Description("Set the tangent of the panels")]
		public float Tangent
		{
			get { return tangent;}
			set { tangent = value;}
		}
		private float tangent;
		
		/*
			When the layers are reordered, the control invokes the event
		 */
		private OrderChangedHandler orderChanged;
        public delegate void OrderChangedHandler();

		[Category("Layer Manager")]
		[Description("Fires when user changes channel order.")]
		public event OrderChangedHandler OrderChanged
		{
			add
			{
				// Stores the combined delegate only if no other thread replaced the field since it
				// was read; otherwise it retries.
				while (true)
				{
					OrderChangedHandler tmpEvent = orderChanged;
					OrderChangedHandler newEvent =
						(OrderChangedHandler)System.Delegate.Combine(tmpEvent, value);
					if (System.Threading.Interlocked.CompareExchange(ref orderChanged,
							newEvent, tmpEvent) == tmpEvent)
						break;
				}
			}
			remove
			{
				while (true)
				{
					OrderChangedHandler tmpEvent = orderChanged;
					OrderChangedHandler newEvent =
						(OrderChangedHandler)System.Delegate.Remove(tmpEvent, value);
					if (System.Threading.Interlocked.CompareExchange(ref orderChanged,
							newEvent, tmpEvent) == tmpEvent)
						break;
				}
			}
		}
		
		private Bitmap _backBuffer;
		
		public LayerManager()
		{
		
			this.DoubleBuffered = true;
			InitializeComponent();
			panels = new TransparentPanel[maxNumOfPanels]; 
			panelsOrder = new List<int>(maxNumOfPanels);  
			panelsWindow = new TransparentPanel[maxNumOfPanels];
			panelsPermLocation = new Point[maxNumOfPanels];
			windowSize = new Size(this.Width,this.Height);

		}

        private Point PanelMouseDownLocation; 
		
		private void panel_Order(object sender, EventArgs e)
		{
			this.Invalidate();
			
		}
		
		void panel_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
					// Grab point inside the panel, the reference for horizontal dragging.
					PanelMouseDownLocation = e.Location;
			}
		}

		void panel_MouseMove(object sender, MouseEventArgs e)
		{
			Panel p = (Panel)sender;
			p.Cursor = Cursors.SizeAll;
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{	
				int left = p.Left;
				int top = p.Top;
					
					p.Cursor = Cursors.SizeAll;
					// Mouse coordinates are panel-relative, so moving Left by the offset from the
					// grab point keeps the cursor on the same spot. For example, Left 100, grab X
					// 10 and mouse X 30 give 120.
					int iLeft = p.Left + (e.X - PanelMouseDownLocation.X);

					// Clamps to the right edge: with width 388 and panel width 80, a target of 320
					// becomes 308.
					if ((iLeft + p.Width) > this.Width) iLeft =   (this.Width - p.Width);

					if (p.Left < 0)
						p.Left =  Math.Max(left,0);
					else
						p.Left = Math.Max(iLeft,0);
					
				}
			} 
		
		void panel_MouseUp(object sender, MouseEventArgs e)
		{
			Panel p = (Panel)sender;
			int movedPanel = (int)p.Tag;
			int  x = p.Location.X;
			
			int newIndex = 0;

			// newIndex ends as the last slot whose home X is left of the drop point. Slots after
			// the dragged one count as i, because removing the dragged entry shifts them down.
			// With homes 25, 109, 193 and 277, slot 0 dropped at 200 gives 2, and slot 3 dropped
			// at 120 gives 2.
			for (int i = 0; i < panelCount; i++)
			{
				if (panelsPermLocation[i].X < x)
				{
					if (i >= movedPanel)
						newIndex = i;
					else
						newIndex = i+1;
				}
			}
			
			movePanelToIndex(movedPanel, newIndex);
			this.Refresh();

		}

		public void movePanelToIndex(int movedPanel, int newIndex)
		{
			// reset panel
			panels[movedPanel].Location = panelsPermLocation[movedPanel];
			if (newIndex == movedPanel)
				return;
			
			// Remove then insert moves one entry and shifts those between the two slots by one;
			// panels never change slot.
			int panelOrder = panelsOrder[movedPanel];
			panelsOrder.RemoveAt(movedPanel);
			panelsOrder.Insert(newIndex, panelOrder);
			OrderPanels();
			this.Invalidate();
			// Reading the field once means the null check and the call use the same delegate.
			// Subscribers are notified only when the order changed.
			OrderChangedHandler handler = orderChanged;
			if (handler != null)
				handler();
		}
		
		private void panel_Paint(object sender, PaintEventArgs e)
		{
			
		}
		
		private Size windowSize;
		private void LayerManager_Paint(object sender, PaintEventArgs e)
		{
				
		    // The off-screen bitmap is recreated only when the client size changes.
		    if (_backBuffer == null || _backBuffer.Size != this.ClientSize)
        	{
            	if (_backBuffer != null)
            	    _backBuffer.Dispose();
            	_backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            }

        	Graphics g = Graphics.FromImage(_backBuffer);
        	g.Clear(Color.Transparent);


			// The array can be longer than panelCount, so empty slots are null and skipped.
			for (int i = 0; i < panels.Length; i++)
			{
				Panel p = panels[i];
				if ( p != null)
				{
					int panelIndex = (int) p.Tag;
					g.DrawImage(transparentImage, p.Location);
					SolidBrush bg = new SolidBrush(windowColor);
					g.FillPolygon(bg, getPanelPolygonLS(panelIndex, p));
					bg.Dispose();
					// 65 is 'A', so the window shown in this slot is labelled A for window 0, B
					// for window 1, and so on.
					int letter = 65 + panelsOrder[panelIndex];
					Font letterFont = new Font("Tahoma", 9f, FontStyle.Bold);
					g.DrawString(Char.ConvertFromUtf32(letter), letterFont, Brushes.Black, new PointF(p.Location.X + 5, p.Height - 20));
					letterFont.Dispose();
				}
			}
			
            g.Dispose();
			e.Graphics.DrawImageUnscaled(_backBuffer,0,0);


		}
		
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // LayerManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "LayerManager";
            this.Size = new System.Drawing.Size(388, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LayerManager_Paint);
            this.ResumeLayout(false);
		}

	}
}
