/*
 * Hosts a configurable number of movable, resizable child panels on a user control and maps each
 * one to the pixel space of an external output, whose size setOutputSize sets. Callers add windows
 * with addPanel, arrange them with layout methods such as quad or full, and read or set each
 * window's size and location in output pixels. Mouse handlers let the user select, drag, resize
 * and maximize windows, and they raise SettingsChanged, ChannelChanged or ZoomChanged. Per-window
 * state lives in parallel arrays indexed by the panel's Tag, while actualPanel and
 * actualPanelIndex carry the current selection between handlers. An optional zoom overlay created
 * by addZoomPanel marks a region that a full-size panel shows at double scale, and a freeze mode
 * blocks input and shows a loading message that a timer rewrites.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using KMain.KControls;
using WindowManager.Properties;

namespace WindowsManager
{
    /// <summary>
    /// Every per-window array must keep the same length as panels, because handlers index all of
    /// them with one window index; the constructor and MaxNumOfPanels resize them together.
    /// </summary>
    public class WindowManager : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pn_loading;
        private Label label1;
        /// <summary>
        /// Ticks every 20000 ms while frozen; timeOutTimer_Tick chooses the text it shows.
        /// </summary>
        private System.Windows.Forms.Timer timeOutTimer;
        /// <summary>
        /// These event delegates take no arguments, so a subscriber has to query state such as
        /// getPanelIndex, getWindowsSize or getWindowsLocation when called.
        /// </summary>
        public delegate void SettingsChangedHandler();
        public delegate void ChannelChangedHandler();
        public delegate void ZoomChangedHandler();

        /// <summary>
        /// Size of the external output in its own pixels. Every conversion ratio below is
        /// outputSize divided by the control's size, so with the default 1280x720 on a 640x360
        /// control, one control pixel equals two output pixels.
        /// </summary>
        private Size outputSize = new Size(1280, 720);
        /// <summary>
        /// Control size at the last SizeChanged; WindowManager_SizeChanged divides the new size by
        /// it to scale every window.
        /// </summary>
        private Size windowSize;

        /// <summary>
        /// Number of windows added so far. Slots of panels at or above it stay null, so any code
        /// that indexes panels must stay below it.
        /// </summary>
        private int panelCount = 0;
        /// <summary>
        /// The window controls, indexed by the same number stored in each panel's Tag.
        /// </summary>
        private Panel[] panels;
        // This list keeps the order in which the Panels are setted.
        private List<int> panelsOrder;

        /// <summary>
        /// Index of the selected window, changed by clicks, setPanelIndex and OrderPanels; the
        /// layout methods step it through each tiled window while raising SettingsChanged and then
        /// restore it.
        /// </summary>
        private int actualPanelIndex = 0;
        /// <summary>
        /// Index of the highlighted window, painted SELECTED_PANEL by setActivePanelIndex; -1 means
        /// none, and it is kept separately from actualPanelIndex.
        /// </summary>
        private int activePanelIndex = -1;
        /// <summary>
        /// Drag mode chosen on mouse down: resize for the corner, resizeW for the right edge,
        /// resizeH for the bottom edge, and all false for a move; panel_MouseUp clears all three.
        /// </summary>
        private bool resize = false;
        private bool resizeW = false;
        private bool resizeH = false;
        /// <summary>
        /// Set by freeze; while it is true, the panel mouse handlers ignore input and show the wait
        /// cursor.
        /// </summary>
        bool freezed = false;

        /// <summary>
        /// Positions in colorList. The enum values must match the order of the colorList entries,
        /// and PANEL_1 to PANEL_4 are consecutive so code can add a window index to PANEL_1.
        /// </summary>
        private enum colorListIndex
        {
            PANEL = 0,
            SELECTED_PANEL = 1,
            PANEL_1 = 2,
            PANEL_2 = 3,
            PANEL_3 = 4,
            PANEL_4 = 5,
            PANEL_FRAME = 6,
            SELECTED_PANEL_FRAME = 7,
            PANEL_NAME = 8,
            SELECTED_PANEL_NAME = 9,
            FREEZE_BACKGROUND = 10,
            FREEZE_FRAME = 11,
            FREEZE_NAME = 12,
            ACTIVE_WINDOW_FRAME = 13,
            BLANK_BACKGROUND = 14,
        }
        /// <summary>
        /// Per-window flags. sizeChanged and locationChanged tell getWindowsSize and
        /// getWindowsLocation to recompute their cached output values instead of returning the
        /// cache.
        /// </summary>
        private bool[] isFreezed;
        private bool[] sizeChanged;
        private bool[] movable;
        private bool[] resizableH;

        // Propertie to control the maxsize to Resize(H)
        private float[] resizableHMaxSize;

        private bool[] resizableW;
        private bool[] locationChanged;

        /// <summary>
        /// Cap that addPanel checks; the constructor sizes every per-window array to it.
        /// </summary>
        private int maxNumOfPanels = 10;
        /// <summary>
        /// Tick counter for timeOutTimer: 0 makes the next tick show timeOutFirstText and then
        /// increments the counter, while any other value shows timeOutLastText. freeze resets it to
        /// 0.
        /// </summary>
        private int timeOutTimes = 0;
        private Color[] colorList = {
                                        Color.FromArgb(255, 234, 234, 234), // normal panel color
                                        Color.FromArgb(255, 22, 92, 53),    // selected panel color
                                        Color.FromArgb(255, 22, 92, 53),    // panel 1 color
                                        Color.FromArgb(255, 68, 124, 93),   // panel 2 color
                                        Color.FromArgb(255, 115, 157, 133), // panel 3 color
                                        Color.FromArgb(255, 161, 189, 174), // panel 4 color
                                        Color.White,                        // panel frame color
                                        Color.FromArgb(255, 168, 168, 168), // selected panel frame color
                                        Color.White,                        // panel name color
                                        Color.FromArgb(255, 168, 168, 168), // selected panel name color
                                        Color.FromArgb(255, 148, 149, 153), // freeze background color
                                        Color.FromArgb(255, 153, 153, 153), // freeze frame color
                                        Color.FromArgb(255, 153, 153, 153), // freeze name color
                                        Color.Black,                        // active window frame
                                        Color.Black,                        // blank background color
                                    };
        private string timeOutFirstText = "Device is not respondig...";
        private string timeOutLastText = "Please check the connection";

        /// <summary>
        /// Feature switches read by the mouse and paint code: resizable enables the edge hit zones
        /// and icons, maximizable enables double-click toggling, ordered reorders windows on click,
        /// and fullyOrdered rebuilds the control order from panelsOrder.
        /// </summary>
        private bool resizable = true;
        private bool maximizable = false;
        private bool ordered = false;
        private bool fullyOrdered = false;
        /// <summary>
        /// zoomMode blocks panel mouse input and panel painting while the zoom overlay is up;
        /// singleWindowZoomMode draws a grid on windows whose zoomLevel is above 1.
        /// </summary>
        private bool zoomMode = false;
        private bool singleWindowZoomMode = false;

        /// <summary>
        /// Overlay rectangle the user drags to pick a zoom region. Only addZoomPanel creates it, so
        /// methods that touch it need that call first.
        /// </summary>
        private TransparentPanel zoomPanel = null;
        /// <summary>
        /// Panel covering the whole control that paints the area under zoomPanel at double scale.
        /// </summary>
        private Panel enlargedZoomPanel = null;

        /// <summary>
        /// Per-window zoom level, 1 by default; SetZoomLevel accepts values from 1 to
        /// maxWindowZoomLevel.
        /// </summary>
        private int[] zoomLevel;

        private Point[] zoomPosition;

        /// <summary>
        /// Upper bound for SetZoomLevel and for the grid; the default of 1 leaves only level 1
        /// valid.
        /// </summary>
        private int maxWindowZoomLevel = 1;

        /// <summary>
        /// Per-window image set by setImage. When one is present, panel_Paint draws none of its own
        /// content, and freeze(false) makes the image the panel's stretched BackgroundImage.
        /// </summary>
        private Image[] image;

        /// <summary>
        /// Allocates all per-window arrays at maxNumOfPanels and fills the defaults a new window
        /// starts with: 50x50 at (10,10), movable, resizable both ways and zoom level 1. Both
        /// change flags start set, so the first getWindowsSize or getWindowsLocation computes a
        /// value instead of returning the cache.
        /// </summary>
        public WindowManager()
        {
            InitializeComponent();
            panels = new Panel[maxNumOfPanels];
            sizeChanged = new bool[maxNumOfPanels];
            movable = new bool[maxNumOfPanels];
            resizableH = new bool[maxNumOfPanels];

            resizableHMaxSize = new float[maxNumOfPanels];

            resizableW = new bool[maxNumOfPanels];
            isFreezed = new bool[maxNumOfPanels];
            zoomLevel = new int[maxNumOfPanels];
            zoomPosition = new Point[maxNumOfPanels];
            locationChanged = new bool[maxNumOfPanels];
            realSize = new Size[maxNumOfPanels];
            realLocation = new Point[maxNumOfPanels];
            image = new Image[maxNumOfPanels];
            // Taken after InitializeComponent has sized the control, so the first SizeChanged
            // scales windows relative to that size.
            windowSize = new Size(this.Width, this.Height);
            panelsOrder = new List<int>(maxNumOfPanels);
            for (int i = 0; i < maxNumOfPanels; i++)
            {
                isFreezed[i] = false;
                zoomLevel[i] = 1;
                sizeChanged[i] = true;
                locationChanged[i] = true;
                movable[i] = true;
                resizableH[i] = true;

                resizableHMaxSize[i] = 1.0F;

                resizableW[i] = true;
                realSize[i] = new Size(50, 50);
                zoomPosition[i] = new Point(0, 0);
                realLocation[i] = new Point(10, 10);
            }
        }
        //############################################################################
        //###################################### Inicializa o form e os controles

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pn_loading = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.timeOutTimer = new System.Windows.Forms.Timer(this.components);
            this.pn_loading.SuspendLayout();
            this.SuspendLayout();
            //
            // pn_loading
            //
            this.pn_loading.BackColor = System.Drawing.Color.Silver;
            this.pn_loading.Controls.Add(this.label1);
            this.pn_loading.Location = new System.Drawing.Point(3, 3);
            this.pn_loading.Name = "pn_loading";
            this.pn_loading.Size = new System.Drawing.Size(257, 34);
            this.pn_loading.TabIndex = 0;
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
            // timeOutTimer
            //
            this.timeOutTimer.Interval = 20000;
            this.timeOutTimer.Tick += new System.EventHandler(this.timeOutTimer_Tick);
            //
            // WindowManager
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 22, 22);
            this.Controls.Add(this.pn_loading);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WindowManager";
            this.Size = new System.Drawing.Size(470, 450);
            this.SizeChanged += new System.EventHandler(this.WindowManager_SizeChanged);
            this.pn_loading.ResumeLayout(false);
            this.pn_loading.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //####################################################################
        //################################################### Propriedades

        ///
        ///Número máximo de janelas que o componente vai permitir
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Set the maximum number of windows for this control")]
        public int MaxNumOfPanels
        {
            get { return maxNumOfPanels; }
            set
            {
                // The arrays grow to the new maximum; the new windows get the constructor's defaults.
                int oldLength = panels.Length;
                // The arrays never shrink. Lowering the value keeps them at their old length and
                // only lowers the cap addPanel checks, so windows already added stay. Raising the
                // value from 10 to 16 fills slots 10 to 15 with the defaults set in the loop
                // below.
                int length = Math.Max(value, oldLength);
                Array.Resize(ref panels, length);
                Array.Resize(ref sizeChanged, length);
                Array.Resize(ref movable, length);
                Array.Resize(ref resizableH, length);
                Array.Resize(ref resizableHMaxSize, length);
                Array.Resize(ref resizableW, length);
                Array.Resize(ref isFreezed, length);
                Array.Resize(ref zoomLevel, length);
                Array.Resize(ref zoomPosition, length);
                Array.Resize(ref locationChanged, length);
                Array.Resize(ref realSize, length);
                Array.Resize(ref realLocation, length);
                Array.Resize(ref image, length);
                // isFreezed, zoomPosition and image are left at the default values Array.Resize
                // gives new slots (false, an empty point and null), which match the constructor.
                for (int i = oldLength; i < length; i++)
                {
                    zoomLevel[i] = 1;
                    sizeChanged[i] = true;
                    locationChanged[i] = true;
                    movable[i] = true;
                    resizableH[i] = true;
                    resizableHMaxSize[i] = 1.0F;
                    resizableW[i] = true;
                    realSize[i] = new Size(50, 50);
                    realLocation[i] = new Point(10, 10);
                }
                maxNumOfPanels = value;
            }
        }
        ///
        ///Número máximo de vezes que o time out da janela de loaging vai ser executado
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Set the number of times that execute the time out function")]
        public int TimeOutTimes
        {
            // Exposes the counter timeOutTimer_Tick reads: 0 means the next tick shows the first
            // text, any other value the last text. freeze overwrites it with 0.
            get { return timeOutTimes; }
            set { timeOutTimes = value; }
        }

        ///
        ///O texto que vai ser apresentado na janela de loading, no primeiro timeout
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Set the text for the first time out")]
        public string TimeOutFirstText
        {
            get { return timeOutFirstText; }
            set { timeOutFirstText = value; }
        }
        ///
        ///O texto que vai ser apresentado qndo o número de tempo em loading acabar
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Set the text for time out")]
        public string TimeOutLastText
        {
            get { return timeOutLastText; }
            set { timeOutLastText = value; }
        }
        ///
        ///Cor de fundo da área onde as janelas vão ser apresentadas
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("set background color")]
        public Color BackgroundColor
        {
            // Maps straight to the control's BackColor, which shows between the windows.
            get { return BackColor; }
            set { BackColor = value; }
        }
        ///
        ///Habilita/Desabilita a função de resize das janelas
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Enable or disable the Resize capability")]
        public bool Resizable
        {
            get { return resizable; }
            set { resizable = value; }
        }
        ///
        ///Habilita/Desabilita a função de maximizar a imagem da janela
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Enable or disable the Maximize capability")]
        public bool Maximizable
        {
            get { return maximizable; }
            set { maximizable = value; }
        }

        ///
        ///Habilita/Desabilita a função de ordenação das janelas
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Enable or disable the Panels Order")]
        public bool Ordered
        {
            get { return ordered; }
            set { ordered = value; }
        }

        ///
        ///Habilita/Desabilita a função de ordenação das janelas
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Enable or disable the Panels Order")]
        public bool FullyOrdered
        {
            // In fully ordered mode, clicks rebuild the z-order from panelsOrder, panel_Paint uses
            // the SELECTED_ frame and name colors, and a double click always maximizes.
            get { return fullyOrdered; }
            set { fullyOrdered = value; }
        }

        ///
        ///Habilita/Desabilita a função de ZoomMode das janelas
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Enable or disable the Zoom Mode")]
        public bool ZoomMode
        {
            // ShowZoomPanel sets this. Setting it directly changes input handling and painting
            // without showing or hiding the overlay.
            get { return zoomMode; }
            set { zoomMode = value; }
        }

        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Enable or disable the single WindowZoom Mode")]
        public bool SingleWindowZoomMode
        {
            get { return singleWindowZoomMode; }
            set { singleWindowZoomMode = value; }
        }

        ///
        ///zoom in
        ///
        [System.ComponentModel.Category("Window Manager")]
        [System.ComponentModel.Description("Set/Get Zoom Level")]
        public int MaxWindowZoomLevel
        {
            get { return maxWindowZoomLevel; }
            set { maxWindowZoomLevel = value; }
        }
        //########################################################################
        //################################################# Eventos do componente

        ///
        ///Evento chamado quando alguma função é executada pelo usuário. (Apenas para alteração de settings. Para Seleção de canais usar ChannelChanged)
        ///
        [System.ComponentModel.Category("WindowManager")]
        [System.ComponentModel.Description("Fires when some settings was changed.")]
        public event SettingsChangedHandler SettingsChanged;

        ///
        ///Evento chamado quando alguma função é executada pelo usuário. (Apenas para screen layout)
        ///
        [System.ComponentModel.Category("WindowManager")]
        [System.ComponentModel.Description("Fires when user select another channel.")]
        public event ChannelChangedHandler ChannelChanged;

        ///
        ///Evento chamado quando alguma função é executada pelo usuário. (Apenas para screen layout)
        ///
        [System.ComponentModel.Category("WindowManager")]
        [System.ComponentModel.Description("Fires when user zooms.")]
        public event ZoomChangedHandler ZoomChanged;
        //########################################################################
        //##################################################### Métodos públicos

        ///
        ///Muda a cor do painel que está selecionado
        ///
        public void SetSelectedPanelColor(Color color)
        {
            // Only the table entry changes. Windows already colored with the old value keep it
            // until setActivePanelIndex or setPanelBlank assigns the color again.
            colorList[(int)colorListIndex.SELECTED_PANEL] = color;
        }

        /// <summary>
        /// Levels outside the range are ignored without error. The Invalidate lets panel_Paint
        /// redraw the window's zoom grid.
        /// </summary>
        public void SetZoomLevel(int panel, int level)
        {
            if (level > 0 && level <= maxWindowZoomLevel)
            {
                zoomLevel[panel] = level;
                panels[panel].Invalidate();
            }
        }

        public void SetZoomPosition(int panel, Point pos)
        {
            zoomPosition[panel] = pos;
        }

        public void SetMovable(int panel, bool move)
        {
            movable[panel] = move;
        }

        public void SetResizableH(int panel, bool resize)
        {
            resizableH[panel] = resize;
        }

        public void SetResizableW(int panel, bool resize)
        {
            resizableW[panel] = resize;
        }

        /// <summary>
        /// The index must be below panelCount, because higher slots of panels are null.
        /// </summary>
        public void showWindows(int index, bool show)
        {
            if (show)
                panels[index].Show();
            else
                panels[index].Hide();
        }

        /// <summary>
        /// The flag drives the hatched pattern in panel_Paint. In ordered-but-not-fully mode the
        /// freeze shows as a background color instead: FREEZE_BACKGROUND when frozen, or the
        /// window's own shade PANEL_1 plus index when thawed, so window 2 gets PANEL_3.
        /// </summary>
        public void freezeWindow(int index, bool freeze)
        {
            isFreezed[index] = freeze;
            if (ordered && !fullyOrdered)
            {
                if (freeze)
                    panels[index].BackColor = colorList[(int)colorListIndex.FREEZE_BACKGROUND];
                else
                    panels[index].BackColor = colorList[(int)colorListIndex.PANEL_1 + index];
            }
            panels[index].Invalidate();
        }

        ///
        ///Adiciona uma nova janela no componente.
        ///
        public void addPanel()
        {
            addPanel(colorList[(int)colorListIndex.PANEL]);
        }

        /// <summary>
        /// The color is chosen by the index the new window will get: panelCount 0 to 3 picks
        /// PANEL_1 to PANEL_4, giving the first four windows four shades.
        /// </summary>
        public void addPanelChangingColor()
        {
            addPanel(colorList[(int)colorListIndex.PANEL_1 + panelCount]);
        }

        /// <summary>
        /// Creates a window only while panelCount is below maxNumOfPanels; otherwise the call does
        /// nothing and reports nothing. Each window gets the shared mouse and paint handlers.
        /// </summary>
        public void addPanel(Color color)
        {
            if (panelCount < maxNumOfPanels)
            {
                Panel panel = new Panel();
                panel.Size = new Size(50, 50);
                panel.Location = new Point(10, 10);
                panel.BackColor = color;
                // Default title, such as CH 1 for the first window; panel_Paint draws Name as the
                // title, and setPanelName replaces it.
                panel.Name = "CH " + (panelCount + 1);
                panel.MouseDown += new MouseEventHandler(panel_MouseDown);
                panel.MouseMove += new MouseEventHandler(panel_MouseMove);
                panel.MouseUp += new MouseEventHandler(panel_MouseUp);
                panel.MouseDoubleClick += new MouseEventHandler(panel_MouseDoubleClick);
                panel.Paint += new PaintEventHandler(panel_Paint);
                panels[panelCount] = panel;
                // New windows go to the end of panelsOrder, which is the topmost end for
                // rearrangePanelsInOrder.
                panelsOrder.Add(panelCount);
                Controls.Add(panel);
                // Puts the newest window in front of the earlier ones and of the loading and zoom
                // panels.
                panel.BringToFront();
                // Tag holds the window index that the paint and mouse-move handlers use to look up
                // the per-window arrays.
                panel.Tag = panelCount;
                this.panelCount++;
            }
        }

        /// <summary>
        /// Opens the enlarged view as if zoomPanel had been double-clicked; addZoomPanel must have
        /// run first.
        /// </summary>
        public void ShowEnlargedZoomPanel()
        {
            zoomPanel_MouseDoubleClick(zoomPanel, null);
        }

        /// <summary>
        /// Showing sets ZoomMode, which makes panel_Paint return early and the panel mouse handlers
        /// ignore input; hiding also hides the enlarged view. Both branches need addZoomPanel to
        /// have run.
        /// </summary>
        public void ShowZoomPanel(bool show)
        {
            if (show)
            {
                ZoomMode = true;
                zoomPanel.BringToFront();
                zoomPanel.Show();
            }
            else
            {
                ZoomMode = false;
                zoomPanel.Hide();
                enlargedZoomPanel.Hide();
            }
        }

        /// <summary>
        /// Creates both zoom controls hidden. zoomPanel starts at half the control's size, centred,
        /// so on 470x450 it is 235x225 at (117,112); enlargedZoomPanel covers the whole control.
        /// The 2:1 size ratio is what the doubling in enlargedZoomPanel_Paint relies on.
        /// </summary>
        public void addZoomPanel()
        {
            zoomPanel = new TransparentPanel();
            zoomPanel.Size = new Size(this.Width / 2, this.Height / 2);
            zoomPanel.Location = new Point(this.Width / 4, this.Height / 4);
            zoomPanel.MouseDoubleClick += zoomPanel_MouseDoubleClick;
            zoomPanel.MouseClick += zoomPanel_MouseClick;
            zoomPanel.MouseDown += zoomPanel_MouseDown;
            zoomPanel.MouseMove += zoomPanel_MouseMove;
            zoomPanel.MouseUp += zoomPanel_MouseUp;
            zoomPanel.Paint += zoomPanel_Paint;
            this.Controls.Add(zoomPanel);
            zoomPanel.Hide();

            enlargedZoomPanel = new Panel();
            enlargedZoomPanel.Size = new Size(this.Width, this.Height);
            enlargedZoomPanel.Location = new Point(0, 0);
            enlargedZoomPanel.MouseDoubleClick += enlargedZoomPanel_MouseDoubleClick;
            enlargedZoomPanel.Paint += enlargedZoomPanel_Paint;
            enlargedZoomPanel.MouseClick += enlargedZoomPanel_MouseClick;
            enlargedZoomPanel.MouseDown += enlargedZoomPanel_MouseDown;
            enlargedZoomPanel.MouseUp += enlargedZoomPanel_MouseUp;
            enlargedZoomPanel.MouseMove += enlargedZoomPanel_MouseMove;
            this.Controls.Add(enlargedZoomPanel);
            enlargedZoomPanel.Hide();
        }

        ///
        ///Muda o nome da janela com o index informado no parametro index
        ///
        public void setPanelName(int index, string name)
        {
            // Name is the title text panel_Paint draws; the window is not repainted here.
            panels[index].Name = name;
        }

        ///
        ///Muda a cor de fundo da janela com o index informado no parametro index
        ///
        public void backColor(int index, Color color)
        {
            panels[index].BackColor = color;
        }


        /// <summary>
        /// Back buffers are sized to the control's client area rather than to one panel, so one
        /// bitmap fits any panel. Each is recreated, and the old one disposed, when the client size
        /// changes.
        /// </summary>
        Bitmap _enlargedZoomBackBuffer;
        Bitmap _zoomBackBuffer;
        Bitmap _backBuffer = null;

        /// <summary>
        /// Draws a map of the windows under zoomPanel: each overlapping window becomes a rectangle
        /// filled with its BackColor, shifted to the zoom origin and doubled. A white border and a
        /// close cross are drawn on top, and the buffer is then copied to the screen.
        /// </summary>
        private void enlargedZoomPanel_Paint(Object sender, PaintEventArgs e)
        {
            if (_enlargedZoomBackBuffer == null || _enlargedZoomBackBuffer.Size != this.ClientSize)
            {
                if (_enlargedZoomBackBuffer != null)
                    _enlargedZoomBackBuffer.Dispose();
                _enlargedZoomBackBuffer =
                    new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            }
            Graphics gra = Graphics.FromImage(_enlargedZoomBackBuffer);
            // Overwrites the shared actualPanel field, which other handlers and setWindowSize also
            // read.
            actualPanel = (Panel)sender;
            gra.Clear(actualPanel.BackColor);
            // i runs from 0 to 4, giving index 3, 2, 1, 0 and then -1. Windows at or above
            // panelCount and the selected window are skipped on the way, and -1 becomes
            // actualPanelIndex, so the selected window is painted last and lands on top. Only
            // windows 0 to 3 and the selected one are drawn.
            for (int i = 0; i < 5; i++)
            {
                Int32 index = 3 - i;
                if (index == actualPanelIndex || index >= panelCount)
                {
                    continue;
                }
                if (index < 0)
                {
                    index = actualPanelIndex;
                }
                // A window that misses the zoom area gives an empty rectangle, and filling it
                // draws nothing.
                Rectangle rec = Rectangle.Intersect(panels[index].Bounds, zoomPanel.Bounds);
                if (!rec.IsEmpty)
                {
                    // Example: zoomPanel at (100,100) sized 235x225 and a window at (150,120)
                    // sized 200x100 overlap in (150,120) sized 185x100. That becomes (50,20)
                    // relative to the zoom origin and (100,40) sized 370x200 after doubling.
                    rec.X = rec.X - zoomPanel.Location.X;
                    rec.Y = rec.Y - zoomPanel.Location.Y;
                    rec.X = rec.X * 2;
                    rec.Y = rec.Y * 2;
                    rec.Width = rec.Width * 2;
                    rec.Height = rec.Height * 2;
                }
                SolidBrush b = new SolidBrush(panels[index].BackColor);
                gra.FillRectangle(b, rec);
                b.Dispose();
            }
            // The border is inset 2 px and drawn with a 3 px pen; the two diagonals between
            // (w-30,h-30) and (w-10,h-10) form the cross inside the 30 px zone that the click
            // handlers treat as close.
            Pen p = new Pen(Color.White, 3);
            gra.DrawRectangle(p, 2, 2, actualPanel.Size.Width - 5, actualPanel.Size.Height - 5);
            Point pt1 = new Point(actualPanel.Size.Width - 10, actualPanel.Size.Height - 30);
            Point pt2 = new Point(actualPanel.Size.Width - 30, actualPanel.Size.Height - 10);
            Point[] pts1 = { pt1, pt2 };
            gra.DrawPolygon(p, pts1);
            pt1 = new Point(actualPanel.Size.Width - 30, actualPanel.Size.Height - 30);
            pt2 = new Point(actualPanel.Size.Width - 10, actualPanel.Size.Height - 10);
            Point[] pts2 = { pt1, pt2 };
            gra.DrawPolygon(p, pts2);
            p.Dispose();
            gra.Dispose();
            e.Graphics.DrawImageUnscaled(_enlargedZoomBackBuffer, 0, 0);
        }

        /// <summary>
        /// Draws only the white border and close cross that mark the zoom region, through a buffer
        /// sized like the other two.
        /// </summary>
        private void zoomPanel_Paint(Object sender, PaintEventArgs e)
        {
            if (_zoomBackBuffer == null || _zoomBackBuffer.Size != this.ClientSize)
            {
                if (_zoomBackBuffer != null)
                    _zoomBackBuffer.Dispose();
                _zoomBackBuffer =
                    new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            }
            Graphics gra = Graphics.FromImage(_zoomBackBuffer);
            actualPanel = (Panel)sender;
            Pen p = new Pen(Color.White, 3);
            gra.DrawRectangle(p, 2, 2, actualPanel.Size.Width - 5, actualPanel.Size.Height - 5);
            Point pt1 = new Point(actualPanel.Size.Width - 10, actualPanel.Size.Height - 30);
            Point pt2 = new Point(actualPanel.Size.Width - 30, actualPanel.Size.Height - 10);
            Point[] pts1 = { pt1, pt2 };
            gra.DrawPolygon(p, pts1);
            pt1 = new Point(actualPanel.Size.Width - 30, actualPanel.Size.Height - 30);
            pt2 = new Point(actualPanel.Size.Width - 10, actualPanel.Size.Height - 10);
            Point[] pts2 = { pt1, pt2 };
            gra.DrawPolygon(p, pts2);
            p.Dispose();
            gra.Dispose();
            e.Graphics.DrawImageUnscaled(_zoomBackBuffer, 0, 0);
            // Invalidating the sender queues another paint of the zoom panel after this one.
            actualPanel.Invalidate();
        }

        /// <summary>
        /// Panel most recently handled by a paint or mouse handler; getActualPanel maps it back to
        /// an index, and setWindowSize and resizeWindowSize repaint it.
        /// </summary>
        Panel actualPanel = null;
        /// <summary>
        /// Builds each window's look in the shared back buffer and copies it onto the panel at
        /// (0,0). A window with an image gets a fully transparent buffer so its BackgroundImage
        /// shows through. Other windows get their background, the optional freeze hatch, the zoom
        /// grid, the title, the frame and the resize icons.
        /// </summary>
        private void panel_Paint(Object sender, PaintEventArgs e)
        {
            // In zoom mode nothing is drawn over the panel's plain background.
            if (ZoomMode)
                return;
            if (_backBuffer == null || _backBuffer.Size != this.ClientSize)
            {
                if (_backBuffer != null)
                    _backBuffer.Dispose();
                _backBuffer =
                    new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            }
            Graphics gra = Graphics.FromImage(_backBuffer);
            gra.Clear(Color.Transparent);
            actualPanel = (Panel)sender;
            int panelNumber = (int)(actualPanel.Tag);
            if (image[panelNumber] == null)
            {
                Color panelFrameColor = colorList[(int)colorListIndex.PANEL_FRAME];
                Color panelNameColor = colorList[(int)colorListIndex.PANEL_NAME];

                // Fully ordered mode uses the SELECTED_ frame and name colors for every window,
                // not just the selected one.
                if (fullyOrdered)
                {
                    panelFrameColor = colorList[(int)colorListIndex.SELECTED_PANEL_FRAME];
                    panelNameColor = colorList[(int)colorListIndex.SELECTED_PANEL_NAME];
                }
                Brush panelNameBrush = new SolidBrush(panelNameColor);

                gra.Clear(actualPanel.BackColor);
                // The hatch uses PANEL_FRAME stripes over the window's own color. It is skipped in
                // ordered-but-not-fully mode, because freezeWindow already signals freeze there
                // through the background color.
                if (isFreezed[panelNumber] && !(ordered && !fullyOrdered))
                {
                    HatchBrush freezeBrush = new HatchBrush(HatchStyle.BackwardDiagonal, colorList[(int)colorListIndex.PANEL_FRAME], actualPanel.BackColor);
                    gra.FillRectangle(freezeBrush, 1, 1, actualPanel.Size.Width - 2, actualPanel.Size.Height - 2);
                    freezeBrush.Dispose();
                }

                // The grid appears only when single-window zoom is on and the window is zoomed
                // past level 1; GetZoomGridCoordinates fills lines, and for levels it rejects the
                // list stays empty.
                if (singleWindowZoomMode && zoomLevel[panelNumber] > 1)
                {
                    List<PointF[]> lines = new List<PointF[]>();
                    GetZoomGridCoordinates(actualPanel.Size, zoomLevel[panelNumber], ref lines);
                    for (int i = 0; i < lines.Count; ++i)
                    {
                        gra.DrawLine(Pens.Silver, lines[i][0], lines[i][1]);
                    }
                }
                // Title at (5,5) in 15 pt bold Tahoma; the font and brush are created for each
                // paint and disposed here.
                Font panelNameFont = new Font("Tahoma", 15, FontStyle.Bold);
                gra.DrawString(actualPanel.Name, panelNameFont, panelNameBrush,
                                new PointF(5, 5));
                panelNameFont.Dispose();
                panelNameBrush.Dispose();

                Pen panelFramePen = new Pen(panelFrameColor, 1);
                // Five points close the outline back at (1,1), giving a 1 px frame inset one pixel
                // from each edge.
                PointF[] pts = new PointF[5];
                pts[0] = new PointF(1, 1);
                pts[1] = new PointF(actualPanel.Size.Width - 2, 1);
                pts[2] = new PointF(actualPanel.Size.Width - 2, actualPanel.Size.Height - 2);
                pts[3] = new PointF(1, actualPanel.Size.Height - 2);
                pts[4] = new PointF(1, 1);
                gra.DrawLines(panelFramePen, pts);
                panelFramePen.Dispose();

                // Handles are drawn only for the axes the window may resize: the corner icon needs
                // both axes, the right-middle icon needs width and the bottom-middle icon needs
                // height. They sit in the same areas as the hit zones in panel_MouseDown.
                if (resizable)
                {
                    Bitmap icon = Resources.reziseIcon;
                    if (resizableH[panelNumber] && resizableW[panelNumber])
                        gra.DrawImage(icon, actualPanel.Size.Width - icon.Width - 5, actualPanel.Size.Height - icon.Height - 5, icon.Width, icon.Height);
                    icon.Dispose();
                    icon = Resources.reziseIconH;
                    if (resizableW[panelNumber])
                        gra.DrawImage(icon, actualPanel.Size.Width - icon.Width - 3, actualPanel.Size.Height / 2 - icon.Height / 2, icon.Width, icon.Height);
                    icon.Dispose();
                    icon = Resources.reziseIconV;
                    if (resizableH[panelNumber])
                        gra.DrawImage(icon, actualPanel.Size.Width / 2 - icon.Width / 2, actualPanel.Size.Height - icon.Height - 3, icon.Width, icon.Height);
                    icon.Dispose();
                }
            }

            gra.Dispose();
            e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }
        //################################################################
        //################################ Configurações de layout dos panels

        ///
        ///Apresenta a imagem da janela em um Layout de 4 panels
        ///
        public void quad()
        {
            // Shows all windows, tiles the first four in a 2x2 grid and hides the rest, so at
            // least four windows must have been added. SettingsChanged fires once per tiled window
            // with actualPanelIndex set to it, letting a subscriber read each new geometry; the
            // selection is then restored and ChannelChanged fires.
            showAllPanels();
            splitWindows(4);
            for (int i = 4; i < panelCount; i++)
            {
                panels[i].Visible = false;
            }
            int selectedWindow = actualPanelIndex;
            for (var j = 0; j < 4; j++)
            {
                actualPanelIndex = j;
                if (SettingsChanged != null)
                    SettingsChanged();
            }
            actualPanelIndex = selectedWindow;
            if (ChannelChanged != null)
                ChannelChanged();
        }
        ///
        ///Apresenta a imagem da janela em um Layout de 2 panels
        ///
        public void split()
        {
            // Same sequence as quad for two windows: window 0 fills the control, window 1 takes
            // the bottom-right quarter, and both are reported through SettingsChanged.
            showAllPanels();
            splitWindows(2);
            for (int i = 2; i < panelCount; i++)
            {
                panels[i].Visible = false;
            }
            int selectedWindow = actualPanelIndex;
            for (int j = 0; j < 2; j++)
            {
                actualPanelIndex = j;
                if (SettingsChanged != null)
                    SettingsChanged();
            }
            actualPanelIndex = selectedWindow;
            if (ChannelChanged != null)
                ChannelChanged();
        }
        ///
        ///Apresenta a imagem da janela em um Layout de 2 panels lado a lado
        ///
        public void splitEqually()
        {
            // Uses layout 8, two half-width, full-height windows side by side, then reports both
            // as quad does.
            showAllPanels();
            splitWindows(8);
            for (int i = 2; i < panelCount; i++)
            {
                panels[i].Visible = false;
            }
            int selectedWindow = actualPanelIndex;
            for (int j = 0; j < 2; j++)
            {
                actualPanelIndex = j;
                if (SettingsChanged != null)
                    SettingsChanged();
            }
            actualPanelIndex = selectedWindow;
            if (ChannelChanged != null)
                ChannelChanged();
        }


        ///
        ///Apresenta a imagem da janela em dois panels
        ///
        public void picturePlusPicture()
        {
            // Uses layout 7: window 0 takes the left three quarters at full height, and window 1
            // is a quarter-size box at the right, roughly centred vertically.
            showAllPanels();
            splitWindows(7);
            for (int i = 2; i < panelCount; i++)
            {
                panels[i].Visible = false;
            }
            int selectedWindow = actualPanelIndex;
            for (int j = 0; j < 2; j++)
            {
                actualPanelIndex = j;
                if (SettingsChanged != null)
                    SettingsChanged();
            }
            actualPanelIndex = selectedWindow;
            if (ChannelChanged != null)
                ChannelChanged();
        }

        ///
        ///Apresenta a imagem da janela em seis panels
        ///
        public void six()
        {
            // Needs six windows. Unlike the other layouts, it does not hide windows above index 5,
            // so they stay visible where they were.
            showAllPanels();
            splitWindows(6);
            int selectedWindow = actualPanelIndex;
            for (int j = 0; j < 6; j++)
            {
                actualPanelIndex = j;
                if (SettingsChanged != null)
                    SettingsChanged();
            }
            actualPanelIndex = selectedWindow;
            if (ChannelChanged != null)
                ChannelChanged();
        }
        ///
        ///Apresenta a janela em um Layout Full
        ///
        public void full()
        {
            // Shows only the selected window and sets it, in output pixels, to (0,0) with the full
            // outputSize; setWindowLocation and setWindowSize turn that into the whole control.
            // SettingsChanged fires once.
            showPanel(true, actualPanelIndex);
            setWindowLocation(actualPanelIndex, 0, 0);
            setWindowSize(actualPanelIndex, outputSize.Width, outputSize.Height);
            if (SettingsChanged != null)
                SettingsChanged();
        }

        //##################################################################
        //################################## Eventos relatedos aos mouse events

        private void panel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click does nothing unless Maximizable is on, and it is ignored while frozen
            // or zooming.
            if (!maximizable)
                return;
            if (!(freezed || ZoomMode))
            {
                actualPanel = (Panel)sender;
                if (getActualPanel() != actualPanelIndex)
                {
                    actualPanelIndex = getActualPanel();
                    if (ChannelChanged != null)
                        ChannelChanged();
                }

                // Toggle: a window not already at the output size goes full, as does any window in
                // fully ordered mode; a window that is already full drops back to quad.
                if (fullyOrdered || !outputSize.Equals(getWindowsSize(actualPanelIndex)))
                {
                    full();
                }
                else
                {
                    quad();
                }
            }
        }

        /// <summary>
        /// A click inside the last 30 px of both width and height, where the close cross is drawn,
        /// leaves zoom mode.
        /// </summary>
        private void zoomPanel_MouseClick(Object sender, MouseEventArgs e)
        {
            actualPanel = (Panel)sender;
            if ((e.Location.X > actualPanel.Width - 30) && (e.Location.Y > actualPanel.Height - 30))
            {
                ShowZoomPanel(false);
            }
        }

        /// <summary>
        /// Same close zone on the enlarged view; it also leaves zoom mode entirely and raises
        /// ZoomChanged.
        /// </summary>
        private void enlargedZoomPanel_MouseClick(Object sender, MouseEventArgs e)
        {
            actualPanel = (Panel)sender;
            if ((e.Location.X > actualPanel.Width - 30) && (e.Location.Y > actualPanel.Height - 30))
            {
                enlargedZoomPanel.Hide();
                ShowZoomPanel(false);
                if (ZoomChanged != null)
                    ZoomChanged();
            }
        }

        /// <summary>
        /// Reports whether the enlarged view is up; addZoomPanel must have run first.
        /// </summary>
        public bool IsZoomed()
        {
            return enlargedZoomPanel.Visible;
        }

        /// <summary>
        /// Converts zoomPanel's location from control pixels to output pixels. With a 640x360
        /// control, 1280x720 output and zoomPanel at (160,90), both ratios are 2 and the result is
        /// (320,180). A zero-sized control or a missing zoomPanel throws inside the try and yields
        /// (0,0).
        /// </summary>
        public Point GetZoomLocation()
        {
            try
            {
                Size panelSize = new Size(this.Width, this.Height);
                Point zoomLocation = zoomPanel.Location;
                var widthRatio = (decimal)outputSize.Width / (decimal)panelSize.Width;
                var heightRatio = (decimal)outputSize.Height / (decimal)panelSize.Height;

                return new Point((int)Math.Round(zoomLocation.X * widthRatio), (int)Math.Round(zoomLocation.Y * heightRatio));
            }
            catch (Exception)
            {
                return new Point(0, 0);
            }
        }

        /// <summary>
        /// Inverse of GetZoomLocation: output (320,180) in the same setup becomes control (160,90).
        /// On any exception, zoomPanel is left where it was.
        /// </summary>
        public void SetZoomLocation(int X, int Y)
        {
            try
            {
                Size panelSize = new Size(this.Width, this.Height);
                var widthRatio = (decimal)outputSize.Width / (decimal)panelSize.Width;
                var heightRatio = (decimal)outputSize.Height / (decimal)panelSize.Height;
                var x = (int)Math.Round(X / widthRatio);
                var y = (int)Math.Round(Y / heightRatio);
                zoomPanel.Location = new Point(x, y);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Hides only the enlarged view; zoomPanel and ZoomMode stay, so the user returns to the
        /// overlay.
        /// </summary>
        private void enlargedZoomPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            enlargedZoomPanel.Hide();
            if (ZoomChanged != null)
                ZoomChanged();

        }

        /// <summary>
        /// Brings the enlarged view above everything and forces a repaint, so it reflects
        /// zoomPanel's current position.
        /// </summary>
        private void zoomPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            actualPanel = (Panel)sender;
            enlargedZoomPanel.BringToFront();
            enlargedZoomPanel.Show();
            enlargedZoomPanel.Invalidate();
            if (ZoomChanged != null)
                ZoomChanged();
        }

        /// <summary>
        /// Records where a left drag started; zoomPanel_MouseMove measures from
        /// PanelMouseDownLocation, and enlargedZoomPanel_MouseUp uses it to shift the region.
        /// </summary>
        private void zoomPanel_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PanelMouseDownLocation = e.Location;
                PanelLocationAtMouseDown = actualPanel.Location;
            }
        }

        private void enlargedZoomPanel_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PanelMouseDownLocation = e.Location;
                PanelLocationAtMouseDown = actualPanel.Location;
            }
        }

        /// <summary>
        /// Selects the clicked window, picks the drag mode from where the press landed, optionally
        /// raises the window in the order, and records the press point for panel_MouseMove. Nothing
        /// happens while frozen or zooming.
        /// </summary>
        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
            if (!(freezed || ZoomMode))
            {
                actualPanel = (Panel)sender;
                // Define o index da Window/panel onde foi clicado
                if (getActualPanel() != actualPanelIndex)
                {
                    // A stale or -1 index is reset to 0 so the previous window can be invalidated
                    // without an out-of-range access; that old selection is repainted once
                    // actualPanelIndex has moved to the clicked window.
                    if (!(actualPanelIndex >= 0 && actualPanelIndex < panelCount))
                    {
                        actualPanelIndex = 0;
                    }
                    int aux = actualPanelIndex;
                    actualPanelIndex = getActualPanel();
                    panels[aux].Invalidate();
                    if (ChannelChanged != null)
                    {
                        ChannelChanged();
                    }
                }

                if (e.Button == MouseButtons.Left)
                {
                    // The hit zones are 20 px bands. On a 200x100 window, the corner is X>180 and
                    // Y>80, the width handle is X>180 with 30<Y<70, and the height handle is
                    // 80<X<120 with Y>80. The corner is tested first, so it wins where zones
                    // overlap, and each zone needs its axis to be resizable.
                    if (resizable)
                    {
                        // Define se irá aumentar a Window na Horizonta e Na vertical
                        if (e.Location.X > actualPanel.Width - 20 && e.Location.Y > actualPanel.Height - 20 && resizableW[actualPanelIndex] && resizableH[actualPanelIndex])
                        {
                            resize = true;
                            resizeW = false;
                            resizeH = false;
                        }

                        // Define se irá aumentar a Window na Horizonta
                        else if (e.Location.X > actualPanel.Width - 20 && e.Location.Y > actualPanel.Height / 2 - 20 && e.Location.Y < actualPanel.Height / 2 + 20 && resizableW[actualPanelIndex])
                        {
                            resizeW = true;
                            resize = false;
                            resizeH = false;
                        }

                        // Define se irá aumentar a Window na Vertical
                        else if (e.Location.X > actualPanel.Width / 2 - 20 && e.Location.X < actualPanel.Width / 2 + 20 && e.Location.Y > actualPanel.Height - 20 && resizableH[actualPanelIndex])
                        {
                            resizeH = true;
                            resize = false;
                            resizeW = false;
                        }

                        // Apenas move a janela
                        else
                        {
                            resize = false;
                            resizeW = false;
                            resizeH = false;
                        }
                    }
                    // Ordering brings the clicked window to the top of panelsOrder before the drag
                    // starts.
                    if (ordered)
                    {
                        OrderPanels(actualPanelIndex);
                    }
                    // PanelMouseDownLocation is in the pressed panel's coordinates;
                    // panel_MouseMove compares later pointer positions against it.
                    PanelMouseDownLocation = e.Location;
                    PanelLocationAtMouseDown = actualPanel.Location;
                }
            }
        }

        /// <summary>
        /// Drags the overlay with the left button, using the same clamped move as panel_MouseMove
        /// so it stays inside the control; with no button held it only sets the cursor.
        /// </summary>
        private void zoomPanel_MouseMove(object sender, MouseEventArgs e)
        {
            actualPanel = (Panel)sender;

            actualPanel.Cursor = Cursors.SizeAll;

            if (e.Button == MouseButtons.Left)
            {
                int X = actualPanel.Left;
                int Y = actualPanel.Top;

                actualPanel.Cursor = Cursors.SizeAll;

                // e is relative to the panel, which moves with the pointer, so adding e minus the
                // press point to Left keeps the grab point under the cursor. Example: Left 100,
                // pressed at X 20 and now at X 35 gives 115.
                int right = actualPanel.Left + e.X - PanelMouseDownLocation.X;
                int top = actualPanel.Top + e.Y - PanelMouseDownLocation.Y;

                // Right side
                if (right + actualPanel.Width > this.Width)
                    right = this.Width - actualPanel.Width;

                // Clamps to the range from 0 to the control width minus the panel width: with a
                // 470-wide control and a 235-wide panel, a target of 300 becomes 235 and -5
                // becomes 0. A panel already left of 0 is pushed back to 0. The vertical axis
                // below works the same way.
                if (actualPanel.Left >= 0)
                    actualPanel.Left = Math.Max(right, 0);
                else
                    actualPanel.Left = Math.Max(X, 0);

                //Bottom Side
                if (top + actualPanel.Height > this.Height)
                    top = this.Height - actualPanel.Height;

                if (actualPanel.Top >= 0)
                    actualPanel.Top = Math.Max(top, 0);
                else
                    actualPanel.Top = Math.Max(Y, 0);

                locationChanged[actualPanelIndex] = true;
            }
        }

        /// <summary>
        /// Only sets the move cursor; the enlarged view's drag takes effect on mouse up.
        /// </summary>
        private void enlargedZoomPanel_MouseMove(object sender, MouseEventArgs e)
        {
            actualPanel = (Panel)sender;

            actualPanel.Cursor = Cursors.SizeAll;
        }

        /// <summary>
        /// Cached output-pixel size and location of each window, refreshed by getWindowsSize and
        /// getWindowsLocation when the matching change flag is set.
        /// </summary>
        private Size[] realSize;
        private Point[] realLocation;

        /// <summary>
        /// Pointer position, in the pressed panel's coordinates, at the last left press, and that
        /// panel's location at the time; shared by the window and zoom drag handlers.
        /// </summary>
        private Point PanelMouseDownLocation;
        private Point PanelLocationAtMouseDown;


        /// <summary>
        /// Runs on every pointer move over a window. With the left button held, it resizes or moves
        /// according to the flags set on mouse down. Button or not, it then re-tests the hit zones
        /// to set the cursor and flags, and repaints the window immediately. While frozen or
        /// zooming it only shows the wait cursor.
        /// </summary>
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            actualPanel = (Panel)sender;
            int actPanelNumber = (int)actualPanel.Tag;
            if (!(freezed || ZoomMode))
            {

                if (e.Button == MouseButtons.Left)
                {
                    if (resize || resizeH || resizeW)
                    {
                        var width = actualPanel.Width;
                        var height = actualPanel.Height;

                        // The dragged edge follows the pointer plus 10 px, so the pointer stays 10
                        // px inside the edge and within the 20 px zone that the hover test below
                        // re-checks. Example: a pointer at X 200 asks for width 210.
                        var width2 = e.X + 10;
                        var height2 = e.Y + 10;

                        // The edge-only modes keep the other dimension unchanged.
                        if (resizeH)
                        {
                            width2 = width;
                        }
                        if (resizeW)
                        {
                            height2 = height;
                        }

                        // Width is clipped at the control's right edge: a window at Left 300 on a
                        // 470-wide control asking for 210 gets 170. Height is clipped the same way
                        // at the bottom.
                        if (actualPanel.Left + width2 <= this.Width)
                            actualPanel.Width = width2;
                        else
                            actualPanel.Width = this.Width - actualPanel.Left;


                        if (actualPanel.Top + height2 <= this.Height)
                            actualPanel.Height = (height2);
                        else
                            actualPanel.Height = this.Height - actualPanel.Top;



                        actualPanel.Cursor = Cursors.SizeNWSE;

                        if (resizeH)
                        {
                            actualPanel.Cursor = Cursors.SizeNS;
                        }

                        else if (resizeW)
                        {
                            actualPanel.Cursor = Cursors.SizeWE;
                        }
                        sizeChanged[actualPanelIndex] = true;
                    }
                    else if (movable[actPanelNumber])
                    {
                        // The move branch runs only for a movable window and uses the same
                        // grab-point offset and clamping as zoomPanel_MouseMove.
                        int X = actualPanel.Left;
                        int Y = actualPanel.Top;

                        actualPanel.Cursor = Cursors.SizeAll;

                        int right = actualPanel.Left + e.X - PanelMouseDownLocation.X;
                        int top = actualPanel.Top + e.Y - PanelMouseDownLocation.Y;

                        // Right side
                        if (right + actualPanel.Width > this.Width)
                            right = this.Width - actualPanel.Width;

                        if (actualPanel.Left >= 0)
                            actualPanel.Left = Math.Max(right, 0);
                        else
                            actualPanel.Left = Math.Max(X, 0);

                        //Bottom Side
                        if (top + actualPanel.Height > this.Height)
                            top = this.Height - actualPanel.Height;

                        if (actualPanel.Top >= 0)
                            actualPanel.Top = Math.Max(top, 0);
                        else
                            actualPanel.Top = Math.Max(Y, 0);

                        locationChanged[actualPanelIndex] = true;
                    }
                }

                // The hover pass keeps the cursor and flags in step with the zone under the
                // pointer. During a drag it runs after the resize or move, so a pointer that
                // leaves the active zone switches the mode. A non-movable window outside every
                // zone keeps its previous cursor and flags.
                if (resizable)
                {
                    if (e.Location.X > actualPanel.Width - 20 && e.Location.Y > actualPanel.Height - 20 && resizableH[actPanelNumber] && resizableW[actPanelNumber])
                    {
                        actualPanel.Cursor = Cursors.SizeNWSE;
                        resize = true;
                    }
                    else if (e.Location.X > actualPanel.Width - 20 && e.Location.Y > actualPanel.Height / 2 - 20 && e.Location.Y < actualPanel.Height / 2 + 20 && resizableW[actPanelNumber])
                    {
                        actualPanel.Cursor = Cursors.SizeWE;
                        resize = false;
                        resizeH = false;
                        resizeW = true;
                    }
                    else if (e.Location.X > actualPanel.Width / 2 - 20 && e.Location.X < actualPanel.Width / 2 + 20 && e.Location.Y > actualPanel.Height - 20 && resizableH[actPanelNumber])
                    {
                        actualPanel.Cursor = Cursors.SizeNS;
                        resize = false;
                        resizeH = true;
                        resizeW = false;
                    }
                    else if (movable[actPanelNumber])
                    {
                        actualPanel.Cursor = Cursors.SizeAll;
                        resize = false;
                        resizeH = false;
                        resizeW = false;
                    }
                }
                else if (movable[actPanelNumber])
                {
                    actualPanel.Cursor = Cursors.SizeAll;
                    resize = false;
                    resizeH = false;
                    resizeW = false;
                }
                // Invalidate followed by Update repaints synchronously, so the resize icons track
                // the new size during a drag.
                actualPanel.Invalidate();
                actualPanel.Update();
            }
            else
            {
                actualPanel.Cursor = Cursors.WaitCursor;
            }


        }
        private void zoomPanel_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Dragging on the enlarged view moves the zoom region the opposite way by half the pointer
        /// travel, halved because the view is at double scale: dragging 40 px left moves zoomPanel
        /// 20 px right. ZoomChanged fires on every mouse up, whatever the button.
        /// </summary>
        private void enlargedZoomPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int offsetX = (PanelMouseDownLocation.X - e.X) / 2;
                int offsetY = (PanelMouseDownLocation.Y - e.Y) / 2;
                zoomPanel.Left = zoomPanel.Left + offsetX;
                zoomPanel.Top = zoomPanel.Top + offsetY;
            }
            if (null != ZoomChanged)
                ZoomChanged();
        }

        /// <summary>
        /// Ends any drag. SettingsChanged then reports the final geometry on every release, even a
        /// plain click, unless frozen or zooming.
        /// </summary>
        private void panel_MouseUp(Object sender, MouseEventArgs e)
        {
            resizeW = false;
            resizeH = false;
            resize = false;
            if (!(freezed || ZoomMode))
            {
                if (null != SettingsChanged)
                    SettingsChanged();
            }
        }

        ///
        ///Retorna o index do painel que está selecionado no momento.
        ///
        public int getPanelIndex()
        {
            return actualPanelIndex;
        }

        ///
        ///Armazena o index do painel que está selecionado.
        ///
        public void setPanelIndex(int index)
        {
            // Indexes out of range are ignored, and no events fire either way.
            if (!(index >= 0 && index < panelCount))
                return;
            actualPanelIndex = index;
            if (ordered)
                OrderPanels(actualPanelIndex);
        }

        /// <summary>
        /// Moves the highlight: the previously highlighted window returns to PANEL and the new one
        /// gets SELECTED_PANEL. Either index is bounds-checked before use, so a value such as -1
        /// just clears the highlight.
        /// </summary>
        public void setActivePanelIndex(int index)
        {
            int aux = activePanelIndex;
            activePanelIndex = index;
            if (aux >= 0 && aux < panelCount)
            {
                panels[aux].BackColor = colorList[(int)colorListIndex.PANEL];
                panels[aux].Invalidate();
            }
            if (activePanelIndex >= 0 && activePanelIndex < panelCount)
            {
                panels[activePanelIndex].BackColor = colorList[(int)colorListIndex.SELECTED_PANEL];
                panels[activePanelIndex].Invalidate();
            }
        }

        public int getActivePanelIndex()
        {
            return activePanelIndex;
        }

        /// <summary>
        /// Linear search by reference for actualPanel; returns panelCount when it matches no
        /// window, for example when it holds a zoom panel.
        /// </summary>
        private int getActualPanel()
        {
            int panel = 0;

            for (panel = 0; panel < panelCount; panel++)
            {
                if (actualPanel == panels[panel])
                    break;
            }

            return panel;
        }
        ///
        ///Atualiza a mensagem que está sendo apresentada na window de loading.
        ///
        public void setTitle(string title)
        {
            // A null or empty title hides the loading panel; any other text is shown in it above
            // the windows.
            if (String.IsNullOrEmpty(title))
                pn_loading.Hide();
            else
            {
                this.label1.Text = title;
                pn_loading.Show();
                pn_loading.BringToFront();
            }
        }

        ///
        ///Controla o freeze e unfreeze na windowManager
        ///
        public void freeze(bool f, String title)
        {
            // Freezing starts timeOutTimer, shows the loading panel and paints every window
            // FREEZE_BACKGROUND. Unfreezing stops the timer, hides the panel and restores each
            // window to its image or to PANEL. The label text and the tick counter are reset
            // either way.
            freezed = f;
            pn_loading.BringToFront();
            label1.Text = title;
            timeOutTimes = 0;
            // The timer and loading panel are switched inside the loop, so with no windows added
            // only the label text and z-order change.
            for (int i = 0; i < panelCount; i++)
            {
                if (f)
                {
                    timeOutTimer.Start();
                    pn_loading.Show();
                    panels[i].BackColor = colorList[(int)colorListIndex.FREEZE_BACKGROUND];
                }
                else
                {
                    timeOutTimer.Stop();
                    pn_loading.Hide();
                    // A stored image becomes a stretched BackgroundImage over white, and
                    // panel_Paint then leaves it uncovered.
                    if (image[i] != null)
                    {
                        panels[i].BackColor = Color.White;
                        panels[i].BackgroundImage = image[i];
                        panels[i].BackgroundImageLayout = ImageLayout.Stretch;
                    }
                    else
                    {
                        panels[i].BackColor = colorList[(int)colorListIndex.PANEL];
                    }
                }

            }
        }

        ///
        ///Armazena as dimensões da window de saída do vídeo do device externo.
        ///
        public void setOutputSize(int width, int height)
        {
            // Changes the scale for every later conversion; existing windows are not moved or
            // resized.
            outputSize = new Size(width, height);
        }


        ///
        ///Resizable Maximum Size Height
        ///
        public void setMaxResizableH(int index, float max)
        {
            // Caps the window's width, not its height, at the given fraction of the current
            // control width, and caps its height at the control height: 0.5 on a 470x450 control
            // gives MaximumSize 235x450. The cap is not recomputed when the control resizes later.
            resizableHMaxSize[index] = max;
            panels[index].MaximumSize = new Size((int)(this.Width * resizableHMaxSize[index]), this.Height);
        }


        ///
        ///Recupera as dimensões da window de saída do vídeo do device externo.
        ///
        public Size getOutputSize()
        {
            return outputSize;
        }

        ///
        ///Armazena as dimensões da window com index informado no parametro.
        ///
        public void setWindowSize(int index, int width, int height)
        {
            // Takes a size in output pixels and converts it to control pixels: 640x360 on a
            // 640x360 control with 1280x720 output becomes 320x180. Math.Round on decimal rounds
            // halves to even. A zero control or output dimension throws DivideByZeroException
            // inside the try and leaves the window unchanged.
            try
            {
                Size panelSize = new Size(this.Width, this.Height);
                var widthRatio = (decimal)outputSize.Width / (decimal)panelSize.Width;
                var heightRatio = (decimal)outputSize.Height / (decimal)panelSize.Height;

                var width2 = (int)Math.Round(width / widthRatio, 0);
                var height2 = (int)Math.Round(height / heightRatio, 0);

                panels[index].Size = new Size(width2, height2);
                sizeChanged[index] = true;

                // Repaints actualPanel, which need not be the resized window, and only in the
                // ordered modes.
                if (actualPanel != null && (fullyOrdered || ordered))
                {
                    actualPanel.Invalidate();
                    actualPanel.Update();
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Scales one window's location and size by the given factors, rounding halves to even:
        /// factor 1.5 turns width 235, and Left 235, into 352. WindowManager_SizeChanged calls it
        /// for each window; the index is not checked here.
        /// </summary>
        public void resizeWindowSize(int index, decimal width_enlarge, decimal height_enlarge)
        {
            var width2 = (int)Math.Round(panels[index].Size.Width * width_enlarge, 0);
            var height2 = (int)Math.Round(panels[index].Size.Height * height_enlarge, 0);
            var x2 = (int)Math.Round(panels[index].Location.X * width_enlarge, 0);
            var y2 = (int)Math.Round(panels[index].Location.Y * height_enlarge, 0);
            panels[index].Location = new Point(x2, y2);
            panels[index].Size = new Size(width2, height2);

            if (null != actualPanel)
            {
                actualPanel.Invalidate();
                actualPanel.Update();
            }
        }
        //#########################################################################
        //##################################################### Ordenar as janelas

        public void OrderPanels(int topPanelIndex)
        {
            // Indexes out of range are ignored. Remove followed by Add moves the index to the end
            // of panelsOrder, the top position, without leaving a duplicate.
            if (!(topPanelIndex >= 0 && topPanelIndex < panelCount))
                return;
            panelsOrder.Remove(topPanelIndex);
            panelsOrder.Add(topPanelIndex);
            if (fullyOrdered)
            {
                rearrangePanelsInOrder();
            }
            else
            {
                // Without full ordering, panelsOrder is not consulted. Windows are raised from the
                // highest index down, leaving window 0 above the rest, and the chosen window is
                // raised last; with three windows and top index 2, the front-to-back order becomes
                // 2, 0, 1.
                for (int i = panelCount - 1; i >= 0; --i)
                {
                    panels[i].BringToFront();
                }
                panels[topPanelIndex].BringToFront();
            }
            // The selection follows the window brought to the top.
            actualPanelIndex = topPanelIndex;
        }

        /// <summary>
        /// Replaces the whole order. The list needs at least panelCount valid window indexes with
        /// the top window last, because rearrangePanelsInOrder reads entries 0 to panelCount-1.
        /// </summary>
        public void OrderPanels(List<int> orderedPanelIndex)
        {
            panelsOrder.Clear();
            panelsOrder.AddRange(orderedPanelIndex);
            rearrangePanelsInOrder();
        }

        /// <summary>
        /// Rebuilds the window z-order from panelsOrder. Controls.Add appends at the back of the
        /// z-order, so adding from the last entry to the first leaves the last entry in front and
        /// the first behind, while the loading and zoom panels keep their earlier positions above
        /// all windows. SuspendDrawing is called with true before the rebuild and false after it.
        /// </summary>
        private void rearrangePanelsInOrder()
        {
            GraphicsUtils.SuspendDrawing(this, true);
            // Only the panels are taken out; the loading and zoom panels stay.
            for (int i = 0; i < panelCount; i++)
            {
                Controls.Remove(panels[i]);
            }
            for (int i = panelCount - 1; i >= 0; --i)
            {
                this.Controls.Add(panels[panelsOrder[i]]);
            }
            // The selection moves to the topmost entry, falling back to 0 if that entry is not a
            // valid index.
            actualPanelIndex = panelsOrder[panelCount - 1];
            if (!(actualPanelIndex >= 0 && actualPanelIndex < panelCount))
                actualPanelIndex = 0;

            Invalidate();
            GraphicsUtils.SuspendDrawing(this, false);
        }

        ///
        /// Armazena a imagem que vai ser apresentada na window.
        ///
        public void setImage(int index, Image image)
        {
            // Only stores the image: from the next paint on, panel_Paint skips its own drawing for
            // the window, and the next freeze(false) installs the image as its BackgroundImage.
            this.image[index] = image;
        }

        public void setPanelVisible(int index, bool visible)
        {
            if (index < panelCount)
                panels[index].Visible = visible;
        }

        /// <summary>
        /// Blanking paints the window BLANK_BACKGROUND; unblanking restores SELECTED_PANEL for the
        /// highlighted window and PANEL otherwise. Indexes at or above panelCount are ignored.
        /// </summary>
        public void setPanelBlank(int index, bool blank)
        {
            if (index < panelCount)
            {
                if (blank)
                    panels[index].BackColor = colorList[(int)colorListIndex.BLANK_BACKGROUND];
                else if (activePanelIndex == index)
                    panels[index].BackColor = colorList[(int)colorListIndex.SELECTED_PANEL];
                else
                    panels[index].BackColor = colorList[(int)colorListIndex.PANEL];

                panels[index].Invalidate();
            }
        }
        //##################################################################
        //##############################  Métodos de manipulação das window's

        ///
        ///Retorna as dimensões da window.
        ///
        public Size getWindowsSize(int index)
        {
            // Returns the window's size in output pixels, recomputed only when sizeChanged is set;
            // otherwise the cached realSize is returned. Example: a 320x180 window on a 640x360
            // control with 1280x720 output gives 640x360. An index at or above panelCount, or any
            // exception such as a zero-sized control, gives 0x0.
            try
            {
                if (index < panelCount)
                {
                    if (sizeChanged[index])
                    {
                        Size panelSize = new Size(this.Width, this.Height);
                        Size screenInPanelSize = new Size(panels[index].Width, panels[index].Height);
                        var widthRatio = (decimal)outputSize.Width / (decimal)panelSize.Width;
                        var heightRatio = (decimal)outputSize.Height / (decimal)panelSize.Height;

                        realSize[index] = new Size((int)Math.Round(screenInPanelSize.Width * widthRatio), (int)Math.Round(screenInPanelSize.Height * heightRatio));
                    }
                    return realSize[index];
                }
                else
                {
                    return new Size(0, 0);
                }
            }
            catch (Exception)
            {
                return new Size(0, 0);
            }
        }

        ///
        ///Retorna as dimensões da window, para o objeto passado no parametro.
        ///
        public Size getWindowsSize(Panel panel)
        {
            // Same conversion for any panel object, without the cache or the index check; a null
            // panel lands in the catch and yields 0x0.
            try
            {
                Size panelSize = new Size(this.Width, this.Height);
                Size screenInPanelSize = new Size(panel.Width, panel.Height);
                var widthRatio = (decimal)outputSize.Width / (decimal)panelSize.Width;
                var heightRatio = (decimal)outputSize.Height / (decimal)panelSize.Height;

                return new Size((int)Math.Round(screenInPanelSize.Width * widthRatio), (int)Math.Round(screenInPanelSize.Height * heightRatio));
            }
            catch (Exception)
            {
                return new Size(0, 0);
            }
        }

        ///
        ///Muda a localização da window, baseado no index passado como parametro.
        ///
        public void setWindowLocation(int index, int X, int Y)
        {
            // Converts an output-pixel point to control pixels: (640,360) with ratio 2 becomes
            // (320,180). Any exception, including a bad index, leaves the window where it was.
            try
            {
                Size panelSize = new Size(this.Width, this.Height);
                var widthRatio = (decimal)outputSize.Width / (decimal)panelSize.Width;
                var heightRatio = (decimal)outputSize.Height / (decimal)panelSize.Height;

                var X2 = (int)Math.Round(X / widthRatio, 0);
                var Y2 = (int)Math.Round(Y / heightRatio, 0);

                panels[index].Location = new Point(X2, Y2);
                locationChanged[index] = true;
            }
            catch (Exception)
            {
                return;
            }
        }

        ///
        ///Retorna a localização de uma window, baseado no index passado como parametro.
        ///
        public Point getWindowsLocation(int index)
        {
            // Output-pixel location, cached in realLocation and recomputed when locationChanged is
            // set; index+1 <= panelCount is the same test as index < panelCount. Unknown indexes
            // and exceptions give (0,0).
            try
            {
                if (index + 1 <= panelCount)
                {
                    if (locationChanged[index])
                    {
                        Size panelSize = new Size(this.Width, this.Height);
                        Point panelLocation = new Point(panels[index].Location.X, panels[index].Location.Y);
                        var widthRatio = (decimal)outputSize.Width / (decimal)panelSize.Width;
                        var heightRatio = (decimal)outputSize.Height / (decimal)panelSize.Height;
                        realLocation[index] = new Point((int)Math.Round(panelLocation.X * widthRatio), (int)Math.Round(panelLocation.Y * heightRatio));
                    }
                    return realLocation[index];
                }
                else
                {
                    return new Point(0, 0);
                }
            }
            catch (Exception)
            {
                return new Point(0, 0);
            }
        }

        ///
        ///Deixa o painel actualIndex visível e os outros panels invisíveis.
        ///
        public void showPanel(bool hideOthers, int panelIndex)
        {
            // Hiding the others is optional; the target window is shown either way and must have
            // been added.
            if (hideOthers)
            {
                for (int i = 0; i < panelCount; i++)
                {
                    if (i != panelIndex)
                        panels[i].Hide();
                }
            }
            panels[panelIndex].Show();
        }

        ///
        ///Deixa todas as window's visíveis.
        ///
        public void showAllPanels()
        {
            for (int i = 0; i < panelCount; i++)
            {
                panels[i].Show();
            }
        }
        ///
        ///Organiza as windows em modelos pré estabelecidos.
        ///
        public void splitWindows(int num)
        {
            // Every window after the first is shown, unless num is 1, which hides them all.
            // Windows beyond the layout's count keep their previous geometry.
            for (int i = 1; i < panelCount; i++)
            {
                if (num == 1)
                    panels[i].Hide();
                else
                    panels[i].Show();
            }

            // Each case sets explicit sizes and locations for its first windows, so cases 1, 2, 3,
            // 4, 6, 7 and 8 need 1, 2, 3, 4, 6, 2 and 2 windows; any other num only shows windows.
            // Integer division can leave a pixel uncovered: on 470x450, case 4 makes four 235x225
            // tiles, and case 6 makes a 313x300 main window and 156x150 tiles.
            switch (num)
            {
                case 1: // Tamanho total
                    panels[0].Size = new Size(this.Width, this.Height);
                    panels[0].Location = new Point(0, 0);
                    break;
                case 2:  // 1 janela total + 1 janela 1/4 no canto inferior direito
                    panels[0].Size = new Size(this.Width, this.Height);
                    panels[0].Location = new Point(0, 0);
                    panels[1].Size = new Size(this.Width / 2, this.Height / 2);
                    panels[1].Location = new Point(this.Width / 2, this.Height / 2);
                    break;
                case 3: // 3 janelas P + 2P
                    panels[0].Size = new Size(this.Width / 2, this.Height);
                    panels[0].Location = new Point(0, 0);
                    panels[1].Size = new Size(this.Width / 2, this.Height / 2);
                    panels[1].Location = new Point(this.Width / 2, 0);
                    panels[2].Size = new Size(this.Width / 2, this.Height / 2);
                    panels[2].Location = new Point(this.Width / 2, this.Height / 2);
                    break;
                case 4: // 4 janelas do mesmo tamanho 1/4 x 4
                    panels[0].Size = new Size(this.Width / 2, this.Height / 2);
                    panels[0].Location = new Point(0, 0);
                    panels[1].Size = new Size(this.Width / 2, this.Height / 2);
                    panels[1].Location = new Point(this.Width / 2, 0);
                    panels[2].Size = new Size(this.Width / 2, this.Height / 2);
                    panels[2].Location = new Point(0, this.Height / 2);
                    panels[3].Size = new Size(this.Width / 2, this.Height / 2);
                    panels[3].Location = new Point(this.Width / 2, this.Height / 2);
                    break;
                case 6: // 1 janela grande 2/3 + 5 janelas 1/3
                    panels[0].Size = new Size((this.Width * 2) / 3, (this.Height * 2) / 3);
                    panels[0].Location = new Point(0, 0);
                    panels[1].Size = new Size(this.Width / 3, this.Height / 3);
                    panels[1].Location = new Point((this.Width * 2) / 3, 0);
                    panels[2].Size = new Size(this.Width / 3, this.Height / 3);
                    panels[2].Location = new Point((this.Width * 2) / 3, this.Height / 3);
                    panels[3].Size = new Size(this.Width / 3, this.Height / 3);
                    panels[3].Location = new Point(0, (this.Height * 2) / 3);
                    panels[4].Size = new Size(this.Width / 3, this.Height / 3);
                    panels[4].Location = new Point(this.Width / 3, (this.Height * 2) / 3);
                    panels[5].Size = new Size(this.Width / 3, this.Height / 3);
                    panels[5].Location = new Point(2 * (this.Width / 3), 2 * (this.Height / 3));
                    break;
                case 7: // 1 janela 3/4 + 1 janela pequena à direita
                    // On a 470x450 control this gives window 0 352x450 and window 1 117x112 at
                    // (352,168).
                    panels[0].Size = new Size((this.Width * 3) / 4, this.Height);
                    panels[0].Location = new Point(0, 0);
                    panels[1].Size = new Size(this.Width / 4, this.Height / 4);
                    panels[1].Location = new Point((this.Width * 3) / 4, (this.Height * 3) / 8);
                    break;
                case 8: // 2 janelas do mesmo tamanho lado a lado
                    panels[0].Size = new Size(this.Width / 2, this.Height);
                    panels[0].Location = new Point(0, 0);
                    panels[1].Size = new Size(this.Width / 2, this.Height);
                    panels[1].Location = new Point(this.Width / 2, 0);
                    break;
            }

        }

        //##############################################################
        //###################### eventos chamados por outros métodos

        ///
        ///Timer chamado periodicamente até que o device dê refresh na window ou acabe o tempo de timeOut.
        ///
        private void timeOutTimer_Tick(object sender, EventArgs e)
        {
            // With the 20 s interval, the first tick after freeze(true) shows timeOutFirstText and
            // every later tick shows timeOutLastText; the timer keeps running until freeze(false).
            if (timeOutTimes == 0)
            {
                label1.Text = timeOutFirstText;
                timeOutTimes++;
            }
            else
            {
                label1.Text = timeOutLastText;
            }
        }

        ///
        ///Sempre que a window for reajustada de tamanho, todos os panels vão ser reajustados de tamanho.
        ///
        private void WindowManager_SizeChanged(object sender, EventArgs e)
        {
            // Scales every window by the new size divided by windowSize: growing from 470x450 to
            // 940x900 doubles each window's location and size. The zoom panels are resized but not
            // moved. A zero stored dimension throws inside the try, which skips the scaling.
            Size panelSize = new Size(this.Width, this.Height);

            try
            {

                var widthRatio = (decimal)panelSize.Width / (decimal)windowSize.Width;
                var heightRatio = (decimal)panelSize.Height / (decimal)windowSize.Height;
                for (int i = 0; i < panelCount; i++)
                {
                    resizeWindowSize(i, widthRatio, heightRatio);
                }

                if (zoomPanel != null)
                {
                    zoomPanel.Size = new Size(this.Width / 2, this.Height / 2);
                    enlargedZoomPanel.Size = new Size(this.Width, this.Height);
                }
            }
            catch (Exception)
            {
            }


            // Stored even when scaling failed, so the next resize scales from the current size.
            windowSize = new Size(this.Width, this.Height);

        }

        /// <summary>
        /// Builds grid lines whose spacing widens as the zoom level rises: divisions is
        /// maxWindowZoomLevel - zoomLevel + 2, and the spacing is the shorter side divided by that.
        /// Example: max 4 and level 2 on a 200x100 window give 4 divisions and 25 px spacing, so 4
        /// horizontal lines at y 5, 30, 55 and 80 and 200/25 = 8 vertical lines at x 5 to 180.
        /// </summary>
        private bool GetZoomGridCoordinates(Size panelSize, int zoomLevel, ref List<PointF[]> lines)
        {
            // Levels outside 2 to maxWindowZoomLevel are rejected with false, and lines is left as
            // passed in.
            if (zoomLevel <= 1 || zoomLevel > maxWindowZoomLevel)
                return false;
            var divisions = maxWindowZoomLevel - zoomLevel + 2;
            float offset = (float)Math.Min(panelSize.Width, panelSize.Height) / (float)divisions;
            // The longer side gets as many lines as whole spacings fit along it, and the shorter
            // side gets divisions lines; a square panel takes the heightLines branch, where both
            // counts are equal.
            int lineGridSize = (int)(Math.Max(panelSize.Width, panelSize.Height) / offset);
            int heightLines = divisions, widthLines = divisions;
            if (panelSize.Width <= panelSize.Height)
                heightLines = lineGridSize;
            else
                widthLines = lineGridSize;
            // Through ref, the caller's variable receives this new list.
            lines = new List<PointF[]>();
            for (int i = 0; i < heightLines; ++i)
            {
                PointF[] pt = new PointF[2];
                // Every line is offset 5 px from the top or left edge and spans the full panel.
                var pt1 = new PointF(0.0f, 5.0f + offset * i);
                var pt2 = new PointF(panelSize.Width, 5.0f + offset * i);
                pt[0] = pt1;
                pt[1] = pt2;
                lines.Add(pt);
            }
            for (int i = 0; i < widthLines; ++i)
            {
                PointF[] pt = new PointF[2];
                var pt1 = new PointF(5.0f + offset * i, 0.0f);
                var pt2 = new PointF(5.0f + offset * i, panelSize.Height);
                pt[0] = pt1;
                pt[1] = pt2;
                lines.Add(pt);
            }
            return true;
        }
    }
}
