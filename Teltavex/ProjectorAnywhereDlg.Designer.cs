using KMain.KControls;

namespace Teltavex
{
    partial class ProjectorAnywhereDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private KButton okButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudDiagonalTLY;
        private System.Windows.Forms.NumericUpDown nudDiagonalBLY;
        private System.Windows.Forms.NumericUpDown nudDiagonalBLX;
        private System.Windows.Forms.NumericUpDown nudDiagonalTRX;
        private System.Windows.Forms.NumericUpDown nudDiagonalTRY;
        private System.Windows.Forms.NumericUpDown nudDiagonalBRX;
        private System.Windows.Forms.NumericUpDown nudDiagonalBRY;
        private System.Windows.Forms.NumericUpDown upDownRotation;
        private System.Windows.Forms.NumericUpDown upDownPincushion;
        private System.Windows.Forms.NumericUpDown upDownVKeystone;
        private System.Windows.Forms.NumericUpDown upDownHKeystone;
        private System.Windows.Forms.Label label10;
        private KCombo kComboType;
        private KSlider kSliderRotation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudDiagonalTLX;
        private System.Windows.Forms.Label label14;
        private KSlider kSliderPincushion;
        private System.Windows.Forms.Label label9;
        private KSlider kSliderVKeystone;
        private KSlider kSliderHKeystone;
        private KCombo kComboProjectorLocation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Timer refreshTimer = new System.Windows.Forms.Timer();
        private KButton kButtonReset;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new KMain.KControls.KButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudDiagonalTLY = new System.Windows.Forms.NumericUpDown();
            this.nudDiagonalBLY = new System.Windows.Forms.NumericUpDown();
            this.nudDiagonalBLX = new System.Windows.Forms.NumericUpDown();
            this.nudDiagonalTRX = new System.Windows.Forms.NumericUpDown();
            this.nudDiagonalTRY = new System.Windows.Forms.NumericUpDown();
            this.nudDiagonalBRX = new System.Windows.Forms.NumericUpDown();
            this.nudDiagonalBRY = new System.Windows.Forms.NumericUpDown();
            this.upDownRotation = new System.Windows.Forms.NumericUpDown();
            this.upDownPincushion = new System.Windows.Forms.NumericUpDown();
            this.upDownVKeystone = new System.Windows.Forms.NumericUpDown();
            this.upDownHKeystone = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.kComboType = new KMain.KControls.KCombo();
            this.kSliderRotation = new KMain.KControls.KSlider();
            this.label4 = new System.Windows.Forms.Label();
            this.nudDiagonalTLX = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.kSliderPincushion = new KMain.KControls.KSlider();
            this.label9 = new System.Windows.Forms.Label();
            this.kSliderVKeystone = new KMain.KControls.KSlider();
            this.kSliderHKeystone = new KMain.KControls.KSlider();
            this.kComboProjectorLocation = new KMain.KControls.KCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.kButtonReset = new KMain.KControls.KButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalTLY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalBLY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalBLX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalTRX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalTRY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalBRX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalBRY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPincushion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownVKeystone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownHKeystone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalTLX)).BeginInit();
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
            this.okButton.Location = new System.Drawing.Point(381, 551);
            this.okButton.Name = "okButton";
            this.okButton.Seleceted = false;
            this.okButton.SelecetedImage = null;
            this.okButton.SelectOnClick = false;
            this.okButton.Size = new System.Drawing.Size(85, 26);
            this.okButton.TabIndex = 115;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.nudDiagonalTLY);
            this.panel1.Controls.Add(this.nudDiagonalBLY);
            this.panel1.Controls.Add(this.nudDiagonalBLX);
            this.panel1.Controls.Add(this.nudDiagonalTRX);
            this.panel1.Controls.Add(this.nudDiagonalTRY);
            this.panel1.Controls.Add(this.nudDiagonalBRX);
            this.panel1.Controls.Add(this.nudDiagonalBRY);
            this.panel1.Controls.Add(this.upDownRotation);
            this.panel1.Controls.Add(this.upDownPincushion);
            this.panel1.Controls.Add(this.upDownVKeystone);
            this.panel1.Controls.Add(this.upDownHKeystone);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.kComboType);
            this.panel1.Controls.Add(this.kSliderRotation);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.nudDiagonalTLX);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.kSliderPincushion);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.kSliderVKeystone);
            this.panel1.Controls.Add(this.kSliderHKeystone);
            this.panel1.Controls.Add(this.kComboProjectorLocation);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(12, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 503);
            this.panel1.TabIndex = 152;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Image = global::Teltavex.Properties.Resources.Diagonal;
            this.label16.Location = new System.Drawing.Point(264, 337);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(145, 78);
            this.label16.TabIndex = 185;
            this.label16.Text = "                ";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Image = global::Teltavex.Properties.Resources.iconRotationMore;
            this.label13.Location = new System.Drawing.Point(376, 232);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 16);
            this.label13.TabIndex = 184;
            this.label13.Text = "                ";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Image = global::Teltavex.Properties.Resources.iconRotationLess;
            this.label15.Location = new System.Drawing.Point(220, 232);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 16);
            this.label15.TabIndex = 183;
            this.label15.Text = "                ";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Image = global::Teltavex.Properties.Resources.iconBarrel;
            this.label11.Location = new System.Drawing.Point(377, 188);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 16);
            this.label11.TabIndex = 182;
            this.label11.Text = "                ";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Image = global::Teltavex.Properties.Resources.iconPincushion;
            this.label12.Location = new System.Drawing.Point(221, 188);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 16);
            this.label12.TabIndex = 181;
            this.label12.Text = "                ";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Image = global::Teltavex.Properties.Resources.iconVkeystoneMore;
            this.label7.Location = new System.Drawing.Point(376, 143);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 16);
            this.label7.TabIndex = 180;
            this.label7.Text = "                ";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Image = global::Teltavex.Properties.Resources.iconVkeystoneLess;
            this.label8.Location = new System.Drawing.Point(220, 143);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 16);
            this.label8.TabIndex = 179;
            this.label8.Text = "                ";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Image = global::Teltavex.Properties.Resources.iconHkeystoneMore;
            this.label5.Location = new System.Drawing.Point(376, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 16);
            this.label5.TabIndex = 178;
            this.label5.Text = "                ";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = global::Teltavex.Properties.Resources.iconHkeystoneLess;
            this.label1.Location = new System.Drawing.Point(220, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 16);
            this.label1.TabIndex = 177;
            this.label1.Text = "                ";
            // 
            // nudDiagonalTLY
            // 
            this.nudDiagonalTLY.Location = new System.Drawing.Point(219, 317);
            this.nudDiagonalTLY.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudDiagonalTLY.Name = "nudDiagonalTLY";
            this.nudDiagonalTLY.Size = new System.Drawing.Size(45, 20);
            this.nudDiagonalTLY.TabIndex = 176;
            this.nudDiagonalTLY.ValueChanged += new System.EventHandler(this.nudDiagonalTLY_ValueChanged);
            // 
            // nudDiagonalBLY
            // 
            this.nudDiagonalBLY.Location = new System.Drawing.Point(219, 441);
            this.nudDiagonalBLY.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudDiagonalBLY.Name = "nudDiagonalBLY";
            this.nudDiagonalBLY.Size = new System.Drawing.Size(45, 20);
            this.nudDiagonalBLY.TabIndex = 175;
            this.nudDiagonalBLY.ValueChanged += new System.EventHandler(this.nudDiagonalBLY_ValueChanged);
            // 
            // nudDiagonalBLX
            // 
            this.nudDiagonalBLX.Location = new System.Drawing.Point(219, 415);
            this.nudDiagonalBLX.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudDiagonalBLX.Name = "nudDiagonalBLX";
            this.nudDiagonalBLX.Size = new System.Drawing.Size(45, 20);
            this.nudDiagonalBLX.TabIndex = 174;
            this.nudDiagonalBLX.ValueChanged += new System.EventHandler(this.nudDiagonalBLX_ValueChanged);
            // 
            // nudDiagonalTRX
            // 
            this.nudDiagonalTRX.Location = new System.Drawing.Point(409, 291);
            this.nudDiagonalTRX.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudDiagonalTRX.Name = "nudDiagonalTRX";
            this.nudDiagonalTRX.Size = new System.Drawing.Size(45, 20);
            this.nudDiagonalTRX.TabIndex = 173;
            this.nudDiagonalTRX.ValueChanged += new System.EventHandler(this.nudDiagonalTRX_ValueChanged);
            // 
            // nudDiagonalTRY
            // 
            this.nudDiagonalTRY.Location = new System.Drawing.Point(409, 317);
            this.nudDiagonalTRY.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudDiagonalTRY.Name = "nudDiagonalTRY";
            this.nudDiagonalTRY.Size = new System.Drawing.Size(45, 20);
            this.nudDiagonalTRY.TabIndex = 172;
            this.nudDiagonalTRY.ValueChanged += new System.EventHandler(this.nudDiagonalTRY_ValueChanged);
            // 
            // nudDiagonalBRX
            // 
            this.nudDiagonalBRX.Location = new System.Drawing.Point(409, 415);
            this.nudDiagonalBRX.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudDiagonalBRX.Name = "nudDiagonalBRX";
            this.nudDiagonalBRX.Size = new System.Drawing.Size(45, 20);
            this.nudDiagonalBRX.TabIndex = 171;
            this.nudDiagonalBRX.ValueChanged += new System.EventHandler(this.nudDiagonalBRX_ValueChanged);
            // 
            // nudDiagonalBRY
            // 
            this.nudDiagonalBRY.Location = new System.Drawing.Point(409, 441);
            this.nudDiagonalBRY.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudDiagonalBRY.Name = "nudDiagonalBRY";
            this.nudDiagonalBRY.Size = new System.Drawing.Size(45, 20);
            this.nudDiagonalBRY.TabIndex = 170;
            this.nudDiagonalBRY.ValueChanged += new System.EventHandler(this.nudDiagonalBRY_ValueChanged);
            // 
            // upDownRotation
            // 
            this.upDownRotation.Location = new System.Drawing.Point(410, 245);
            this.upDownRotation.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.upDownRotation.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.upDownRotation.Name = "upDownRotation";
            this.upDownRotation.Size = new System.Drawing.Size(45, 20);
            this.upDownRotation.TabIndex = 168;
            // 
            // upDownPincushion
            // 
            this.upDownPincushion.Location = new System.Drawing.Point(410, 201);
            this.upDownPincushion.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.upDownPincushion.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.upDownPincushion.Name = "upDownPincushion";
            this.upDownPincushion.Size = new System.Drawing.Size(45, 20);
            this.upDownPincushion.TabIndex = 167;
            // 
            // upDownVKeystone
            // 
            this.upDownVKeystone.Location = new System.Drawing.Point(410, 157);
            this.upDownVKeystone.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.upDownVKeystone.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.upDownVKeystone.Name = "upDownVKeystone";
            this.upDownVKeystone.Size = new System.Drawing.Size(45, 20);
            this.upDownVKeystone.TabIndex = 166;
            // 
            // upDownHKeystone
            // 
            this.upDownHKeystone.Location = new System.Drawing.Point(410, 114);
            this.upDownHKeystone.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.upDownHKeystone.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.upDownHKeystone.Name = "upDownHKeystone";
            this.upDownHKeystone.Size = new System.Drawing.Size(45, 20);
            this.upDownHKeystone.TabIndex = 165;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label10.Location = new System.Drawing.Point(24, 291);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(145, 16);
            this.label10.TabIndex = 164;
            this.label10.Text = "Diagonal Projection";
            // 
            // kComboType
            // 
            this.kComboType.BackColor = System.Drawing.Color.White;
            this.kComboType.IsEnabled = true;
            this.kComboType.ListItems.Add("Keystone");
            this.kComboType.ListItems.Add("Anyplace");
            this.kComboType.ListItems.Add("Rotation");
            this.kComboType.Location = new System.Drawing.Point(219, 26);
            this.kComboType.Name = "kComboType";
            this.kComboType.Open = false;
            this.kComboType.SelectedIndex = -1;
            this.kComboType.SelectedItem = "";
            this.kComboType.ShowLines = 3;
            this.kComboType.Size = new System.Drawing.Size(174, 24);
            this.kComboType.TabIndex = 163;
            this.kComboType.TextBold = false;
            this.kComboType.TextSize = 8F;
            this.kComboType.TextValue = "";
            this.kComboType.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboType_SelectionChanged);
            // 
            // kSliderRotation
            // 
            this.kSliderRotation.BackgroundColor = System.Drawing.Color.White;
            this.kSliderRotation.Inverted = false;
            this.kSliderRotation.IsEnabled = true;
            this.kSliderRotation.LblLevel = null;
            this.kSliderRotation.Level = 0;
            this.kSliderRotation.Location = new System.Drawing.Point(219, 246);
            this.kSliderRotation.Max = 180;
            this.kSliderRotation.Min = -180;
            this.kSliderRotation.Name = "kSliderRotation";
            this.kSliderRotation.NudLevel = this.upDownRotation;
            this.kSliderRotation.PathColor = System.Drawing.Color.Silver;
            this.kSliderRotation.PathThickness = 1;
            this.kSliderRotation.Size = new System.Drawing.Size(173, 20);
            this.kSliderRotation.SliderImage = null;
            this.kSliderRotation.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderRotation.TabIndex = 162;
            this.kSliderRotation.ThickStyle = false;
            this.kSliderRotation.Vertical = false;
            this.kSliderRotation.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderRotation_levelValueChange);
            this.kSliderRotation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderRotation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(24, 204);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(189, 16);
            this.label4.TabIndex = 158;
            this.label4.Text = "Pincushion / Barrel Effects";
            // 
            // nudDiagonalTLX
            // 
            this.nudDiagonalTLX.Location = new System.Drawing.Point(219, 291);
            this.nudDiagonalTLX.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudDiagonalTLX.Name = "nudDiagonalTLX";
            this.nudDiagonalTLX.Size = new System.Drawing.Size(45, 20);
            this.nudDiagonalTLX.TabIndex = 169;
            this.nudDiagonalTLX.ValueChanged += new System.EventHandler(this.nudDiagonalTLX_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label14.Location = new System.Drawing.Point(24, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(147, 16);
            this.label14.TabIndex = 161;
            this.label14.Text = "Compensation Type";
            // 
            // kSliderPincushion
            // 
            this.kSliderPincushion.BackgroundColor = System.Drawing.Color.White;
            this.kSliderPincushion.Inverted = false;
            this.kSliderPincushion.IsEnabled = true;
            this.kSliderPincushion.LblLevel = null;
            this.kSliderPincushion.Level = 0;
            this.kSliderPincushion.Location = new System.Drawing.Point(219, 202);
            this.kSliderPincushion.Max = 20;
            this.kSliderPincushion.Min = -20;
            this.kSliderPincushion.Name = "kSliderPincushion";
            this.kSliderPincushion.NudLevel = this.upDownPincushion;
            this.kSliderPincushion.PathColor = System.Drawing.Color.Silver;
            this.kSliderPincushion.PathThickness = 1;
            this.kSliderPincushion.Size = new System.Drawing.Size(173, 20);
            this.kSliderPincushion.SliderImage = null;
            this.kSliderPincushion.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderPincushion.TabIndex = 159;
            this.kSliderPincushion.ThickStyle = false;
            this.kSliderPincushion.Vertical = false;
            this.kSliderPincushion.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderPincushion_levelValueChange);
            this.kSliderPincushion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderPincushion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label9.Location = new System.Drawing.Point(24, 247);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(146, 16);
            this.label9.TabIndex = 160;
            this.label9.Text = "Rotation in Degrees";
            // 
            // kSliderVKeystone
            // 
            this.kSliderVKeystone.BackgroundColor = System.Drawing.Color.White;
            this.kSliderVKeystone.Inverted = false;
            this.kSliderVKeystone.IsEnabled = true;
            this.kSliderVKeystone.LblLevel = null;
            this.kSliderVKeystone.Level = 0;
            this.kSliderVKeystone.Location = new System.Drawing.Point(219, 158);
            this.kSliderVKeystone.Max = 30;
            this.kSliderVKeystone.Min = -30;
            this.kSliderVKeystone.Name = "kSliderVKeystone";
            this.kSliderVKeystone.NudLevel = this.upDownVKeystone;
            this.kSliderVKeystone.PathColor = System.Drawing.Color.Silver;
            this.kSliderVKeystone.PathThickness = 1;
            this.kSliderVKeystone.Size = new System.Drawing.Size(173, 20);
            this.kSliderVKeystone.SliderImage = null;
            this.kSliderVKeystone.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderVKeystone.TabIndex = 157;
            this.kSliderVKeystone.ThickStyle = false;
            this.kSliderVKeystone.Vertical = false;
            this.kSliderVKeystone.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderVKeystone_levelValueChange);
            this.kSliderVKeystone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderVKeystone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kSliderHKeystone
            // 
            this.kSliderHKeystone.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHKeystone.Inverted = false;
            this.kSliderHKeystone.IsEnabled = true;
            this.kSliderHKeystone.LblLevel = null;
            this.kSliderHKeystone.Level = 0;
            this.kSliderHKeystone.Location = new System.Drawing.Point(219, 114);
            this.kSliderHKeystone.Max = 40;
            this.kSliderHKeystone.Min = -40;
            this.kSliderHKeystone.Name = "kSliderHKeystone";
            this.kSliderHKeystone.NudLevel = this.upDownHKeystone;
            this.kSliderHKeystone.PathColor = System.Drawing.Color.Silver;
            this.kSliderHKeystone.PathThickness = 1;
            this.kSliderHKeystone.Size = new System.Drawing.Size(173, 20);
            this.kSliderHKeystone.SliderImage = null;
            this.kSliderHKeystone.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHKeystone.TabIndex = 156;
            this.kSliderHKeystone.ThickStyle = false;
            this.kSliderHKeystone.Vertical = false;
            this.kSliderHKeystone.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHKeystone_levelValueChange);
            this.kSliderHKeystone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHKeystone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kComboProjectorLocation
            // 
            this.kComboProjectorLocation.BackColor = System.Drawing.Color.White;
            this.kComboProjectorLocation.IsEnabled = true;
            this.kComboProjectorLocation.ListItems.Add("Front");
            this.kComboProjectorLocation.ListItems.Add("Rear");
            this.kComboProjectorLocation.ListItems.Add("Ceiling");
            this.kComboProjectorLocation.ListItems.Add("Rear ceiling");
            this.kComboProjectorLocation.Location = new System.Drawing.Point(219, 66);
            this.kComboProjectorLocation.Name = "kComboProjectorLocation";
            this.kComboProjectorLocation.Open = false;
            this.kComboProjectorLocation.SelectedIndex = -1;
            this.kComboProjectorLocation.SelectedItem = "";
            this.kComboProjectorLocation.ShowLines = 3;
            this.kComboProjectorLocation.Size = new System.Drawing.Size(174, 24);
            this.kComboProjectorLocation.TabIndex = 155;
            this.kComboProjectorLocation.TextBold = false;
            this.kComboProjectorLocation.TextSize = 8F;
            this.kComboProjectorLocation.TextValue = "";
            this.kComboProjectorLocation.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboProjectorLocation_SelectionChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(24, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 16);
            this.label2.TabIndex = 152;
            this.label2.Text = "Horizontal Keystone";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(24, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 16);
            this.label3.TabIndex = 153;
            this.label3.Text = "Vertical Keystone";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.Location = new System.Drawing.Point(24, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(134, 16);
            this.label6.TabIndex = 154;
            this.label6.Text = "Projector Location";
            // 
            // kButtonReset
            // 
            this.kButtonReset.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.kButtonReset.BackColor = System.Drawing.Color.White;
            this.kButtonReset.ButtonBorderColor = System.Drawing.Color.White;
            this.kButtonReset.ButtonEnabled = true;
            this.kButtonReset.ButtonText = "Reset to defaults";
            this.kButtonReset.DrawImage = false;
            this.kButtonReset.Image = null;
            this.kButtonReset.ImagePosition = new System.Drawing.Point(0, 0);
            this.kButtonReset.Location = new System.Drawing.Point(39, 553);
            this.kButtonReset.Name = "kButtonReset";
            this.kButtonReset.Seleceted = false;
            this.kButtonReset.SelecetedImage = null;
            this.kButtonReset.SelectOnClick = false;
            this.kButtonReset.Size = new System.Drawing.Size(125, 24);
            this.kButtonReset.TabIndex = 153;
            this.kButtonReset.Click += new System.EventHandler(this.kButtonReset_Click);
            // 
            // ProjectorAnywhereDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 601);
            this.Controls.Add(this.kButtonReset);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.okButton);
            this.Name = "ProjectorAnywhereDlg";
            this.ShowIcon = false;
            this.Text = "Projector Anywhere";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectorAnywhereDlg_FormClosing);
            this.Load += new System.EventHandler(this.projectorAnywhereDlg_Load);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.kButtonReset, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalTLY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalBLY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalBLX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalTRX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalTRY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalBRX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalBRY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPincushion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownVKeystone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownHKeystone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiagonalTLX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
