/*
 * Shows and edits the scale settings (aspect ratio, pan, zoom) of one output, chosen as preview or
 * program, on a device reached through a Connection. On load it resets the seven cached scale
 * values to NOTHING and adds one entry per setting to the connection's cycle sender, which runs
 * every 400 ms. A background worker then waits up to 20 s for all seven values to come back above
 * NOTHING, and after that a 5 s timer copies the cached values into the controls. Slider and combo
 * changes are sent as commands through PrevProg. Slider drags pause both polling and refresh, and
 * closing the dialog turns the cycle sender off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KMain.KControls;
using KComm;
using KComm.Connections;
using KComm.KSocket;
using KMain;
using Teltavex;
namespace Teltavex
{
    /// <summary>
    /// Scale properties dialog for the preview or program output.
    /// </summary>
    public class ScalePropsDlg : KDialog
    {

        /// <summary>
        /// Designer container for non-visual components; it stays null unless the designer adds
        /// some, which is why Dispose checks for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new KMain.KControls.KButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.upDownCustomZoom = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.upDownVZoom = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.upDownHZoom = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.upDownVPan = new System.Windows.Forms.NumericUpDown();
            this.kComboAspectRatio = new KMain.KControls.KCombo();
            this.upDownHPan = new System.Windows.Forms.NumericUpDown();
            this.kSliderHPan = new KMain.KControls.KSlider();
            this.kSliderCustomZoom = new KMain.KControls.KSlider();
            this.kSliderVPan = new KMain.KControls.KSlider();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.kComboZoom = new KMain.KControls.KCombo();
            this.kSliderHZoom = new KMain.KControls.KSlider();
            this.kSliderVZoom = new KMain.KControls.KSlider();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownCustomZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownVZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownHZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownVPan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownHPan)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.BackColor = System.Drawing.Color.Transparent;
            this.okButton.ButtonBorderColor = System.Drawing.Color.White;
            this.okButton.ButtonEnabled = true;
            this.okButton.ButtonText = "Close";
            this.okButton.DrawImage = false;
            this.okButton.Image = null;
            this.okButton.ImagePosition = new System.Drawing.Point(0, 0);
            this.okButton.Location = new System.Drawing.Point(287, 282);
            this.okButton.Name = "okButton";
            this.okButton.Seleceted = false;
            this.okButton.SelecetedImage = null;
            this.okButton.SelectOnClick = false;
            this.okButton.Size = new System.Drawing.Size(85, 26);
            this.okButton.TabIndex = 56;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.upDownCustomZoom);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.upDownVZoom);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.upDownHZoom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.upDownVPan);
            this.panel1.Controls.Add(this.kComboAspectRatio);
            this.panel1.Controls.Add(this.upDownHPan);
            this.panel1.Controls.Add(this.kSliderHPan);
            this.panel1.Controls.Add(this.kSliderCustomZoom);
            this.panel1.Controls.Add(this.kSliderVPan);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.kComboZoom);
            this.panel1.Controls.Add(this.kSliderHZoom);
            this.panel1.Controls.Add(this.kSliderVZoom);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(12, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(367, 223);
            this.panel1.TabIndex = 57;
            // 
            // upDownCustomZoom
            // 
            this.upDownCustomZoom.Location = new System.Drawing.Point(314, 162);
            this.upDownCustomZoom.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.upDownCustomZoom.Name = "upDownCustomZoom";
            this.upDownCustomZoom.Size = new System.Drawing.Size(45, 20);
            this.upDownCustomZoom.TabIndex = 131;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.Location = new System.Drawing.Point(3, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 16);
            this.label6.TabIndex = 115;
            this.label6.Text = "Aspect Ratio";
            // 
            // upDownVZoom
            // 
            this.upDownVZoom.Location = new System.Drawing.Point(314, 131);
            this.upDownVZoom.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.upDownVZoom.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            -2147483648});
            this.upDownVZoom.Name = "upDownVZoom";
            this.upDownVZoom.Size = new System.Drawing.Size(45, 20);
            this.upDownVZoom.TabIndex = 130;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(3, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 16);
            this.label3.TabIndex = 114;
            this.label3.Text = "V-Pan";
            // 
            // upDownHZoom
            // 
            this.upDownHZoom.Location = new System.Drawing.Point(314, 100);
            this.upDownHZoom.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.upDownHZoom.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            -2147483648});
            this.upDownHZoom.Name = "upDownHZoom";
            this.upDownHZoom.Size = new System.Drawing.Size(45, 20);
            this.upDownHZoom.TabIndex = 129;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(3, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 16);
            this.label2.TabIndex = 113;
            this.label2.Text = "H-Pan";
            // 
            // upDownVPan
            // 
            this.upDownVPan.Location = new System.Drawing.Point(314, 69);
            this.upDownVPan.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.upDownVPan.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            -2147483648});
            this.upDownVPan.Name = "upDownVPan";
            this.upDownVPan.Size = new System.Drawing.Size(45, 20);
            this.upDownVPan.TabIndex = 128;
            // 
            // kComboAspectRatio
            // 
            this.kComboAspectRatio.BackColor = System.Drawing.Color.White;
            this.kComboAspectRatio.IsEnabled = true;
            this.kComboAspectRatio.ListItems.Add("Best Fit");
            this.kComboAspectRatio.ListItems.Add("Letterbox");
            this.kComboAspectRatio.ListItems.Add("Follow Output");
            this.kComboAspectRatio.ListItems.Add("Virtual Wide");
            this.kComboAspectRatio.ListItems.Add("Follow Input");
            this.kComboAspectRatio.ListItems.Add("Custom");
            this.kComboAspectRatio.Location = new System.Drawing.Point(123, 8);
            this.kComboAspectRatio.Name = "kComboAspectRatio";
            this.kComboAspectRatio.Open = false;
            this.kComboAspectRatio.SelectedIndex = -1;
            this.kComboAspectRatio.SelectedItem = "";
            this.kComboAspectRatio.ShowLines = 3;
            this.kComboAspectRatio.Size = new System.Drawing.Size(174, 24);
            this.kComboAspectRatio.TabIndex = 116;
            this.kComboAspectRatio.TextBold = false;
            this.kComboAspectRatio.TextSize = 8;
            this.kComboAspectRatio.TextValue = "";
            this.kComboAspectRatio.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboAspectRatio_SelectionChanged);
            // 
            // upDownHPan
            // 
            this.upDownHPan.Location = new System.Drawing.Point(314, 38);
            this.upDownHPan.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.upDownHPan.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            -2147483648});
            this.upDownHPan.Name = "upDownHPan";
            this.upDownHPan.Size = new System.Drawing.Size(45, 20);
            this.upDownHPan.TabIndex = 127;
            // 
            // kSliderHPan
            // 
            this.kSliderHPan.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHPan.Inverted = false;
            this.kSliderHPan.IsEnabled = true;
            this.kSliderHPan.LblLevel = null;
            this.kSliderHPan.Level = 0;
            this.kSliderHPan.Location = new System.Drawing.Point(123, 38);
            this.kSliderHPan.Max = 16;
            this.kSliderHPan.Min = -16;
            this.kSliderHPan.Name = "kSliderHPan";
            this.kSliderHPan.NudLevel = this.upDownHPan;
            this.kSliderHPan.PathColor = System.Drawing.Color.Silver;
            this.kSliderHPan.PathThickness = 1;
            this.kSliderHPan.Size = new System.Drawing.Size(173, 20);
            this.kSliderHPan.SliderImage = null;
            this.kSliderHPan.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHPan.TabIndex = 117;
            this.kSliderHPan.ThickStyle = false;
            this.kSliderHPan.Vertical = false;
            this.kSliderHPan.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHPan_levelValueChange);
            this.kSliderHPan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHPan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kSliderCustomZoom
            // 
            this.kSliderCustomZoom.BackgroundColor = System.Drawing.Color.White;
            this.kSliderCustomZoom.Inverted = false;
            this.kSliderCustomZoom.IsEnabled = true;
            this.kSliderCustomZoom.LblLevel = null;
            this.kSliderCustomZoom.Level = 0;
            this.kSliderCustomZoom.Location = new System.Drawing.Point(123, 163);
            this.kSliderCustomZoom.Max = 32;
            this.kSliderCustomZoom.Min = 0;
            this.kSliderCustomZoom.Name = "kSliderCustomZoom";
            this.kSliderCustomZoom.NudLevel = this.upDownCustomZoom;
            this.kSliderCustomZoom.PathColor = System.Drawing.Color.Silver;
            this.kSliderCustomZoom.PathThickness = 1;
            this.kSliderCustomZoom.Size = new System.Drawing.Size(173, 20);
            this.kSliderCustomZoom.SliderImage = null;
            this.kSliderCustomZoom.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderCustomZoom.TabIndex = 126;
            this.kSliderCustomZoom.ThickStyle = false;
            this.kSliderCustomZoom.Vertical = false;
            this.kSliderCustomZoom.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderCustomZoom_levelValueChange);
            this.kSliderCustomZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderCustomZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kSliderVPan
            // 
            this.kSliderVPan.BackgroundColor = System.Drawing.Color.White;
            this.kSliderVPan.Inverted = false;
            this.kSliderVPan.IsEnabled = true;
            this.kSliderVPan.LblLevel = null;
            this.kSliderVPan.Level = 0;
            this.kSliderVPan.Location = new System.Drawing.Point(123, 69);
            this.kSliderVPan.Max = 16;
            this.kSliderVPan.Min = -16;
            this.kSliderVPan.Name = "kSliderVPan";
            this.kSliderVPan.NudLevel = this.upDownVPan;
            this.kSliderVPan.PathColor = System.Drawing.Color.Silver;
            this.kSliderVPan.PathThickness = 1;
            this.kSliderVPan.Size = new System.Drawing.Size(173, 20);
            this.kSliderVPan.SliderImage = null;
            this.kSliderVPan.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderVPan.TabIndex = 118;
            this.kSliderVPan.ThickStyle = false;
            this.kSliderVPan.Vertical = false;
            this.kSliderVPan.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderVPan_levelValueChange);
            this.kSliderVPan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderVPan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label10.Location = new System.Drawing.Point(3, 164);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(102, 16);
            this.label10.TabIndex = 125;
            this.label10.Text = "Custom Zoom";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label9.Location = new System.Drawing.Point(3, 133);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 16);
            this.label9.TabIndex = 121;
            this.label9.Text = "V-Zoom";
            // 
            // kComboZoom
            // 
            this.kComboZoom.BackColor = System.Drawing.Color.White;
            this.kComboZoom.IsEnabled = true;
            this.kComboZoom.ListItems.Add("Off");
            this.kComboZoom.ListItems.Add("150%");
            this.kComboZoom.ListItems.Add("200%");
            this.kComboZoom.ListItems.Add("225%");
            this.kComboZoom.ListItems.Add("250%");
            this.kComboZoom.ListItems.Add("275%");
            this.kComboZoom.ListItems.Add("300%");
            this.kComboZoom.ListItems.Add("325%");
            this.kComboZoom.ListItems.Add("350%");
            this.kComboZoom.ListItems.Add("375%");
            this.kComboZoom.ListItems.Add("400%");
            this.kComboZoom.ListItems.Add("Custom");
            this.kComboZoom.Location = new System.Drawing.Point(123, 191);
            this.kComboZoom.Name = "kComboZoom";
            this.kComboZoom.Open = false;
            this.kComboZoom.SelectedIndex = -1;
            this.kComboZoom.SelectedItem = "";
            this.kComboZoom.ShowLines = 3;
            this.kComboZoom.Size = new System.Drawing.Size(174, 24);
            this.kComboZoom.TabIndex = 124;
            this.kComboZoom.TextBold = false;
            this.kComboZoom.TextSize = 8;
            this.kComboZoom.TextValue = "";
            this.kComboZoom.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboZoom_SelectionChanged);
            // 
            // kSliderHZoom
            // 
            this.kSliderHZoom.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHZoom.Inverted = false;
            this.kSliderHZoom.IsEnabled = true;
            this.kSliderHZoom.LblLevel = null;
            this.kSliderHZoom.Level = 0;
            this.kSliderHZoom.Location = new System.Drawing.Point(123, 99);
            this.kSliderHZoom.Max = 8;
            this.kSliderHZoom.Min = -8;
            this.kSliderHZoom.Name = "kSliderHZoom";
            this.kSliderHZoom.NudLevel = this.upDownHZoom;
            this.kSliderHZoom.PathColor = System.Drawing.Color.Silver;
            this.kSliderHZoom.PathThickness = 1;
            this.kSliderHZoom.Size = new System.Drawing.Size(173, 20);
            this.kSliderHZoom.SliderImage = null;
            this.kSliderHZoom.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHZoom.TabIndex = 120;
            this.kSliderHZoom.ThickStyle = false;
            this.kSliderHZoom.Vertical = false;
            this.kSliderHZoom.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHZoom_levelValueChange);
            this.kSliderHZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kSliderVZoom
            // 
            this.kSliderVZoom.BackgroundColor = System.Drawing.Color.White;
            this.kSliderVZoom.Inverted = false;
            this.kSliderVZoom.IsEnabled = true;
            this.kSliderVZoom.LblLevel = null;
            this.kSliderVZoom.Level = 0;
            this.kSliderVZoom.Location = new System.Drawing.Point(123, 132);
            this.kSliderVZoom.Max = 8;
            this.kSliderVZoom.Min = -8;
            this.kSliderVZoom.Name = "kSliderVZoom";
            this.kSliderVZoom.NudLevel = this.upDownVZoom;
            this.kSliderVZoom.PathColor = System.Drawing.Color.Silver;
            this.kSliderVZoom.PathThickness = 1;
            this.kSliderVZoom.Size = new System.Drawing.Size(173, 20);
            this.kSliderVZoom.SliderImage = null;
            this.kSliderVZoom.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderVZoom.TabIndex = 123;
            this.kSliderVZoom.ThickStyle = false;
            this.kSliderVZoom.Vertical = false;
            this.kSliderVZoom.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderVZoom_levelValueChange);
            this.kSliderVZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderVZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label14.Location = new System.Drawing.Point(3, 195);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 16);
            this.label14.TabIndex = 122;
            this.label14.Text = "Zoom";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(3, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 16);
            this.label4.TabIndex = 119;
            this.label4.Text = "H-Zoom";
            // 
            // ScalePropsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 320);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.panel1);
            this.Name = "ScalePropsDlg";
            this.ShowIcon = false;
            this.ShowTitleIcon = false;
            this.Text = "Scale Properties";
            this.Load += new System.EventHandler(this.ScalePropsDlg_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownCustomZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownVZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownHZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownVPan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownHPan)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created controls. Each KSlider is linked to its NumericUpDown through NudLevel,
        /// and both share the same range, for example -16..16 for the pan pair.
        /// </summary>
        private KButton okButton;
        private Panel panel1;
        private NumericUpDown upDownCustomZoom;
        private Label label6;
        private NumericUpDown upDownVZoom;
        private Label label3;
        private NumericUpDown upDownHZoom;
        private Label label2;
        private NumericUpDown upDownVPan;
        private KCombo kComboAspectRatio;
        private NumericUpDown upDownHPan;
        private KSlider kSliderHPan;
        private KSlider kSliderCustomZoom;
        private KSlider kSliderVPan;
        private Label label10;
        private Label label9;
        private KCombo kComboZoom;
        private KSlider kSliderHZoom;
        private KSlider kSliderVZoom;
        private Label label14;
        private Label label4;

        /// <summary>
        /// The dialog clears this connection's cycle-sender queue on load and disables the sender
        /// on close and during slider drags.
        /// </summary>
        private Connection connect;

        private DeviceSetup setup;

        /// <summary>
        /// Chooses which OutputParameters PrevProg reads and writes, which commands it targets, and
        /// which title the dialog shows.
        /// </summary>
        private OutputType dlgType = OutputType.PREVIEW;

        /// <summary>
        /// True only while Load runs. It makes SetValueToDevice return early, so control changes
        /// made during setup send nothing to the device.
        /// </summary>
        private bool ignoreEvents = false;
        private PrevProg prevProg;

        /// <summary>
        /// Fires every 5000 ms (set in the constructor) and is the only caller of
        /// LoadValuesFromSetup.
        /// </summary>
        System.Windows.Forms.Timer refreshTimer = new System.Windows.Forms.Timer();

        public ScalePropsDlg(OutputType type, Connection conn, DeviceSetup deviceSetup)
            : base()
        {
            InitializeComponent();
            this.connect = conn;
            this.setup = deviceSetup;
            // PrevProg is built from connect and setup, so both must be assigned before this line.
            prevProg = new PrevProg(connect, setup);
            this.dlgType = type;
            refreshTimer.Interval = 5000;
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
            this.FormClosing += new FormClosingEventHandler(ScalePropsDlg_FormClosing);

        }
        private void ScalePropsDlg_Load(object sender, System.EventArgs e)
        {
            this.ignoreEvents = true;
            kComboAspectRatio.InitItems();
            kComboZoom.InitItems();
            if (dlgType == OutputType.PREVIEW)
            {
                this.Text = "Preview Scale Properties";
            }
            else
            {
                this.Text = "Program Scale Properties";
            }
            // The 20000 ms sand clock matches the waitLoop deadline, and LoadValuesFromSetup
            // closes it early if it is still running.
            InitSandClock();
            BeginSandClock(200, 20000);
            // waitForData clears the cached values before initCycleSender re-enables polling. Any
            // value later seen above NOTHING therefore arrived after the reset.
            this.waitForData();
            initCycleSender();
            this.ignoreEvents = false;
        }
        /// <summary>
        /// The sender is disabled before its queue is cleared and refilled, then re-enabled at a
        /// 400 ms interval with the seven scale entries for dlgType.
        /// </summary>
        private void initCycleSender()
        {
            this.connect.CycleSender.setEnable(false);
            this.connect.CycleSender.clearSendQueue();
            prevProg.sendQaddByType(dlgType, "ASPECT_RATIO", true);
            prevProg.sendQaddByType(dlgType, "H_PAN", true);
            prevProg.sendQaddByType(dlgType, "V_PAN", true);
            prevProg.sendQaddByType(dlgType, "H_ZOOM", true);
            prevProg.sendQaddByType(dlgType, "V_ZOOM", true);
            prevProg.sendQaddByType(dlgType, "ZOOM", true);
            prevProg.sendQaddByType(dlgType, "CUSTOM_ZOOM", true);
            this.connect.CycleSender.setSendInterval(400);
            this.connect.CycleSender.setEnable(true);
        }

        void refreshTimer_Tick(object sender, EventArgs e)
        {

            this.LoadValuesFromSetup();
        }



        /// <summary>
        /// Disables the panel, shows the wait cursor and resets the cached values, then starts
        /// waitLoop on a worker thread. The panel stays disabled until LoadValuesFromSetup
        /// re-enables it.
        /// </summary>
        private void waitForData()
        {
            panel1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            clearValues();

            BackgroundWorker backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(waitLoop);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(setCursorDefault);
            backgroundWorker1.RunWorkerAsync();
        }
        /// <summary>
        /// Runs when the worker finishes and starts the refresh timer only if the dialog is still
        /// visible. The cursor and panel are restored by LoadValuesFromSetup on the first tick,
        /// about 5 s later.
        /// </summary>
        private void setCursorDefault(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.Visible)
                this.refreshTimer.Start();
        }
        /// <summary>
        /// Marks all seven scale fields as NOTHING so waitLoop counts only values received after
        /// this point.
        /// </summary>
        private void clearValues()
        {
            DeviceSetup.OutputParameters oParam = this.prevProg.getOutputSetupByOutputType(dlgType);
            oParam.Scale_AspectRatio = (int)DeviceSetup.BoolState.NOTHING;
            oParam.Scale_HPan = (int)DeviceSetup.BoolState.NOTHING;
            oParam.Scale_VPan = (int)DeviceSetup.BoolState.NOTHING;
            oParam.Scale_HZoom = (int)DeviceSetup.BoolState.NOTHING;
            oParam.Scale_VZoom = (int)DeviceSetup.BoolState.NOTHING;
            oParam.Scale_CustomZoom = (int)DeviceSetup.BoolState.NOTHING;
            oParam.Scale_Zoom = (int)DeviceSetup.BoolState.NOTHING;
        }
        /// <summary>
        /// Checks the seven fields every 400 ms and counts those strictly above NOTHING. It stops
        /// when all seven are present, when the handle is gone, or after 20 s. For example, with
        /// six values back the count is 6, so it sleeps and checks again until the deadline.
        /// </summary>
        private void waitLoop(object sender, DoWorkEventArgs e)
        {
            DeviceSetup.OutputParameters oParam = this.prevProg.getOutputSetupByOutputType(dlgType);
            DateTime waitEnd = DateTime.Now.AddMilliseconds(20000); // as long as the sand clock
            while (IsHandleCreated && DateTime.Now < waitEnd)
            {
                Cursor.Current = Cursors.WaitCursor;
                int count = 0;
                if (oParam.Scale_AspectRatio > (int)DeviceSetup.BoolState.NOTHING)
                    count++;
                if (oParam.Scale_HPan > (int)DeviceSetup.BoolState.NOTHING)
                    count++;
                if (oParam.Scale_VPan > (int)DeviceSetup.BoolState.NOTHING)
                    count++;
                if (oParam.Scale_HZoom > (int)DeviceSetup.BoolState.NOTHING)
                    count++;
                if (oParam.Scale_VZoom > (int)DeviceSetup.BoolState.NOTHING)
                    count++;
                if (oParam.Scale_CustomZoom > (int)DeviceSetup.BoolState.NOTHING)
                    count++;
                if (oParam.Scale_Zoom > (int)DeviceSetup.BoolState.NOTHING)
                    count++;

                if (count == 7)
                    break;
                System.Threading.Thread.Sleep(400);
            }
        }
        /// <summary>
        /// For each setting, a value at or below ERROR disables its controls; otherwise the
        /// controls are enabled and show the value. For example, Scale_HPan of 5 sets both the
        /// slider level and the up-down to 5. If a value falls outside an up-down's
        /// Minimum..Maximum, assigning it throws. The empty catch then skips the remaining settings
        /// and leaves the panel disabled.
        /// </summary>
        private void LoadValuesFromSetup()
        {
            if (this.setup == null)
                return;
            DeviceSetup.OutputParameters oParam = this.prevProg.getOutputSetupByOutputType(dlgType);
            try
            {
                if (oParam.Scale_AspectRatio <= (int)DeviceSetup.BoolState.ERROR)
                {
                    kComboAspectRatio.IsEnabled = false;
                }
                else
                {
                    kComboAspectRatio.IsEnabled = true;
                    // The send side reports this combo as SelectedIndex (see
                    // kComboAspectRatio_SelectionChanged).
                    kComboAspectRatio.setSelectedItem(oParam.Scale_AspectRatio, true);
                }
                if (oParam.Scale_HPan <= (int)DeviceSetup.BoolState.ERROR)
                {
                    kSliderHPan.IsEnabled = false;
                    this.upDownHPan.Enabled = false;
                }
                else
                {
                    kSliderHPan.IsEnabled = true;
                    this.upDownHPan.Enabled = true;
                    kSliderHPan.setLevel(oParam.Scale_HPan);
                    this.upDownHPan.Value = oParam.Scale_HPan;
                }


                if (oParam.Scale_VPan <= (int)DeviceSetup.BoolState.ERROR)
                {
                    kSliderVPan.IsEnabled = false;
                    this.upDownVPan.Enabled = false;
                }
                else
                {
                    this.kSliderVPan.IsEnabled = true;
                    this.upDownVPan.Enabled = true;
                    kSliderVPan.setLevel(oParam.Scale_VPan);
                    this.upDownVPan.Value = oParam.Scale_VPan;
                }           

                if (oParam.Scale_HZoom <= (int)DeviceSetup.BoolState.ERROR)
                {
                    kSliderHZoom.IsEnabled = false;
                    this.upDownHZoom.Enabled = false;
                }
                else
                {
                    this.kSliderHZoom.IsEnabled = true;
                    this.upDownHZoom.Enabled = true;
                    kSliderHZoom.setLevel(oParam.Scale_HZoom);
                    this.upDownHZoom.Value = oParam.Scale_HZoom;
                }                

                if (oParam.Scale_VZoom <= (int)DeviceSetup.BoolState.ERROR)
                {
                    kSliderVZoom.IsEnabled = false;
                    this.upDownVZoom.Enabled = false;

                }
                else
                {
                    this.kSliderVZoom.IsEnabled = true;
                    this.upDownVZoom.Enabled = true;
                    kSliderVZoom.setLevel(oParam.Scale_VZoom);
                    this.upDownVZoom.Value = oParam.Scale_VZoom;
                }                

                if (oParam.Scale_CustomZoom <= (int)DeviceSetup.BoolState.ERROR)
                {
                    kSliderCustomZoom.IsEnabled = false;
                    this.upDownCustomZoom.Enabled = false;
                }
                else
                {
                    this.kSliderCustomZoom.IsEnabled = true;
                    this.upDownCustomZoom.Enabled = true;
                    kSliderCustomZoom.setLevel(oParam.Scale_CustomZoom);
                    this.upDownCustomZoom.Value = oParam.Scale_CustomZoom;
                }                

                if (oParam.Scale_Zoom <= (int)DeviceSetup.BoolState.ERROR)
                {
                    kComboZoom.IsEnabled = false;
                }
                else
                {
                    kComboZoom.IsEnabled = true;
                    kComboZoom.setSelectedItem(oParam.Scale_Zoom, true);
                } 
              
                // Ends the sand clock only if it is still busy, since values may load after it has
                // already timed out.
                if (IsAsyncBusy)
                {
                    EndSandClock();
                }
                this.Cursor = Cursors.Default;
                panel1.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends one named command with a single-element value array for dlgType. The refresh timer
        /// is paused while sending and then restored to its earlier state, so a running timer
        /// resumes and a stopped one stays stopped.
        /// </summary>
        private void SetValueToDevice(string commandName, string value)
        {

            if (ignoreEvents)
                return;
            bool refreshing = refreshTimer.Enabled;
            refreshTimer.Stop();
             string[] values={value};
             prevProg.sendCommandByOutputType(dlgType, commandName, values,false);
           refreshTimer.Enabled = refreshing;
        }
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormClosing, which stops the cycle sender and disposes the timer.
            this.Close();
        }
        /// <summary>
        /// Sends the slider level as decimal text; for example, level -3 is sent as "-3".
        /// </summary>
        private void kSliderHPan_levelValueChange(int level)
        {
            SetValueToDevice("H_PAN", level.ToString());
        }

        private void kSliderVPan_levelValueChange(int level)
        {
            SetValueToDevice("V_PAN", level.ToString());
        }

        private void kSliderHZoom_levelValueChange(int level)
        {
            SetValueToDevice("H_ZOOM", level.ToString());
        }

        private void kSliderVZoom_levelValueChange(int level)
        {
            SetValueToDevice("V_ZOOM", level.ToString());
        }

        private void kSliderCustomZoom_levelValueChange(int level)
        {
            SetValueToDevice("CUSTOM_ZOOM", level.ToString());
        }


        /// <summary>
        /// Sends the position in the list rather than the text; for example, "Virtual Wide" is sent
        /// as "3".
        /// </summary>
        private void kComboAspectRatio_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("ASPECT_RATIO", this.kComboAspectRatio.SelectedIndex.ToString());
        }

        /// <summary>
        /// "Off" is sent as "0", "200%" as "2" and "Custom" as "11".
        /// </summary>
        private void kComboZoom_SelectionChanged(object sender, string itemText)
        {

            SetValueToDevice("ZOOM", this.kComboZoom.SelectedIndex.ToString());
        }

        /// <summary>
        /// Stops cyclic polling for this connection and releases the timer; the queue entries added
        /// on load are left in place.
        /// </summary>
        private void ScalePropsDlg_FormClosing(object sender, FormClosingEventArgs e)
        {

            this.connect.CycleSender.setEnable(false);
            refreshTimer.Dispose();
        }

        /// <summary>
        /// Stops polling and refreshing while a slider is held down, so neither the cycle sender
        /// nor the timer acts during the drag.
        /// </summary>
        private void kSlider_MouseDown(object sender, MouseEventArgs e)
        {
            this.connect.CycleSender.setEnable(false);
            this.refreshTimer.Enabled = false;
        }

        /// <summary>
        /// Re-enables both the sender and the timer unconditionally, even if the timer had not yet
        /// been started by setCursorDefault.
        /// </summary>
        private void kSlider_MouseUp(object sender, MouseEventArgs e)
        {
            this.connect.CycleSender.setEnable(true);
            this.refreshTimer.Enabled = true;
        }


    }
}
