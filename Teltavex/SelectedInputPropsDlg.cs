/*
 * Shows and edits the input properties of one output: type, video standard, H and V position,
 * frequency and phase. On load it clears those six values in the DeviceSetup it was given and
 * queues six repeating queries on the connection's CycleSender. A background worker then waits
 * until all six hold received values or the wait ends. The controls are then filled from the
 * setup, and a 5 s timer fills them again. The dialog itself never writes answers into the setup;
 * it only reads them. A change the user makes to a control goes to the device at once. Changes
 * made by loading are held back by ignoreEvents.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using KComm.Connections;
using KMain;
using KMain.KControls;

namespace Teltavex
{
    /// <summary>
    /// Selected input properties dialog for the preview or program output.
    /// </summary>
    public class SelectedInputPropsDlg : KDialog
    {
        private void InitializeComponent()
        {
            this.okButton = new KMain.KControls.KButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.kComboInputType = new KMain.KControls.KCombo();
            this.kComboVideoStandard = new KMain.KControls.KCombo();
            this.kSliderHPosition = new KMain.KControls.KSlider();
            this.kSliderVPosition = new KMain.KControls.KSlider();
            this.kSliderFrequency = new KMain.KControls.KSlider();
            this.kSliderPhase = new KMain.KControls.KSlider();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.ButtonText = "Close";
            this.okButton.Location = new System.Drawing.Point(287, 282);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 26);
            this.okButton.TabIndex = 56;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.kComboInputType);
            this.panel1.Controls.Add(this.kComboVideoStandard);
            this.panel1.Controls.Add(this.kSliderHPosition);
            this.panel1.Controls.Add(this.kSliderVPosition);
            this.panel1.Controls.Add(this.kSliderFrequency);
            this.panel1.Controls.Add(this.kSliderPhase);
            addLabel("Input Type", 9);
            addLabel("Video Standard", 44);
            addLabel("H-Position", 79);
            addLabel("V-Position", 114);
            addLabel("Frequency", 149);
            addLabel("Phase", 184);
            this.panel1.Location = new System.Drawing.Point(12, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(367, 223);
            this.panel1.TabIndex = 57;
            // 
            // kComboInputType
            // 
            this.kComboInputType.BackColor = System.Drawing.Color.White;
            this.kComboInputType.ListItems.Add("CV");
            this.kComboInputType.ListItems.Add("YC");
            this.kComboInputType.ListItems.Add("Component");
            this.kComboInputType.ListItems.Add("VGA");
            this.kComboInputType.ListItems.Add("DVI");
            this.kComboInputType.ListItems.Add("HDMI");
            this.kComboInputType.Location = new System.Drawing.Point(123, 8);
            this.kComboInputType.Name = "kComboInputType";
            this.kComboInputType.Size = new System.Drawing.Size(174, 24);
            this.kComboInputType.TabIndex = 1;
            this.kComboInputType.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboInputType_SelectionChanged);
            // 
            // kComboVideoStandard
            // 
            this.kComboVideoStandard.BackColor = System.Drawing.Color.White;
            this.kComboVideoStandard.ListItems.Add("Auto");
            this.kComboVideoStandard.ListItems.Add("NTSC");
            this.kComboVideoStandard.ListItems.Add("PAL");
            this.kComboVideoStandard.ListItems.Add("PAL-M");
            this.kComboVideoStandard.ListItems.Add("PAL-N");
            this.kComboVideoStandard.ListItems.Add("NTSC 4.43");
            this.kComboVideoStandard.ListItems.Add("SECAM");
            this.kComboVideoStandard.Location = new System.Drawing.Point(123, 43);
            this.kComboVideoStandard.Name = "kComboVideoStandard";
            this.kComboVideoStandard.Size = new System.Drawing.Size(174, 24);
            this.kComboVideoStandard.TabIndex = 2;
            this.kComboVideoStandard.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboVideoStandard_SelectionChanged);
            // 
            // kSliderHPosition
            // 
            this.kSliderHPosition.Location = new System.Drawing.Point(123, 80);
            this.kSliderHPosition.Max = 50;
            this.kSliderHPosition.Min = -50;
            this.kSliderHPosition.Name = "kSliderHPosition";
            this.kSliderHPosition.Size = new System.Drawing.Size(173, 20);
            this.kSliderHPosition.TabIndex = 3;
            this.kSliderHPosition.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHPosition_levelValueChange);
            // 
            // kSliderVPosition
            // 
            this.kSliderVPosition.Location = new System.Drawing.Point(123, 115);
            this.kSliderVPosition.Max = 50;
            this.kSliderVPosition.Min = -50;
            this.kSliderVPosition.Name = "kSliderVPosition";
            this.kSliderVPosition.Size = new System.Drawing.Size(173, 20);
            this.kSliderVPosition.TabIndex = 4;
            this.kSliderVPosition.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderVPosition_levelValueChange);
            // 
            // kSliderFrequency
            // 
            this.kSliderFrequency.Location = new System.Drawing.Point(123, 150);
            this.kSliderFrequency.Max = 50;
            this.kSliderFrequency.Min = -50;
            this.kSliderFrequency.Name = "kSliderFrequency";
            this.kSliderFrequency.Size = new System.Drawing.Size(173, 20);
            this.kSliderFrequency.TabIndex = 5;
            this.kSliderFrequency.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderFrequency_levelValueChange);
            // 
            // kSliderPhase
            // 
            this.kSliderPhase.Location = new System.Drawing.Point(123, 185);
            this.kSliderPhase.Max = 31;
            this.kSliderPhase.Min = 0;
            this.kSliderPhase.Name = "kSliderPhase";
            this.kSliderPhase.Size = new System.Drawing.Size(173, 20);
            this.kSliderPhase.TabIndex = 6;
            this.kSliderPhase.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderPhase_levelValueChange);
            // 
            // SelectedInputPropsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 320);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.panel1);
            this.Name = "SelectedInputPropsDlg";
            this.ShowIcon = false;
            this.ShowTitleIcon = false;
            this.Text = "Selected Input Properties";
            this.Load += new System.EventHandler(this.SelectedInputPropsDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectedInputPropsDlg_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Labels sit at x 3 on the same rows as their controls, which are 35 pixels apart starting
        /// at 9.
        /// </summary>
        private void addLabel(string text, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.BackColor = System.Drawing.Color.White;
            label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            label.Location = new System.Drawing.Point(3, y);
            label.Text = text;
            this.panel1.Controls.Add(label);
        }

        private KButton okButton;
        private Panel panel1;
        private KCombo kComboInputType;
        private KCombo kComboVideoStandard;
        private KSlider kSliderHPosition;
        private KSlider kSliderVPosition;
        private KSlider kSliderFrequency;
        private KSlider kSliderPhase;

        private Connection connect;
        private DeviceSetup setup;
        private OutputType dlgType = OutputType.PREVIEW;
        /// <summary>
        /// While true, control events caused by loading values are not sent to the device.
        /// </summary>
        private bool ignoreEvents = false;
        private PrevProg prevProg;

        /// <summary>
        /// This is a Windows Forms timer, so its Tick and the reload run on the UI thread.
        /// </summary>
        System.Windows.Forms.Timer refreshTimer = new System.Windows.Forms.Timer();

        public SelectedInputPropsDlg(OutputType type, Connection conn, DeviceSetup deviceSetup)
        {
            InitializeComponent();
            connect = conn;
            setup = deviceSetup;
            prevProg = new PrevProg(connect, setup);
            dlgType = type;
            refreshTimer.Interval = 5000;
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
        }

        private void SelectedInputPropsDlg_Load(object sender, EventArgs e)
        {
            // Filling the combo items can raise selection events, which must not be sent as user
            // changes.
            ignoreEvents = true;
            kComboInputType.InitItems();
            kComboVideoStandard.InitItems();
            if (dlgType == OutputType.PREVIEW)
            {
                Text = "Preview Selected Input Properties";
            }
            else
            {
                Text = "Program Selected Input Properties";
            }
            InitSandClock();
            BeginSandClock(200, 20000);
            // The values are cleared before the queries are queued, so an earlier answer cannot
            // satisfy the wait.
            waitForData();
            initCycleSender();
            ignoreEvents = false;
        }

        /// <summary>
        /// The sender is disabled before its queue is cleared and refilled, then enabled again with
        /// a 400 ms interval. Any commands queued before are dropped.
        /// </summary>
        private void initCycleSender()
        {
            connect.CycleSender.setEnable(false);
            connect.CycleSender.clearSendQueue();
            prevProg.sendQaddByType(dlgType, "INPUT_TYPE", true);
            prevProg.sendQaddByType(dlgType, "INPUT_VIDEO_STANDARD", true);
            prevProg.sendQaddByType(dlgType, "INPUT_H_POSITION", true);
            prevProg.sendQaddByType(dlgType, "INPUT_V_POSITION", true);
            prevProg.sendQaddByType(dlgType, "INPUT_FREQUENCY", true);
            prevProg.sendQaddByType(dlgType, "INPUT_PHASE", true);
            connect.CycleSender.setSendInterval(400);
            connect.CycleSender.setEnable(true);
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            LoadValuesFromSetup();
        }

        private void waitForData()
        {
            panel1.Enabled = false;
            Cursor = Cursors.WaitCursor;
            clearValues();

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(waitLoop);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(setCursorDefault);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. A dialog that has already closed is left
        /// alone. The reload timer starts only from here.
        /// </summary>
        private void setCursorDefault(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed) return;
            LoadValuesFromSetup();
            refreshTimer.Start();
        }

        private void clearValues()
        {
            DeviceSetup.OutputParameters p = prevProg.getOutputSetupByOutputType(dlgType);
            p.Input_Type = (int)DeviceSetup.BoolState.NOTHING;
            p.Input_VideoStandard = (int)DeviceSetup.BoolState.NOTHING;
            p.Input_HPosition = (int)DeviceSetup.BoolState.NOTHING;
            p.Input_VPosition = (int)DeviceSetup.BoolState.NOTHING;
            p.Input_Frequency = (int)DeviceSetup.BoolState.NOTHING;
            p.Input_Phase = (int)DeviceSetup.BoolState.NOTHING;
        }

        /// <summary>
        /// Checks every 400 ms and stops once all six values are above NOTHING, after 20000 ms, or
        /// when the dialog is disposed. Sleeping blocks only the worker thread.
        /// </summary>
        private void waitLoop(object sender, DoWorkEventArgs e)
        {
            DeviceSetup.OutputParameters p = prevProg.getOutputSetupByOutputType(dlgType);
            DateTime waitEnd = DateTime.Now.AddMilliseconds(20000); // as long as the sand clock
            while (!IsDisposed && DateTime.Now < waitEnd)
            {
                if (p.Input_Type > (int)DeviceSetup.BoolState.NOTHING && p.Input_VideoStandard > (int)DeviceSetup.BoolState.NOTHING
                    && p.Input_HPosition > (int)DeviceSetup.BoolState.NOTHING && p.Input_VPosition > (int)DeviceSetup.BoolState.NOTHING
                    && p.Input_Frequency > (int)DeviceSetup.BoolState.NOTHING && p.Input_Phase > (int)DeviceSetup.BoolState.NOTHING)
                    break;
                Thread.Sleep(400);
            }
        }

        private void LoadValuesFromSetup()
        {
            if (setup == null) return;
            DeviceSetup.OutputParameters p = prevProg.getOutputSetupByOutputType(dlgType);
            ignoreEvents = true;
            // Control errors are swallowed, so ignoreEvents is still cleared and the panel is
            // still enabled.
            try
            {
                loadCombo(kComboInputType, p.Input_Type);
                loadCombo(kComboVideoStandard, p.Input_VideoStandard);
                loadSlider(kSliderHPosition, p.Input_HPosition);
                loadSlider(kSliderVPosition, p.Input_VPosition);
                loadSlider(kSliderFrequency, p.Input_Frequency);
                loadSlider(kSliderPhase, p.Input_Phase);
            }
            catch (Exception)
            {
            }
            ignoreEvents = false;
            // The sand clock may have run out on its own, so it is ended only while still running.
            if (IsAsyncBusy)
            {
                EndSandClock();
            }
            Cursor = Cursors.Default;
            panel1.Enabled = true;
        }

        private void loadCombo(KCombo combo, int value)
        {
            // A value at or below ERROR disables the control and leaves its selection as it was. A
            // matching selection is not set again.
            combo.IsEnabled = value > (int)DeviceSetup.BoolState.ERROR;
            if (value > (int)DeviceSetup.BoolState.ERROR && combo.SelectedIndex != value)
            {
                combo.setSelectedItem(value, true);
            }
        }

        private void loadSlider(KSlider slider, int value)
        {
            slider.IsEnabled = value > (int)DeviceSetup.BoolState.ERROR;
            if (value > (int)DeviceSetup.BoolState.ERROR && slider.Level != value)
            {
                slider.setLevel(value);
            }
        }

        private void SetValueToDevice(string commandName, string value)
        {
            if (ignoreEvents) return;
            // Stopping and restarting the timer puts off the next reload by a full 5 s after each
            // change, so a stored value does not snap the control back while the device answer is
            // still coming.
            refreshTimer.Stop();
            prevProg.sendCommandByOutputType(dlgType, commandName, new string[] { value }, false);
            refreshTimer.Start();
        }

        private void kComboInputType_SelectionChanged(object sender, string itemText)
        {
            // The device value for the input type and the video standard is the combo's item
            // index.
            SetValueToDevice("INPUT_TYPE", kComboInputType.SelectedIndex.ToString());
        }

        private void kComboVideoStandard_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("INPUT_VIDEO_STANDARD", kComboVideoStandard.SelectedIndex.ToString());
        }

        private void kSliderHPosition_levelValueChange(int level)
        {
            SetValueToDevice("INPUT_H_POSITION", level.ToString());
        }

        private void kSliderVPosition_levelValueChange(int level)
        {
            SetValueToDevice("INPUT_V_POSITION", level.ToString());
        }

        private void kSliderFrequency_levelValueChange(int level)
        {
            SetValueToDevice("INPUT_FREQUENCY", level.ToString());
        }

        private void kSliderPhase_levelValueChange(int level)
        {
            SetValueToDevice("INPUT_PHASE", level.ToString());
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SelectedInputPropsDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the repeating queries for this dialog; the queue is left as it is until the
            // next initCycleSender clears it.
            connect.CycleSender.setEnable(false);
            refreshTimer.Dispose();
        }
    }
}
