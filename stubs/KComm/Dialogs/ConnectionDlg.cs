// Stand-in for the KComm connection library (not available): the dialog that opens a connection
// to the device over Ethernet (TCP) or a serial line.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using KComm.Connections;
using KComm.KSocket;
using KComm.Protocols;
using SerialPortLib;

namespace KComm.Dialogs
{
    public class ConnectionDlg : Form
    {
        public Connection connect;
        public ProtocolName protocol;
        public bool IsUDP;

        private RadioButton rbEthernet;
        private RadioButton rbSerial;
        private TextBox txtIpAddress;
        private TextBox txtPort;
        private ComboBox cmbSerialPort;
        private Label lblBaudRate;
        private ComboBox cmbBaudRate;
        private Label lblError;
        private Button btnConnect;
        private Button btnCancel;

        public ConnectionDlg()
        {
            Text = "Connect";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, 230);

            rbEthernet = new RadioButton { Name = "rbEthernet", Text = "Ethernet", Location = new Point(12, 10), AutoSize = true, Checked = true };
            txtIpAddress = new TextBox { Name = "txtIpAddress", Text = "127.0.0.1", Location = new Point(140, 36), Width = 110 };
            txtPort = new TextBox { Name = "txtPort", Location = new Point(258, 36), Width = 70 };
            rbSerial = new RadioButton { Name = "rbSerial", Text = "Serial", Location = new Point(12, 70), AutoSize = true };
            cmbSerialPort = new ComboBox { Name = "cmbSerialPort", Location = new Point(140, 96), Width = 188 };
            cmbSerialPort.Items.AddRange(SerialPort.GetPortNames());
            lblBaudRate = new Label { Text = "Baud rate", Location = new Point(30, 129), AutoSize = true };
            cmbBaudRate = new ComboBox { Name = "cmbBaudRate", Location = new Point(140, 126), Width = 110, DropDownStyle = ComboBoxStyle.DropDownList };
            lblError = new Label { Name = "lblError", Location = new Point(12, 158), Size = new Size(316, 30), ForeColor = Color.Red };
            btnConnect = new Button { Name = "btnConnect", Text = "Connect", Location = new Point(162, 194), Width = 80 };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(248, 194), Width = 80, DialogResult = DialogResult.Cancel };

            Controls.AddRange(new Control[]
            {
                rbEthernet, new Label { Text = "IP address / port", Location = new Point(30, 39), AutoSize = true }, txtIpAddress, txtPort,
                rbSerial, new Label { Text = "Port", Location = new Point(30, 99), AutoSize = true }, cmbSerialPort,
                lblBaudRate, cmbBaudRate, lblError, btnConnect, btnCancel
            });
            AcceptButton = btnConnect;
            CancelButton = btnCancel;
            rbEthernet.CheckedChanged += (s, e) => ShowConnectionType();
            btnConnect.Click += btnConnect_Click;
            ShowConnectionType();
        }

        public string DefaultPort
        {
            get { return txtPort.Text; }
            set { txtPort.Text = value; }
        }

        public bool serialShowBaudRateSelection
        {
            get { return cmbBaudRate.Visible; }
            set
            {
                cmbBaudRate.Visible = value;
                lblBaudRate.Visible = value;
            }
        }

        public void setBaudRatesList(string[] baudRates)
        {
            cmbBaudRate.Items.Clear();
            cmbBaudRate.Items.AddRange(baudRates);
            cmbBaudRate.SelectedIndex = baudRates.Length > 0 ? 0 : -1;
        }

        // The third kind (USB) has no stand-in and is never offered.
        public void enableConnectionType(bool ethernet, bool serial, bool usb)
        {
            rbEthernet.Enabled = ethernet;
            rbSerial.Enabled = serial;
            rbSerial.Checked = serial && !ethernet;
            rbEthernet.Checked = ethernet;
        }

        private void ShowConnectionType()
        {
            txtIpAddress.Enabled = rbEthernet.Checked;
            txtPort.Enabled = rbEthernet.Checked;
            cmbSerialPort.Enabled = !rbEthernet.Checked;
            cmbBaudRate.Enabled = !rbEthernet.Checked;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            lblError.Text = "";
            Cursor = Cursors.WaitCursor;
            try
            {
                Link link;
                if (rbEthernet.Checked)
                {
                    link = new TcpLink(txtIpAddress.Text.Trim(), int.Parse(txtPort.Text.Trim()));
                }
                else
                {
                    link = new SerialLink(cmbSerialPort.Text.Trim(), int.Parse(cmbBaudRate.Text));
                }
                Connection opened = new Connection(link, protocol);
                if (connect != null && connect.isConnected())
                {
                    connect.Disconnect();
                }
                connect = opened;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                lblError.Text = "Cannot connect: " + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
