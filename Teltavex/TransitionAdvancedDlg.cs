/*
 * Shows a device's transition settings in nine combo boxes and sends the user's changes back over
 * a connection. On load the connection's cycle sender is given nine read commands to poll every
 * 500 ms. The nine matching fields of the shared setup object are then reset to NOTHING, and a
 * background loop waits until all nine rise above NOTHING or 20 s pass. After that a 5 s timer
 * copies the setup values into the combos on each tick. A selection change sends the matching
 * command with the chosen index. The ignoreEvents flag keeps sends from happening while the form
 * loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Teltavex
{
	public class TransitionAdvancedDlg : KMain.KDialog
	{
		private IContainer components;
		/// <summary>
		/// A WinForms timer, so its ticks run on the UI thread and can touch the combos directly.
		/// The constructor sets it to 5000 ms. It starts only when the wait loop finishes, and
		/// SetValueToDevice stops and restarts it around each send.
		/// </summary>
		private Timer refreshTimer = new Timer();
		private KMain.KControls.KButton okButton;
		private Panel panel1;
		private KMain.KControls.KCombo kComboTBarOptimization;
		private System.Windows.Forms.Label label2;
		private KMain.KControls.KCombo kComboChessboardMode;
		private System.Windows.Forms.Label label13;
		private KMain.KControls.KCombo kComboCornerMode;
		private System.Windows.Forms.Label label12;
		private KMain.KControls.KCombo kComboSquareMode;
		private System.Windows.Forms.Label label11;
		private KMain.KControls.KCombo kComboCircleMode;
		private System.Windows.Forms.Label label8;
		private KMain.KControls.KCombo kComboWipeMode;
		private System.Windows.Forms.Label label7;
		private KMain.KControls.KCombo kComboDiagonalMode;
		private System.Windows.Forms.Label label5;
		private KMain.KControls.KCombo kComboDamping;
		private System.Windows.Forms.Label label1;
		private KMain.KControls.KCombo kComboSpeed;
		private System.Windows.Forms.Label label6;
		private KComm.Connections.Connection connect;
		/// <summary>
		/// This class only ever writes NOTHING into the transition fields of this object. Real
		/// values must come from elsewhere before the wait loop can count them or the timer can
		/// show them.
		/// </summary>
		private DeviceSetup setup;
		/// <summary>
		/// True only while Load runs, so that setup work during loading cannot reach
		/// SetValueToDevice and send commands.
		/// </summary>
		private bool ignoreEvents = false;
		

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All nine combos share one SelectionChanged handler. The position of an item in each list
		/// is the value sent to the device. Speed is the exception and sends the index plus one, so
		/// "1" at index 0 sends 1.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new KMain.KControls.KButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.kComboTBarOptimization = new KMain.KControls.KCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.kComboChessboardMode = new KMain.KControls.KCombo();
			this.label13 = new System.Windows.Forms.Label();
			this.kComboCornerMode = new KMain.KControls.KCombo();
			this.label12 = new System.Windows.Forms.Label();
			this.kComboSquareMode = new KMain.KControls.KCombo();
			this.label11 = new System.Windows.Forms.Label();
			this.kComboCircleMode = new KMain.KControls.KCombo();
			this.label8 = new System.Windows.Forms.Label();
			this.kComboWipeMode = new KMain.KControls.KCombo();
			this.label7 = new System.Windows.Forms.Label();
			this.kComboDiagonalMode = new KMain.KControls.KCombo();
			this.label5 = new System.Windows.Forms.Label();
			this.kComboDamping = new KMain.KControls.KCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.kComboSpeed = new KMain.KControls.KCombo();
			this.label6 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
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
			this.okButton.Location = new System.Drawing.Point(264, 437);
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
			this.panel1.Controls.Add(this.kComboTBarOptimization);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.kComboChessboardMode);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.kComboCornerMode);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.kComboSquareMode);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.kComboCircleMode);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.kComboWipeMode);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.kComboDiagonalMode);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.kComboDamping);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.kComboSpeed);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Location = new System.Drawing.Point(13, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(361, 372);
			this.panel1.TabIndex = 57;
			// 
			// kComboTBarOptimization
			// 
			this.kComboTBarOptimization.BackColor = System.Drawing.Color.White;
			this.kComboTBarOptimization.IsEnabled = true;
			this.kComboTBarOptimization.ListItems.Add("Best Fit");
			this.kComboTBarOptimization.ListItems.Add("Letterbox");
			this.kComboTBarOptimization.ListItems.Add("Follow Output");
			this.kComboTBarOptimization.ListItems.Add("Virtual Wide");
			this.kComboTBarOptimization.ListItems.Add("Follow Input");
			this.kComboTBarOptimization.ListItems.Add("Custom");
			this.kComboTBarOptimization.Location = new System.Drawing.Point(163, 93);
			this.kComboTBarOptimization.Name = "kComboTBarOptimization";
			this.kComboTBarOptimization.Open = false;
			this.kComboTBarOptimization.SelectedIndex = -1;
			this.kComboTBarOptimization.SelectedItem = "";
			this.kComboTBarOptimization.ShowLines = 3;
			this.kComboTBarOptimization.Size = new System.Drawing.Size(174, 24);
			this.kComboTBarOptimization.TabIndex = 146;
			this.kComboTBarOptimization.TextBold = false;
			this.kComboTBarOptimization.TextSize = 8;
			this.kComboTBarOptimization.TextValue = "";
			this.kComboTBarOptimization.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboConf_SelectionChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.White;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label2.Location = new System.Drawing.Point(17, 95);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 145;
			this.label2.Text = "T-Bar Optimization";
			// 
			// kComboChessboardMode
			// 
			this.kComboChessboardMode.BackColor = System.Drawing.Color.White;
			this.kComboChessboardMode.IsEnabled = true;
			this.kComboChessboardMode.ListItems.Add("In");
			this.kComboChessboardMode.ListItems.Add("Out");
			this.kComboChessboardMode.Location = new System.Drawing.Point(163, 333);
			this.kComboChessboardMode.Name = "kComboChessboardMode";
			this.kComboChessboardMode.Open = false;
			this.kComboChessboardMode.SelectedIndex = -1;
			this.kComboChessboardMode.SelectedItem = "";
			this.kComboChessboardMode.ShowLines = 3;
			this.kComboChessboardMode.Size = new System.Drawing.Size(174, 24);
			this.kComboChessboardMode.TabIndex = 144;
			this.kComboChessboardMode.TextBold = false;
			this.kComboChessboardMode.TextSize = 8;
			this.kComboChessboardMode.TextValue = "";
			this.kComboChessboardMode.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboConf_SelectionChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.White;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label13.Location = new System.Drawing.Point(16, 335);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(135, 16);
			this.label13.TabIndex = 143;
			this.label13.Text = "Chessboard Mode";
			// 
			// kComboCornerMode
			// 
			this.kComboCornerMode.BackColor = System.Drawing.Color.White;
			this.kComboCornerMode.IsEnabled = true;
			this.kComboCornerMode.ListItems.Add("Top left");
			this.kComboCornerMode.ListItems.Add("Bottom left");
			this.kComboCornerMode.ListItems.Add("Top right");
			this.kComboCornerMode.ListItems.Add("Bottom right");
			this.kComboCornerMode.Location = new System.Drawing.Point(163, 293);
			this.kComboCornerMode.Name = "kComboCornerMode";
			this.kComboCornerMode.Open = false;
			this.kComboCornerMode.SelectedIndex = -1;
			this.kComboCornerMode.SelectedItem = "";
			this.kComboCornerMode.ShowLines = 3;
			this.kComboCornerMode.Size = new System.Drawing.Size(174, 24);
			this.kComboCornerMode.TabIndex = 142;
			this.kComboCornerMode.TextBold = false;
			this.kComboCornerMode.TextSize = 8;
			this.kComboCornerMode.TextValue = "";
			this.kComboCornerMode.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboConf_SelectionChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.White;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label12.Location = new System.Drawing.Point(15, 295);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(97, 16);
			this.label12.TabIndex = 141;
			this.label12.Text = "Corner Mode";
			// 
			// kComboSquareMode
			// 
			this.kComboSquareMode.BackColor = System.Drawing.Color.White;
			this.kComboSquareMode.IsEnabled = true;
			this.kComboSquareMode.ListItems.Add("In");
			this.kComboSquareMode.ListItems.Add("Out");
			this.kComboSquareMode.Location = new System.Drawing.Point(163, 253);
			this.kComboSquareMode.Name = "kComboSquareMode";
			this.kComboSquareMode.Open = false;
			this.kComboSquareMode.SelectedIndex = -1;
			this.kComboSquareMode.SelectedItem = "";
			this.kComboSquareMode.ShowLines = 3;
			this.kComboSquareMode.Size = new System.Drawing.Size(174, 24);
			this.kComboSquareMode.TabIndex = 140;
			this.kComboSquareMode.TextBold = false;
			this.kComboSquareMode.TextSize = 8;
			this.kComboSquareMode.TextValue = "";
			this.kComboSquareMode.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboConf_SelectionChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.White;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label11.Location = new System.Drawing.Point(15, 255);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(101, 16);
			this.label11.TabIndex = 139;
			this.label11.Text = "Square Mode";
			// 
			// kComboCircleMode
			// 
			this.kComboCircleMode.BackColor = System.Drawing.Color.White;
			this.kComboCircleMode.IsEnabled = true;
			this.kComboCircleMode.ListItems.Add("In");
			this.kComboCircleMode.ListItems.Add("Out");
			this.kComboCircleMode.Location = new System.Drawing.Point(163, 215);
			this.kComboCircleMode.Name = "kComboCircleMode";
			this.kComboCircleMode.Open = false;
			this.kComboCircleMode.SelectedIndex = -1;
			this.kComboCircleMode.SelectedItem = "";
			this.kComboCircleMode.ShowLines = 3;
			this.kComboCircleMode.Size = new System.Drawing.Size(174, 24);
			this.kComboCircleMode.TabIndex = 138;
			this.kComboCircleMode.TextBold = false;
			this.kComboCircleMode.TextSize = 8;
			this.kComboCircleMode.TextValue = "";
			this.kComboCircleMode.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboConf_SelectionChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.White;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label8.Location = new System.Drawing.Point(15, 215);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(91, 16);
			this.label8.TabIndex = 137;
			this.label8.Text = "Circle Mode";
			// 
			// kComboWipeMode
			// 
			this.kComboWipeMode.BackColor = System.Drawing.Color.White;
			this.kComboWipeMode.IsEnabled = true;
			this.kComboWipeMode.ListItems.Add("Left to right");
			this.kComboWipeMode.ListItems.Add("Right to left");
			this.kComboWipeMode.ListItems.Add("Up");
			this.kComboWipeMode.ListItems.Add("Down");
			this.kComboWipeMode.Location = new System.Drawing.Point(163, 173);
			this.kComboWipeMode.Name = "kComboWipeMode";
			this.kComboWipeMode.Open = false;
			this.kComboWipeMode.SelectedIndex = -1;
			this.kComboWipeMode.SelectedItem = "";
			this.kComboWipeMode.ShowLines = 3;
			this.kComboWipeMode.Size = new System.Drawing.Size(174, 24);
			this.kComboWipeMode.TabIndex = 136;
			this.kComboWipeMode.TextBold = false;
			this.kComboWipeMode.TextSize = 8;
			this.kComboWipeMode.TextValue = "";
			this.kComboWipeMode.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboConf_SelectionChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.White;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label7.Location = new System.Drawing.Point(17, 175);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(87, 16);
			this.label7.TabIndex = 135;
			this.label7.Text = "Wipe Mode";
			// 
			// kComboDiagonalMode
			// 
			this.kComboDiagonalMode.BackColor = System.Drawing.Color.White;
			this.kComboDiagonalMode.IsEnabled = true;
			this.kComboDiagonalMode.ListItems.Add("Top left");
			this.kComboDiagonalMode.ListItems.Add("Bottom left");
			this.kComboDiagonalMode.ListItems.Add("Top right");
			this.kComboDiagonalMode.ListItems.Add("Bottom right");
			this.kComboDiagonalMode.Location = new System.Drawing.Point(163, 133);
			this.kComboDiagonalMode.Name = "kComboDiagonalMode";
			this.kComboDiagonalMode.Open = false;
			this.kComboDiagonalMode.SelectedIndex = -1;
			this.kComboDiagonalMode.SelectedItem = "";
			this.kComboDiagonalMode.ShowLines = 3;
			this.kComboDiagonalMode.Size = new System.Drawing.Size(174, 24);
			this.kComboDiagonalMode.TabIndex = 134;
			this.kComboDiagonalMode.TextBold = false;
			this.kComboDiagonalMode.TextSize = 8;
			this.kComboDiagonalMode.TextValue = "";
			this.kComboDiagonalMode.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboConf_SelectionChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.White;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label5.Location = new System.Drawing.Point(17, 135);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(114, 16);
			this.label5.TabIndex = 133;
			this.label5.Text = "Diagonal Mode";
			// 
			// kComboDamping
			// 
			this.kComboDamping.BackColor = System.Drawing.Color.White;
			this.kComboDamping.IsEnabled = true;
			this.kComboDamping.ListItems.Add("0");
			this.kComboDamping.ListItems.Add("1");
			this.kComboDamping.ListItems.Add("2");
			this.kComboDamping.ListItems.Add("3");
			this.kComboDamping.ListItems.Add("4");
			this.kComboDamping.Location = new System.Drawing.Point(163, 53);
			this.kComboDamping.Name = "kComboDamping";
			this.kComboDamping.Open = false;
			this.kComboDamping.SelectedIndex = -1;
			this.kComboDamping.SelectedItem = "";
			this.kComboDamping.ShowLines = 3;
			this.kComboDamping.Size = new System.Drawing.Size(174, 24);
			this.kComboDamping.TabIndex = 132;
			this.kComboDamping.TextBold = false;
			this.kComboDamping.TextSize = 8;
			this.kComboDamping.TextValue = "";
			this.kComboDamping.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboConf_SelectionChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label1.Location = new System.Drawing.Point(17, 55);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 16);
			this.label1.TabIndex = 131;
			this.label1.Text = "Damping";
			// 
			// kComboSpeed
			// 
			this.kComboSpeed.BackColor = System.Drawing.Color.White;
			this.kComboSpeed.IsEnabled = true;
			this.kComboSpeed.ListItems.Add("1");
			this.kComboSpeed.ListItems.Add("2");
			this.kComboSpeed.ListItems.Add("3");
			this.kComboSpeed.ListItems.Add("4");
			this.kComboSpeed.ListItems.Add("5");
			this.kComboSpeed.Location = new System.Drawing.Point(163, 13);
			this.kComboSpeed.Name = "kComboSpeed";
			this.kComboSpeed.Open = false;
			this.kComboSpeed.SelectedIndex = -1;
			this.kComboSpeed.SelectedItem = "";
			this.kComboSpeed.ShowLines = 3;
			this.kComboSpeed.Size = new System.Drawing.Size(174, 24);
			this.kComboSpeed.TabIndex = 130;
			this.kComboSpeed.TextBold = false;
			this.kComboSpeed.TextSize = 8;
			this.kComboSpeed.TextValue = "";
			this.kComboSpeed.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboConf_SelectionChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.White;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label6.Location = new System.Drawing.Point(17, 15);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 16);
			this.label6.TabIndex = 129;
			this.label6.Text = "Speed";
			// 
			// TransitionAdvancedDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(386, 486);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.okButton);
			this.Name = "TransitionAdvancedDlg";
			this.ShowTitleIcon = false;
			this.Text = "Transition Parameters";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransitionAdvancedDlg_FormClosing);
			this.Load += new System.EventHandler(this.TransitionAdvancedDlg_Load);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		public TransitionAdvancedDlg(KComm.Connections.Connection conn, DeviceSetup deviceSetup)
		{
			this.InitializeComponent();
			this.connect = conn;
			this.setup = deviceSetup;
			// With this 5000 ms interval, a value arriving in setup appears in the combos up to 5
			// s later.
			this.refreshTimer.Interval = 5000;
			this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
		}

		private void TransitionAdvancedDlg_Load(object sender, EventArgs e)
		{
			this.ignoreEvents = true;
			this.kComboSpeed.InitItems();
			this.kComboDamping.InitItems();
			this.kComboChessboardMode.InitItems();
			this.kComboCircleMode.InitItems();
			this.kComboCornerMode.InitItems();
			this.kComboDiagonalMode.InitItems();
			this.kComboSpeed.InitItems();
			this.kComboSquareMode.InitItems();
			this.kComboTBarOptimization.InitItems();
			this.kComboWipeMode.InitItems();
			// Polling must be set up before waiting, because the wait loop only ends early once
			// polled replies have filled all nine setup fields.
			this.initCycleSender();
			this.waitForData();

			this.ignoreEvents = false;
		}

		private void initCycleSender()
		{
			// Sending is off while the queue is emptied and refilled, and turns back on only after
			// the interval is set.
			this.connect.CycleSender.setEnable(false);
			this.connect.CycleSender.clearSendQueue();
			
                // One read per combo. These are the same nine command names that
                // kComboConf_SelectionChanged uses for writing.
                this.connect.CycleSender.addCommandToSendQueue("TRANSITION_SPEED", true);
                this.connect.CycleSender.addCommandToSendQueue("TRANSITION_DAMPING", true);
                this.connect.CycleSender.addCommandToSendQueue("EFFECT_DIAGONAL_OPTION", true);
                this.connect.CycleSender.addCommandToSendQueue("EFFECT_WIPE_OPTION", true);
                this.connect.CycleSender.addCommandToSendQueue("EFFECT_CIRCLE_OPTION", true);
                this.connect.CycleSender.addCommandToSendQueue("EFFECT_SQUARE_OPTION", true);
                this.connect.CycleSender.addCommandToSendQueue("EFFECT_CORNER_OPTION", true);
                this.connect.CycleSender.addCommandToSendQueue("EFFECT_CHESSBOARD_OPTION", true);
                this.connect.CycleSender.addCommandToSendQueue("TBAR_OPTIMIZATION", true);
			
			this.connect.CycleSender.setSendInterval(500);
			this.connect.CycleSender.setEnable(true);
		}
		
		private void waitForData()
		{
			this.Cursor = Cursors.WaitCursor;
			// Resetting to NOTHING first stops stale values from an earlier session from counting
			// in waitLoop.
			this.clearValues();
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += new DoWorkEventHandler(this.waitLoop);
			backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.setCursorDefault);
			backgroundWorker.RunWorkerAsync();
			// The panel stays disabled until the first refresh tick runs LoadValuesFromSetup,
			// which happens at least 5 s after the wait ends.
			this.panel1.Enabled = false;
		}

		private void setCursorDefault(object sender, RunWorkerCompletedEventArgs e)
		{
			// If the form has been hidden or closed during the wait, the timer is not started.
			// FormClosing has already stopped it.
			if (this.Visible)
				this.refreshTimer.Start();
		}

		private void clearValues()
		{
			this.setup.TransitionSpeed = (int)DeviceSetup.BoolState.NOTHING;
            this.setup.TransitionDamping = (int)DeviceSetup.BoolState.NOTHING;
            this.setup.TransitionTBarOptimizationOption = (int)DeviceSetup.BoolState.NOTHING;
            this.setup.TransitionDiagonalOption = (int)DeviceSetup.BoolState.NOTHING;
            this.setup.TransitionWipeOption = (int)DeviceSetup.BoolState.NOTHING;
            this.setup.TransitionCircleOption = (int)DeviceSetup.BoolState.NOTHING;
            this.setup.TransitionSquareOption = (int)DeviceSetup.BoolState.NOTHING;
            this.setup.TransitionCornerOption = (int)DeviceSetup.BoolState.NOTHING;
            this.setup.TransitionChessboardOption = (int)DeviceSetup.BoolState.NOTHING;
		}

		private void waitLoop(object sender, DoWorkEventArgs e)
		{
			// The loop has a 20 s deadline. It also stops as soon as the window handle is gone,
			// for example after the form closes.
			DateTime waitEnd = DateTime.Now.AddMilliseconds(20000);
			while (this.IsHandleCreated && DateTime.Now < waitEnd)
			{
				Cursor.Current = Cursors.WaitCursor;
				int count = 0;
				// A field counts as received once its value is above NOTHING. The same test is
				// repeated for all nine fields.
				if (this.setup.TransitionSpeed > (int)DeviceSetup.BoolState.NOTHING)
				{
					count++;
				}
				if (this.setup.TransitionDamping > (int)DeviceSetup.BoolState.NOTHING)
				{
					count++;
				}
                if (this.setup.TransitionTBarOptimizationOption > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
				if (this.setup.TransitionDiagonalOption > (int)DeviceSetup.BoolState.NOTHING)
				{
					count++;
				}
				if (this.setup.TransitionWipeOption > (int)DeviceSetup.BoolState.NOTHING)
				{
					count++;
				}
				if (this.setup.TransitionCircleOption > (int)DeviceSetup.BoolState.NOTHING)
				{
					count++;
				}
				if (this.setup.TransitionSquareOption > (int)DeviceSetup.BoolState.NOTHING)
				{
					count++;
				}
				if (this.setup.TransitionCornerOption > (int)DeviceSetup.BoolState.NOTHING)
				{
					count++;
				}
				if (this.setup.TransitionChessboardOption > (int)DeviceSetup.BoolState.NOTHING)
				{
					count++;
				}
				// The loop ends early only when all nine fields have arrived. Otherwise it checks
				// again every 400 ms, which gives roughly 50 checks before the deadline.
				if (count == 9)
				{
					break;
				}
				System.Threading.Thread.Sleep(400);
			}
		}

		private void refreshTimer_Tick(object sender, EventArgs e)
		{
			this.LoadValuesFromSetup();
		}

		/// <summary>
		/// For each field, ERROR disables its combo and any other value enables it and selects an
		/// item. Speed is stored 1-based, so a stored 3 selects index 2, the item "3". The other
		/// fields are used as the index directly.
		/// </summary>
		private void LoadValuesFromSetup()
		{
			if (this.setup == null)
			{
				return;
			}
			// An exception from any combo skips the combos after it. The cursor and panel are
			// still restored below because the catch swallows the exception.
			try
			{
				if (this.setup.TransitionSpeed == (int)DeviceSetup.BoolState.ERROR)
				{
					this.kComboSpeed.IsEnabled = false;
				}
				else
				{
					this.kComboSpeed.IsEnabled = true;
					this.kComboSpeed.setSelectedItem(this.setup.TransitionSpeed - 1, true);
				}
				if (this.setup.TransitionDamping == (int)DeviceSetup.BoolState.ERROR)
				{
					this.kComboDamping.IsEnabled = false;
				}
				else
				{
					this.kComboDamping.IsEnabled = true;
					this.kComboDamping.setSelectedItem(this.setup.TransitionDamping, true);
				}
                if (this.setup.TransitionTBarOptimizationOption == (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kComboTBarOptimization.IsEnabled = false;
                }
                else
                {
                    this.kComboTBarOptimization.IsEnabled = true;
                    this.kComboTBarOptimization.setSelectedItem(this.setup.TransitionTBarOptimizationOption, true);
                }
				if (this.setup.TransitionDiagonalOption == (int)DeviceSetup.BoolState.ERROR)
				{
					this.kComboDiagonalMode.IsEnabled = false;
				}
				else
				{
					this.kComboDiagonalMode.IsEnabled = true;
					this.kComboDiagonalMode.setSelectedItem(this.setup.TransitionDiagonalOption, true);
				}
				if (this.setup.TransitionWipeOption == (int)DeviceSetup.BoolState.ERROR)
				{
					this.kComboWipeMode.IsEnabled = false;
				}
				else
				{
					this.kComboWipeMode.IsEnabled = true;
					this.kComboWipeMode.setSelectedItem(this.setup.TransitionWipeOption, true);
				}
				if (this.setup.TransitionCircleOption == (int)DeviceSetup.BoolState.ERROR)
				{
					this.kComboCircleMode.IsEnabled = false;
				}
				else
				{
					this.kComboCircleMode.IsEnabled = true;
					this.kComboCircleMode.setSelectedItem(this.setup.TransitionCircleOption, true);
				}
				if (this.setup.TransitionSquareOption == (int)DeviceSetup.BoolState.ERROR)
				{
					this.kComboSquareMode.IsEnabled = false;
				}
				else
				{
					this.kComboSquareMode.IsEnabled = true;
					this.kComboSquareMode.setSelectedItem(this.setup.TransitionSquareOption, true);
				}
				if (this.setup.TransitionCornerOption == (int)DeviceSetup.BoolState.ERROR)
				{
					this.kComboCornerMode.IsEnabled = false;
				}
				else
				{
					this.kComboCornerMode.IsEnabled = true;
					this.kComboCornerMode.setSelectedItem(this.setup.TransitionCornerOption, true);
				}
				if (this.setup.TransitionChessboardOption == (int)DeviceSetup.BoolState.ERROR)
				{
					this.kComboChessboardMode.IsEnabled = false;
				}
				else
				{
					this.kComboChessboardMode.IsEnabled = true;
					this.kComboChessboardMode.setSelectedItem(this.setup.TransitionChessboardOption, true);
				}
			}
			catch (Exception)
			{
			}
			// This ends the base dialog's busy indicator if one is running, since it can be left
			// on by the wait.
			if (base.IsAsyncBusy)
			{
				base.EndSandClock();
			}
			this.Cursor = Cursors.Default;
			this.panel1.Enabled = true;
		}

		/// <summary>
		/// The timer is stopped before the send and started again after it. This keeps a refresh
		/// from firing during the send and pushes the next one a full interval later.
		/// </summary>
		private void SetValueToDevice(string commandName, string value)
		{
			if (this.ignoreEvents)
			{
				return;
			}
			this.refreshTimer.Stop();
			this.connect.SendCommand(commandName, new string[]
			{
				value
			}, false);
			this.refreshTimer.Start();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Each combo is matched by reference, and each branch returns, so one event sends at most
		/// one command. Speed sends SelectedIndex + 1 to undo the 1-based storage that
		/// LoadValuesFromSetup reads. The others send SelectedIndex as it is.
		/// </summary>
		private void kComboConf_SelectionChanged(object sender, string itemText)
		{
			if (sender == this.kComboSpeed)
			{
				this.SetValueToDevice("TRANSITION_SPEED", (this.kComboSpeed.SelectedIndex + 1).ToString());
				return;
			}
			if (sender == this.kComboDamping)
			{
				this.SetValueToDevice("TRANSITION_DAMPING", this.kComboDamping.SelectedIndex.ToString());
				return;
			}
			if (sender == this.kComboCornerMode)
			{
				this.SetValueToDevice("EFFECT_CORNER_OPTION", this.kComboCornerMode.SelectedIndex.ToString());
				return;
			}
			if (sender == this.kComboDiagonalMode)
			{
				this.SetValueToDevice("EFFECT_DIAGONAL_OPTION", this.kComboDiagonalMode.SelectedIndex.ToString());
				return;
			}
			if (sender == this.kComboSquareMode)
			{
				this.SetValueToDevice("EFFECT_SQUARE_OPTION", this.kComboSquareMode.SelectedIndex.ToString());
				return;
			}

            if (sender == this.kComboTBarOptimization)
            {
                this.SetValueToDevice("TBAR_OPTIMIZATION", this.kComboTBarOptimization.SelectedIndex.ToString());
                return;
            }

			if (sender == this.kComboWipeMode)
			{
				this.SetValueToDevice("EFFECT_WIPE_OPTION", this.kComboWipeMode.SelectedIndex.ToString());
				return;
			}
			if (sender == this.kComboCircleMode)
			{
				this.SetValueToDevice("EFFECT_CIRCLE_OPTION", this.kComboCircleMode.SelectedIndex.ToString());
				return;
			}
			if (sender == this.kComboChessboardMode)
			{
				this.SetValueToDevice("EFFECT_CHESSBOARD_OPTION", this.kComboChessboardMode.SelectedIndex.ToString());
			}
		}

		/// <summary>
		/// Closing stops the polling and the refresh timer. A running wait loop ends by itself once
		/// the handle is destroyed.
		/// </summary>
		private void TransitionAdvancedDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.connect.CycleSender.setEnable(false);
			this.refreshTimer.Stop();
		}
	}
}
