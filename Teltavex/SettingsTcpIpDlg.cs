/*
 * Shows and edits a device's TCP/IP settings: DHCP, IP address, subnet mask and gateway. On load
 * it clears those four fields of the shared DeviceSetup and queues four read commands on the
 * connection's cycle sender, repeated every 400 ms. A background worker polls the fields for up to
 * 20 seconds until all are non-null, then fills the controls. Apply sends each value back, then an
 * apply command, and closes; closing stops the cycle sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using KComm;
using KComm.Connections;
using KMain;
using KMain.KControls;

namespace Teltavex
{
    public class SettingsTcpIpDlg : KDialog
    {

        #region Init/Dispose

        private IContainer components = null;
        private KButton okButton;
        private Panel panel1;
        private Label label6;
        private Label label3;
        private Label label2;
        private Label label4;
        private KEditIp kEditIpAddress;
        private KEditIp kEditIpGateway;
        private KEditIp kEditIpSubMask;
        private CheckBox chkBoxDHCP;
        private KButton kBtnApply;

        private Connection connect;
        private DeviceSetup setup;
        /// <summary>
        /// True only while the Load handler runs; while set, SetValueToDevice drops every command.
        /// </summary>
        private bool ignoreEvents;

        Timer refreshTimer = new Timer();

        public SettingsTcpIpDlg(Connection conn, DeviceSetup deviceSetup)
        {
            InitializeComponent();
            this.connect = conn;
            this.setup = deviceSetup;

            // The 5-second timer is only set up here; it runs only once something sets Enabled to
            // true.
            refreshTimer.Interval = 5000;
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.okButton = new KButton();
            this.panel1 = new Panel();
            this.kEditIpAddress = new KEditIp();
            this.kEditIpGateway = new KEditIp();
            this.kEditIpSubMask = new KEditIp();
            this.chkBoxDHCP = new CheckBox();
            this.label6 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.kBtnApply = new KButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.BackColor = System.Drawing.Color.Transparent;
            this.okButton.ButtonBorderColor = System.Drawing.Color.White;
            this.okButton.ButtonEnabled = true;
            this.okButton.ButtonText = "Close";
            this.okButton.DrawImage = false;
            this.okButton.Image = null;
            this.okButton.ImagePosition = new System.Drawing.Point(0, 0);
            this.okButton.Location = new System.Drawing.Point(199, 175);
            this.okButton.Name = "okButton";
            this.okButton.Seleceted = false;
            this.okButton.SelecetedImage = null;
            this.okButton.SelectOnClick = false;
            this.okButton.Size = new System.Drawing.Size(85, 26);
            this.okButton.TabIndex = 56;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.kEditIpAddress);
            this.panel1.Controls.Add(this.kEditIpGateway);
            this.panel1.Controls.Add(this.kEditIpSubMask);
            this.panel1.Controls.Add(this.chkBoxDHCP);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(13, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(273, 119);
            this.panel1.TabIndex = 57;
            // 
            // kEditIpAddress
            // 
            this.kEditIpAddress.ControlEnable = true;
            this.kEditIpAddress.EditText = "000.000.000.000";
            this.kEditIpAddress.Location = new System.Drawing.Point(139, 5);
            this.kEditIpAddress.MarkOnEdit = false;
            this.kEditIpAddress.Name = "kEditIpAddress";
            this.kEditIpAddress.Size = new System.Drawing.Size(128, 25);
            this.kEditIpAddress.TabIndex = 133;
            this.kEditIpAddress.TextWasChanged = false;
            // 
            // kEditIpGateway
            // 
            this.kEditIpGateway.ControlEnable = true;
            this.kEditIpGateway.EditText = "000.000.000.000";
            this.kEditIpGateway.Location = new System.Drawing.Point(139, 67);
            this.kEditIpGateway.MarkOnEdit = false;
            this.kEditIpGateway.Name = "kEditIpGateway";
            this.kEditIpGateway.Size = new System.Drawing.Size(128, 25);
            this.kEditIpGateway.TabIndex = 132;
            this.kEditIpGateway.TextWasChanged = false;
            // 
            // kEditIpSubMask
            // 
            this.kEditIpSubMask.ControlEnable = true;
            this.kEditIpSubMask.EditText = "000.000.000.000";
            this.kEditIpSubMask.Location = new System.Drawing.Point(139, 36);
            this.kEditIpSubMask.MarkOnEdit = false;
            this.kEditIpSubMask.Name = "kEditIpSubMask";
            this.kEditIpSubMask.Size = new System.Drawing.Size(128, 25);
            this.kEditIpSubMask.TabIndex = 132;
            this.kEditIpSubMask.TextWasChanged = false;
            // 
            // chkBoxDHCP
            // 
            this.chkBoxDHCP.AutoSize = true;
            this.chkBoxDHCP.Location = new System.Drawing.Point(139, 101);
            this.chkBoxDHCP.Name = "chkBoxDHCP";
            this.chkBoxDHCP.Size = new System.Drawing.Size(15, 14);
            this.chkBoxDHCP.TabIndex = 130;
            this.chkBoxDHCP.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.Location = new System.Drawing.Point(3, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 16);
            this.label6.TabIndex = 115;
            this.label6.Text = "DHCP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(3, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 16);
            this.label3.TabIndex = 114;
            this.label3.Text = "Subnet Mask";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 16);
            this.label2.TabIndex = 113;
            this.label2.Text = "IP Address";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(3, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 16);
            this.label4.TabIndex = 119;
            this.label4.Text = "Gateway";
            // 
            // kBtnApply
            // 
            this.kBtnApply.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.kBtnApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.kBtnApply.BackColor = System.Drawing.Color.Transparent;
            this.kBtnApply.ButtonBorderColor = System.Drawing.Color.White;
            this.kBtnApply.ButtonEnabled = true;
            this.kBtnApply.ButtonText = "Apply";
            this.kBtnApply.DrawImage = false;
            this.kBtnApply.Image = null;
            this.kBtnApply.ImagePosition = new System.Drawing.Point(0, 0);
            this.kBtnApply.Location = new System.Drawing.Point(13, 175);
            this.kBtnApply.Name = "kBtnApply";
            this.kBtnApply.Seleceted = false;
            this.kBtnApply.SelecetedImage = null;
            this.kBtnApply.SelectOnClick = false;
            this.kBtnApply.Size = new System.Drawing.Size(85, 26);
            this.kBtnApply.TabIndex = 58;
            this.kBtnApply.Click += new EventHandler(this.kBtnApply_Click);
            // 
            // SettingsTcpIpDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 213);
            this.Controls.Add(this.kBtnApply);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.panel1);
            this.Name = "SettingsTcpIpDlg";
            this.ShowIcon = false;
            this.ShowTitleIcon = false;
            this.Text = "TCP/IP Settings";
            this.FormClosing += new FormClosingEventHandler(this.dlg_FormClosing);
            this.Load += new EventHandler(this.SettingsTcpIpDlg_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.kBtnApply, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void SettingsTcpIpDlg_Load(object sender, EventArgs e)
        {
            ignoreEvents = true;
            InitSandClock();
            BeginSandClock(200, 20000);
            // waitForData clears the setup fields and starts the worker before the cycle sender is
            // started, so values from an earlier read cannot satisfy the wait.
            waitForData();
            initCycleSender();
            ignoreEvents = false;
        }
        
        private void initCycleSender()
        {
            // Disabled before the queue is cleared so the sender does not run while its queue is
            // being replaced.
            connect.CycleSender.setEnable(false);
            connect.CycleSender.clearSendQueue();

            connect.CycleSender.addCommandToSendQueue("TCPIP_DHCP", true);
            connect.CycleSender.addCommandToSendQueue("TCPIP_IP_ADDRESS", true);
            connect.CycleSender.addCommandToSendQueue("TCPIP_SUBNET_MASK", true);
            connect.CycleSender.addCommandToSendQueue("TCPIP_GATEWAY", true);
                                                
            // Not single-cycle: the four reads keep repeating every 400 ms until the sender is
            // disabled.
            connect.CycleSender.setSingleCycle(false);
            connect.CycleSender.setSendInterval(400);
            connect.CycleSender.setEnable(true);
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            LoadValuesFromSetup();
            // Once the fields are loaded, stops the repeated reads.
            connect.CycleSender.setEnable(false);
        }

        private void waitForData()
        {
            panel1.Enabled = false;
            Cursor = Cursors.WaitCursor;

            clearValues();

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(waitLoop);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(setCursorDefault);
            // The wait runs off the UI thread. RunWorkerCompleted comes back on the thread that
            // started the worker, so LoadValuesFromSetup can touch the controls.
            backgroundWorker.RunWorkerAsync();
        }

        private void setCursorDefault(object sender, RunWorkerCompletedEventArgs e)
        {
            LoadValuesFromSetup();
        }

        private void clearValues()
        {
            // Null marks a value as not yet received; waitLoop and LoadValuesFromSetup both test
            // for it.
            setup.TCPIP_IpAddress = null;
            setup.TCPIP_SubnetMask = null;
            setup.TCPIP_GateWay = null;
            setup.TCPIP_DHCP = null;
        }

        /// <summary>
        /// Returns as soon as all four fields are non-null. Otherwise it stops after 20 seconds or
        /// when the form has no window handle. Either way the completion handler loads whatever has
        /// arrived.
        /// </summary>
        private void waitLoop(object sender, DoWorkEventArgs e)
        {
            DateTime waitEnd = DateTime.Now.AddMilliseconds(20000); // as long as the sand clock
            while (IsHandleCreated && DateTime.Now < waitEnd)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                int countSetup = 0;

                if (setup.TCPIP_IpAddress != null)
                    countSetup++;

                if (setup.TCPIP_SubnetMask != null)
                    countSetup++;

                if (setup.TCPIP_GateWay != null)
                    countSetup++;

                if (setup.TCPIP_DHCP != null)
                    countSetup++;

                if (countSetup == 4)
                    return;

                // The 400 ms pause matches the cycle sender's send interval.
                System.Threading.Thread.Sleep(400);
            }
        }

        #endregion

        #region Value Helpers

        private void LoadValuesFromSetup()
        {
            // Each null field disables its control and leaves the old text. For example, if the
            // wait times out with only the gateway still null, that box is disabled and the other
            // three show their values.
            if (setup == null)
                return;

            try
            {
                if (setup.TCPIP_IpAddress == null)
                    kEditIpAddress.Enabled = false;
                else
                {
                    kEditIpAddress.Enabled = true;
                    kEditIpAddress.EditText = setup.TCPIP_IpAddress;
                }

                if (setup.TCPIP_SubnetMask == null)
                    kEditIpSubMask.Enabled = false;
                else
                {
                    kEditIpSubMask.Enabled = true;
                    kEditIpSubMask.EditText = setup.TCPIP_SubnetMask;
                }

                if (setup.TCPIP_GateWay == null)
                    kEditIpGateway.Enabled = false;
                else
                {
                    kEditIpGateway.Enabled = true;
                    kEditIpGateway.EditText = setup.TCPIP_GateWay;
                }

                if (setup.TCPIP_DHCP == null)
                    chkBoxDHCP.Enabled = false;
                else
                {
                    chkBoxDHCP.Enabled = true;
                    chkBoxDHCP.Checked = (bool)setup.TCPIP_DHCP;
                }


                // The sand clock is ended only if it is still running; it may already have ended
                // after 20 seconds.
                if (IsAsyncBusy)
                    EndSandClock();

                Cursor = Cursors.Default;
                panel1.Enabled = true;

            }
            catch (Exception) { }
        }

        private void SetValueToDevice(string commandName, string[] param)
        {
            if (ignoreEvents) return;

            connect.SendCommand(commandName, param, false);
        }

        #endregion

        #region Events

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the repeated reads that initCycleSender started, so they do not go on after
            // the dialog closes.
            connect.CycleSender.setEnable(false);
            refreshTimer.Dispose();
        }

        void kSlider_MouseDown(object sender, MouseEventArgs e)
        {
            refreshTimer.Enabled = false;
        }

        void kSlider_MouseUp(object sender, MouseEventArgs e)
        {
            refreshTimer.Enabled = true;
        }

        #endregion

        private void kBtnApply_Click(object sender, EventArgs e)
        {
            SetValueToDevice("TCPIP_DHCP", new string[] { chkBoxDHCP.Checked ? "1" : "0" });
            // Each send is followed by a 300 ms pause on the UI thread, so Apply blocks the dialog
            // for at least 1.5 seconds.
            System.Threading.Thread.Sleep(300);
            SetValueToDevice("TCPIP_IP_ADDRESS", kEditIpAddress.EditText.Split('.'));
            System.Threading.Thread.Sleep(300);
            SetValueToDevice("TCPIP_SUBNET_MASK", kEditIpSubMask.EditText.Split('.'));
            System.Threading.Thread.Sleep(300);
            SetValueToDevice("TCPIP_GATEWAY", kEditIpGateway.EditText.Split('.'));
            System.Threading.Thread.Sleep(300);
            // Sent last, with no parameters, after the four values.
            SetValueToDevice("TCPIP_APPLY", null);
            System.Threading.Thread.Sleep(300);

            Close();
        }
    }
}
