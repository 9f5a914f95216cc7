/*
 * Main window of a controller for a device with a preview output and a program output. User
 * actions become calls on DeviceController or command strings sent through Connection.SendCommand,
 * and DeviceController events come back into the switch* methods, which update the toggles, combos
 * and the two WindowManager previews. FrmMain_Load builds the controller without a connection.
 * kBtnConnect_Click supplies the connection, attaches the controller's events and calls
 * waitForData, which polls the shared DeviceSetup on a background worker until all sixteen tracked
 * values have arrived. disconnect detaches those events and disables the controls again. Most
 * handlers read or write the DeviceSetup from GetSetup, and modal dialogs are tracked in
 * currOpenedDlg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KComm.Connections;
using KComm.Dialogs;
using KComm.Protocols;
using KMain;
using KMain.KControls;
using WindowsManager;
using SerialPortLib;
using System.Diagnostics;


namespace Teltavex
{
    public partial class FrmMain : KMain.KForm
    {
        /// <summary>
        /// Null from construction until kBtnConnect_Click assigns whatever the connection dialog
        /// returns; the menu handlers that send raw commands dereference it directly, so they
        /// expect a connection to exist.
        /// </summary>
        private Connection currentConnection;
        /// <summary>
        /// Created once in FrmMain_Load and kept for the form's lifetime; connecting and
        /// disconnecting only attach and detach its events and hand it a connection.
        /// </summary>
        private DeviceController deviceController;
        private Size mainSize;
        private Size managerSize;
        /// <summary>
        /// The effect toggle currently drawn as selected, or null before any effect has been chosen
        /// by the user or reported by the device. Both switchSelectedEffect overloads clear it
        /// before choosing another, so at most one effect toggle is selected.
        /// </summary>
        private KToggle selectedEffect;
        private int tBarVal;
        /// <summary>
        /// Points to the modal dialog currently shown by a menu or list handler, and most handlers
        /// reset it to null after disposing the dialog.
        /// </summary>
        private KMain.KDialog currOpenedDlg;

        /// <summary>
        /// The style and the KStyle program fields are set before InitializeComponent, so the
        /// controls created there are built after the style is chosen.
        /// </summary>
        public FrmMain()
            : base()
        {
            // Refreshes the control styles of the base KForm before any child control exists.
            base.UpdateStyles();
            KMain.KStyle.SetStyle(KMain.KStyle.K_STYLES.SILVER_GREEN_CURV);

            // Program's name
            KMain.KStyle.K_PORGRAM_NAME = "VP-747 Controller";
            // Program's Version
            KMain.KStyle.K_PORGRAM_VERSION = Application.ProductVersion;
            // Program's Release date
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            DateTime releaseDate = new DateTime(2000,1,1).AddDays(version.Build).AddSeconds(version.Revision * 2);
            // Only the day, month and year survive; the time of day added from Revision is dropped
            // by the format string.
            KMain.KStyle.K_PORGRAM_RELEASE_DATE = releaseDate.ToString("dd/MM/yyyy");

            // Must run before InitializeAppearance, which changes icons and labels on the controls
            // this call creates.
            InitializeComponent();
            this.InitializeAppearance();

            // Show the SplashScreen
            KMain.SplashScreen splashDlg = new KMain.SplashScreen();
            // The splash dialog is opened last, after the form's controls and appearance are
            // ready.
            splashDlg.CloseOnFinish = true;
            splashDlg.FadeOnOpen = true;
            splashDlg.ShowKDialog();
        }

        #region Events

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Everything except the Connect button, the Refresh button, the hidden Setup menu and
            // About stays disabled until a connection finishes loading its data.
            enableControls(false);
            // Stores the starting form size and the preview manager's size in fields for later
            // use.
            mainSize = Size;
            managerSize = windowManagerPrev.Size;
            kComboPrevPIPSource.InitItems();
            kComboProgPIPSource.InitItems();
            // currentConnection is still null here because only kBtnConnect_Click assigns it; the
            // controller receives the live connection later through SetConnection. The two window
            // managers and the two input lists are handed over so the controller can drive them
            // directly.
            deviceController = new DeviceController(currentConnection, ref windowManagerPrev, ref windowManagerProg, ref kPushLblLstProgInputs, ref kPushLblLstPrevInputs);
            // Loads the stored user data (input labels and icons saved by the right-click
            // handlers) before Init runs.
            deviceController.loadUserData();
            deviceController.Init();
            // Prepares the sand clock that waitForData later starts with BeginSandClock and
            // setCursorDefault stops with EndSandClock.
            base.InitSandClock();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the other dialog handlers: currOpenedDlg holds the dialog only while
            // it is shown, then it is disposed and cleared.
            currOpenedDlg = new KMain.About();
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks the device for its current values first, then reloads the setup into the view.
            deviceController.RefreshView();
            deviceController.LoadSetup();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Opens the properties dialog for one program input. index is zero-based, so a right click
        /// on the third label (index 2) gives the title "Input 3 Properties".
        /// </summary>
        private void kPushLblLstProgInputs_selectedRightClick(object sender, int index)
        {
            InputPropertiesForm inputPropertiesDlg = new InputPropertiesForm();
            currOpenedDlg = inputPropertiesDlg;
            inputPropertiesDlg.Title = "Input " + (index + 1) + " Properties";
            // The dialog starts with the icon and label the list currently shows, so pressing OK
            // without edits writes the same values back.
            inputPropertiesDlg.Icon = kPushLblLstProgInputs.getIcon(index);
            inputPropertiesDlg.InputLabel = kPushLblLstProgInputs.getLabel(index);
            // Only OK applies the change; Cancel leaves the list, the setup and the stored user
            // data as they were, and the dialog is disposed either way.
            if(inputPropertiesDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                kPushLblLstProgInputs.setIcon(index, (Bitmap)inputPropertiesDlg.Icon);
                kPushLblLstProgInputs.setLabel(index, inputPropertiesDlg.InputLabel);
                // The setup keeps the icon file name rather than the bitmap, and saveUserData
                // persists these program-side values so the next loadUserData in FrmMain_Load can
                // restore them.
                deviceController.GetSetup().Program.Inputs[index].IconFileName = inputPropertiesDlg.IconFileName;
                deviceController.GetSetup().Program.Inputs[index].Label = inputPropertiesDlg.InputLabel;            
                deviceController.saveUserData();
            }
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        /// <summary>
        /// Highlights the clicked input at once, then records the choice in the setup before
        /// UpdateInputChange, so the controller sees both the new input and the program output as
        /// the selected output.
        /// </summary>
        private void kPushLblLstProgInputs_selectedClick(object sender, int index)
        {
            kPushLblLstProgInputs.selectInput(index);
            deviceController.GetSetup().Program.Input = index;
            deviceController.GetSetup().currentlySelectedOutput = OutputType.PROGRAM; //program output is selected automatically on a program select click
            deviceController.UpdateInputChange(OutputType.PROGRAM, index);
        }

        /// <summary>
        /// Lists resolutions in three columns and preselects the index cached in the setup, without
        /// asking the device first; resolutionToolStripMenuItem_Click, which the menu uses, queries
        /// the device and shows four columns.
        /// </summary>
        private void previewOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> resList = new List<string>();
            ResolutionDictionary.GetListOfResolutions(ref resList);
            KMain.KListDlg resListDlg = new KMain.KListDlg(resList, "Preview Output Resolution", "Choose one resolution");
            currOpenedDlg = resListDlg;
            resListDlg.SetNumColumns(3);
            int resIndex = deviceController.GetSetup().Preview.OutputResolutionIndex;
            resListDlg.SetCurrentSelection(resIndex);
            if (resListDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The selected list position is passed on as the resolution index, so the list
                // order from ResolutionDictionary must match the indexes the controller expects.
                deviceController.setOutputResolution(OutputType.PREVIEW, resListDlg.GetSelectedIndex());
            }
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        private void propertiesPreviewImage_Click(object sender, EventArgs e)
        {
            // The properties dialogs get the connection and the shared setup object, not copies of
            // the form's state.
            currOpenedDlg = new ImagePropsDlg(OutputType.PREVIEW, currentConnection, deviceController.GetSetup());
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        void kTogEffect_selectedClick(object sender)
        {
            // All eight effect toggles share this handler; the sender tells which one was clicked.
            switchSelectedEffect((KToggle)sender);
        }

        /// <summary>
        /// Handles a user click on an effect toggle. A click on the toggle that is already selected
        /// returns early, so the effect is not sent again.
        /// </summary>
        void switchSelectedEffect(KToggle tog)
        {
            if (selectedEffect == tog)
            {
                return;
            }
            if (selectedEffect != null)
            {
                selectedEffect.Selected = false;
            }

            // Stays -1 if the toggle is not one of the eight effect toggles; that value still goes
            // to UpdateEffectChange.
            int effIndex = -1;

            if (tog == kTogEff0)
            {
                effIndex = 0;
            }
            else if (tog == kTogEff1)
            {
                effIndex = 1;
            }
            else if (tog == kTogEff2)
            {
                effIndex = 2;
            }
            else if (tog == kTogEff3)
            {
                effIndex = 3;
            }
            else if (tog == kTogEff4)
            {
                effIndex = 4;
            }
            else if (tog == kTogEff5)
            {
                effIndex = 5;
            }
            else if (tog == kTogEff6)
            {
                effIndex = 6;
            }
            else if (tog == kTogEff7)
            {
                effIndex = 7;
            }

            // The device is told first, then the new toggle is drawn as selected and remembered as
            // selectedEffect.
            deviceController.UpdateEffectChange(effIndex);
            tog.Selected = true;
            selectedEffect = tog;
        }

        /// <summary>
        /// Mirror of the overload above for changes reported by the device through
        /// transitionEffectChanged: it updates only the toggles and sends nothing back. -1 means no
        /// effect is known and leaves the display untouched.
        /// </summary>
        public void switchSelectedEffect(int effectIndex)
        {
            if (effectIndex == -1)
            {
                return;
            }
            if (selectedEffect != null)
            {
                selectedEffect.Selected = false;
                // Refresh forces an immediate repaint of the old toggle, since this path is driven
                // by the device and not by a click on that toggle.
                selectedEffect.Refresh();
            }
            if (effectIndex == 0)
            {
                selectedEffect = kTogEff0;
            }
            else if (effectIndex == 1)
            {
                selectedEffect = kTogEff1;
            }
            else if (effectIndex == 2)
            {
                selectedEffect = kTogEff2;
            }
            else if (effectIndex == 3)
            {
                selectedEffect = kTogEff3;
            }
            else if (effectIndex == 4)
            {
                selectedEffect = kTogEff4;
            }
            else if (effectIndex == 5)
            {
                selectedEffect = kTogEff5;
            }
            else if (effectIndex == 6)
            {
                selectedEffect = kTogEff6;
            }
            else if (effectIndex == 7)
            {
                selectedEffect = kTogEff7;
            }


            // For indexes 0 to 7 this is the toggle chosen above; other values keep the previous
            // selectedEffect, which is selected again.
            selectedEffect.Selected = true;
            selectedEffect.Refresh();
        }

        /// <summary>
        /// Shared by the freeze and blank toggles of both outputs. The toggle flips its own
        /// Selected state first, and that new state is what goes to the device and to the matching
        /// preview panel.
        /// </summary>
        void kTogSelectAction_selectedClick(object sender)
        {
            ((KToggle)sender).Selected = !((KToggle)sender).Selected;
            // sender.Equals is used here while other handlers compare with ==; for these control
            // references both check identity.
            if (sender.Equals(kTogProgFreeze))
            {
                //the preview window for the program output will always contain one window so the index can be 0
                deviceController.UpdateFreezeChange(OutputType.PROGRAM, ((KToggle)sender).Selected);
                windowManagerProg.freezeWindow(0, ((KToggle)sender).Selected);
                return;
            }
            if (sender.Equals(kTogPrevFreeze))
            {
                //the preview window for the preview output will always contain one window so the index can be 0
                deviceController.UpdateFreezeChange(OutputType.PREVIEW, ((KToggle)sender).Selected);
                windowManagerPrev.freezeWindow(0, ((KToggle)sender).Selected);
                return;
            }
            if (sender.Equals(kTogProgBlank))
            {
                //the preview window for the program output will always contain one window so the index can be 0
                deviceController.UpdateBlankChange(OutputType.PROGRAM, ((KToggle)sender).Selected);
                windowManagerProg.setPanelBlank(0, ((KToggle)sender).Selected);
                return;
            }
            if (sender.Equals(kTogPrevBlank))
            {
                //the preview window for the preview output will always contain one window so the index can be 0
                deviceController.UpdateBlankChange(OutputType.PREVIEW, ((KToggle)sender).Selected);
                windowManagerPrev.setPanelBlank(0, ((KToggle)sender).Selected);
                return;
            }
        }

        /// <summary>
        /// Gives the effect and window toggles their images and captions after InitializeComponent
        /// has created them. Cut and Fade (effects 0 and 1) get text labels, the other six effects
        /// get green icons with white icons for the selected state.
        /// </summary>
        private void InitializeAppearance()
        {
            //Effects
            kTogEff0.addLabel("Cut", StringAlignment.Center, StringAlignment.Center, false, 7);
            kTogEff1.addLabel("Fade", StringAlignment.Center, StringAlignment.Center, false, 7);
            
            // Icon offset inside each 40 by 40 effect toggle; the smaller 26 by 25 window toggles
            // use (5, 5) further down.
            Point p = new Point(9, 9);

            kTogEff2.IconPosition = p;
            kTogEff2.IconBitmap = new Bitmap(Teltavex.Properties.Resources.iconInclinatedGreen);
            kTogEff2.SelectedStateIconBitmap = new Bitmap(Teltavex.Properties.Resources.iconInclinatedWhite);
            kTogEff2.ShowImage = true;

            kTogEff3.IconPosition = p;
            kTogEff3.IconBitmap = new Bitmap(Teltavex.Properties.Resources.iconSplitGreen);
            kTogEff3.SelectedStateIconBitmap = new Bitmap(Teltavex.Properties.Resources.iconSplitWhite);
            kTogEff3.ShowImage = true;

            kTogEff4.IconPosition = p;
            kTogEff4.IconBitmap = new Bitmap(Teltavex.Properties.Resources.iconCircularGreen);
            kTogEff4.SelectedStateIconBitmap = new Bitmap(Teltavex.Properties.Resources.iconCircularWhite);
            kTogEff4.ShowImage = true;

            kTogEff5.IconPosition = p;
            kTogEff5.IconBitmap = new Bitmap(Teltavex.Properties.Resources.iconSquare2Green);
            kTogEff5.SelectedStateIconBitmap = new Bitmap(Teltavex.Properties.Resources.iconSquare2White);
            kTogEff5.ShowImage = true;

            kTogEff6.IconPosition = p;
            kTogEff6.IconBitmap = new Bitmap(Teltavex.Properties.Resources.iconSquareGreen);
            kTogEff6.SelectedStateIconBitmap = new Bitmap(Teltavex.Properties.Resources.iconSquareWhite);
            kTogEff6.ShowImage = true;

            kTogEff7.IconPosition = p;
            kTogEff7.IconBitmap = new Bitmap(Teltavex.Properties.Resources.iconChessGreen);
            kTogEff7.SelectedStateIconBitmap = new Bitmap(Teltavex.Properties.Resources.iconChessWhite);
            kTogEff7.ShowImage = true;

            //Windows

            p = new Point(5, 5);

            // Each window toggle gets a normal image and a pressed image, and ShowImage turns on
            // the drawing of these images.
            kTogPrevNoPIP.IconPosition = p;
            kTogPrevNoPIP.IconBitmap = new Bitmap(Properties.Resources.iconSingle);
            kTogPrevNoPIP.SelectedStateIconBitmap = new Bitmap( Properties.Resources.iconSinglepress);
            kTogPrevNoPIP.ShowImage = true;
            kTogPrevPIP.IconPosition = p;
            kTogPrevPIP.IconBitmap = new Bitmap(Properties.Resources.iconPIP);
            kTogPrevPIP.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconPIPpress);
            kTogPrevPIP.ShowImage = true;
            kTogPrevPicPlusPic.IconPosition = p;
            kTogPrevPicPlusPic.IconBitmap = new Bitmap(Properties.Resources.iconPAP);
            kTogPrevPicPlusPic.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconPAPpress);
            kTogPrevPicPlusPic.ShowImage = true;
            kTogPrevPicSplit.IconPosition = p;
            kTogPrevPicSplit.IconBitmap = new Bitmap(Properties.Resources.iconSplit);
            kTogPrevPicSplit.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconSplitpress);
            kTogPrevPicSplit.ShowImage = true;

            kTogPrevFreeze.IconPosition = p;
            kTogPrevFreeze.IconBitmap = new Bitmap(Properties.Resources.iconFreeze);
            kTogPrevFreeze.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconFreezeTrue);
            kTogPrevFreeze.ShowImage = true;
            kTogPrevBlank.IconPosition = p;
            kTogPrevBlank.IconBitmap = new Bitmap(Properties.Resources.iconBlank);
            kTogPrevBlank.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconBlankTrue);
            kTogPrevBlank.ShowImage = true;

            kTogProgNoPIP.IconPosition = p;
            kTogProgNoPIP.IconBitmap = new Bitmap(Properties.Resources.iconSingle);
            kTogProgNoPIP.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconSinglepress);
            kTogProgNoPIP.ShowImage = true;
            kTogProgPIP.IconPosition = p;
            kTogProgPIP.IconBitmap = new Bitmap(Properties.Resources.iconPIP);
            kTogProgPIP.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconPIPpress);
            kTogProgPIP.ShowImage = true;
            kTogProgPicPlusPic.IconPosition = p;
            kTogProgPicPlusPic.IconBitmap = new Bitmap(Properties.Resources.iconPAP);
            kTogProgPicPlusPic.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconPAPpress);
            kTogProgPicPlusPic.ShowImage = true;
            kTogProgPicSplit.IconPosition = p;
            kTogProgPicSplit.IconBitmap = new Bitmap(Properties.Resources.iconSplit);
            kTogProgPicSplit.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconSplitpress);
            kTogProgPicSplit.ShowImage = true;

            kTogProgFreeze.IconPosition = p;
            kTogProgFreeze.IconBitmap = new Bitmap(Properties.Resources.iconFreeze);
            kTogProgFreeze.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconFreezeTrue);
            kTogProgFreeze.ShowImage = true;
            kTogProgBlank.IconPosition = p;
            kTogProgBlank.IconBitmap = new Bitmap(Properties.Resources.iconBlank);
            kTogProgBlank.SelectedStateIconBitmap = new Bitmap(Properties.Resources.iconBlankTrue);
            kTogProgBlank.ShowImage = true;

            // These two strings are the item texts that kComboTakeOption_SelectionChanged forwards
            // to UpdateTransitionModeChange, and the texts that switchSelectedTransitionMode shows
            // when the device reports the mode.
            kComboTakeOption.Items.Add("Follow");
            kComboTakeOption.Items.Add("Swap");
        }

        /// <summary>
        /// Preview counterpart of kPushLblLstProgInputs_selectedClick: the setup is updated before
        /// UpdateInputChange so the controller sees the preview output as the selected output.
        /// </summary>
        private void kPushLblLstPrevInputs_selectedClick(object sender, int index)
        {
            kPushLblLstPrevInputs.selectInput(index);
            deviceController.GetSetup().Preview.Input = index;
            deviceController.GetSetup().currentlySelectedOutput = OutputType.PREVIEW; //preview output is selected automatically on a preview select click
            deviceController.UpdateInputChange(OutputType.PREVIEW , index);
        }
     
        /// <summary>
        /// The button's text doubles as the connection state: "Disconnect" means a session is
        /// active, so a click ends it instead of opening the dialog.
        /// </summary>
        private void kBtnConnect_Click(object sender, EventArgs e)
        {
            if (kBtnConnect.ButtonText == "Disconnect")
            {
                disconnect();
                return;
            }
            

            // The connection dialog is prefilled with the current connection, port 5000, the two
            // baud rates the device menu also offers, and a visible baud-rate choice.
            ConnectionDlg connectionDlg = new ConnectionDlg();
            connectionDlg.connect = currentConnection;
            connectionDlg.protocol = KComm.Protocols.ProtocolName.PLUMENS_NATIVE;
            connectionDlg.DefaultPort = "5000";
            connectionDlg.IsUDP = false;
            connectionDlg.serialShowBaudRateSelection = true;
            connectionDlg.setBaudRatesList(new string[] {"9600", "115200"});
            connectionDlg.enableConnectionType(true, true, false);
            
            
            connectionDlg.ShowDialog();
            // The dialog's connection is taken even when the user cancels; the check below applies
            // the rest only for a live connection confirmed with OK.
            currentConnection = connectionDlg.connect;

            if (currentConnection != null && currentConnection.isConnected() && connectionDlg.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                //wait for Pjt to set itself in correct mode
                System.Threading.Thread.Sleep(2000);

                // The protocol object is cast to the PTeltavexNative type so its dataReceived
                // event can feed incoming data to the device controller.
                KComm.Protocols.PTeltavexNative curProt = (PTeltavexNative)currentConnection.protocol;
                // The protocol subscription is made before the controller events and before
                // SetConnection, so data that arrives for the first requests already reaches the
                // controller.
                curProt.dataReceived += new PTeltavexNative.dataReceivedHandler(deviceController.pTeltavex_dataReceived);

                //set all the event handlers of the device controller
                deviceController.transitionEffectChanged += new DeviceController.transitionEffectChangedHandler(switchSelectedEffect);
                deviceController.prevPIPInpSourceChanged += new DeviceController.prevPIPInpSourceChangedHandler(switchSelectedPrevPIPInp);
                deviceController.progPIPInpSourceChanged += new DeviceController.progPIPInpSourceChangedHandler(switchSelectedProgPIPInp);
                deviceController.transitionModeChanged += new DeviceController.transitionModeChangedHandler(switchSelectedTransitionMode);
                deviceController.booleanOptionChanged += new DeviceController.booleanOptionChangedHandler(switchSelectedBooleanOption);
                deviceController.pipTypeChange += new DeviceController.PIPTypeChangeHandler(switchPIPType);
                deviceController.connectionLost += new DeviceController.ConnectionLostHandler(deviceController_connectionLost);
                
                // Until this call the controller has been using the null connection given to it in
                // FrmMain_Load.
                deviceController.SetConnection(currentConnection); //set the connection that will be used for comminication
                //request all the parameter values
                waitForData();

                kBtnConnect.ButtonText = "Disconnect";
                // Re-arms the one-time lost-connection message, which
                // deviceController_connectionLost turns off after showing it once.
                showConnectionLostMsg = true;
                // The connection check starts only after waitForData has begun, and disconnect
                // turns it off before closing the connection.
                deviceController.enableConnectionCheck(true);
            }
            // Keeps the Device menu's Connect entry in step with the button on every path through
            // this method, including a cancelled dialog.
            connectToolStripMenuItem.Text = kBtnConnect.Text;
        }

        /// <summary>
        /// Tears down a session in reverse order of kBtnConnect_Click. Reached from the button,
        /// from a lost connection and from waitLoop (marshalled to the UI thread), and it also runs
        /// when no connection exists.
        /// </summary>
        private void disconnect()
        {
            // Stops the connection's CycleSender before the connection check and before the actual
            // disconnect.
            if (currentConnection != null)
                currentConnection.CycleSender.setEnable(false);
            deviceController.enableConnectionCheck(false);
            if (currentConnection != null && currentConnection.isConnected())
            {
                currentConnection.Disconnect();
            }
            //remove the event handlers that the next connect sets again
            deviceController.transitionEffectChanged -= new DeviceController.transitionEffectChangedHandler(switchSelectedEffect);
            deviceController.prevPIPInpSourceChanged -= new DeviceController.prevPIPInpSourceChangedHandler(switchSelectedPrevPIPInp);
            deviceController.progPIPInpSourceChanged -= new DeviceController.progPIPInpSourceChangedHandler(switchSelectedProgPIPInp);
            deviceController.transitionModeChanged -= new DeviceController.transitionModeChangedHandler(switchSelectedTransitionMode);
            deviceController.booleanOptionChanged -= new DeviceController.booleanOptionChangedHandler(switchSelectedBooleanOption);
            deviceController.pipTypeChange -= new DeviceController.PIPTypeChangeHandler(switchPIPType);
            deviceController.connectionLost -= new DeviceController.ConnectionLostHandler(deviceController_connectionLost);
            kBtnConnect.ButtonText = "Connect";
            connectToolStripMenuItem.Text = kBtnConnect.Text;
            // Disabling also clears both input highlights through selectInput(-1).
            enableControls(false);
        }

        /// <summary>
        /// True while a lost connection should still be reported; set back to true on each
        /// successful connect.
        /// </summary>
        bool showConnectionLostMsg = true;
        /// <summary>
        /// Raised by the controller when its connection check fails. The flag ensures the error
        /// dialog is shown once per session even if the event is raised repeatedly.
        /// </summary>
        void deviceController_connectionLost()
        {
            if (showConnectionLostMsg == false)
            {
                return;
            }
            // disconnect runs before the message, so the controls are already disabled and the
            // button reads Connect while the user reads the error.
            disconnect();
            showConnectionLostMsg = false;
            showErrorDialog("Connection with the device was lost!");
        }

        /// <summary>
        /// Shows a modal, topmost error box owned by this form with only a confirm button; the call
        /// returns when the user closes it.
        /// </summary>
        void showErrorDialog(string error)
        {
            ConfirmDialog confirmErrorDlg = new ConfirmDialog();
            confirmErrorDlg.setText("Error", error);
            confirmErrorDlg.Dialog_icon = ConfirmDialog.DIALOG_ICON.CRITICAL;
            confirmErrorDlg.ShowIcon = true;
            confirmErrorDlg.showCancelButton(false);
            confirmErrorDlg.TopMost = true;
            confirmErrorDlg.ShowDialog(this);
        }

        public enum ComboBoxOptions
        {
            SOURCE_TYPE,
            SOURCE_STANDARD,
            HORIZONTAL_POSITION,
            VERTICAL_POSITION
        }

        /// <summary>
        /// Identifies which freeze, blank or PIP flag the device reported;
        /// switchSelectedBooleanOption maps each value to a toggle or a preview window.
        /// </summary>
        public enum BooleanOptions
        {
            PREVIEW_FREEZE, // 0
            PREVIEW_BLANK, // 1
            PREVIEW_PIP, // 2
            PROGRAM_FREEZE, // etc...
            PROGRAM_BLANK,
            PROGRAM_PIP
        }

        /// <summary>
        /// Called through the controller's pipTypeChange event. It selects exactly one of the four
        /// layout toggles for the given output and clears the other three; a PIPType other than
        /// these four leaves the toggles as they were.
        /// </summary>
        public void switchPIPType(OutputType outType, PIPType pipType)
        {
            if (outType == OutputType.PREVIEW)
            {
                if (pipType == PIPType.NoPIP)
                {
                    kTogPrevNoPIP.Selected = true;
                    kTogPrevPIP.Selected = false;
                    kTogPrevPicPlusPic.Selected = false;
                    kTogPrevPicSplit.Selected = false;
                    return;
                }
                if (pipType == PIPType.PIP)
                {
                    kTogPrevNoPIP.Selected = false;
                    kTogPrevPIP.Selected = true;
                    kTogPrevPicPlusPic.Selected = false;
                    kTogPrevPicSplit.Selected = false;
                    return;
                }
                if (pipType == PIPType.PicPlusPic)
                {
                    kTogPrevNoPIP.Selected = false;
                    kTogPrevPIP.Selected = false;
                    kTogPrevPicPlusPic.Selected = true;
                    kTogPrevPicSplit.Selected = false;
                    return;
                }
                if (pipType == PIPType.Split)
                {
                    kTogPrevNoPIP.Selected = false;
                    kTogPrevPIP.Selected = false;
                    kTogPrevPicPlusPic.Selected = false;
                    kTogPrevPicSplit.Selected = true;
                    return;
                }
                return;
            }
            
            //output type is program
            if (pipType == PIPType.NoPIP)
            {
                kTogProgNoPIP.Selected = true;
                kTogProgPIP.Selected = false;
                kTogProgPicPlusPic.Selected = false;
                kTogProgPicSplit.Selected = false;
                return;
            }
            if (pipType == PIPType.PIP)
            {
                kTogProgNoPIP.Selected = false;
                kTogProgPIP.Selected = true;
                kTogProgPicPlusPic.Selected = false;
                kTogProgPicSplit.Selected = false;
                return;
            }
            if (pipType == PIPType.PicPlusPic)
            {
                kTogProgNoPIP.Selected = false;
                kTogProgPIP.Selected = false;
                kTogProgPicPlusPic.Selected = true;
                kTogProgPicSplit.Selected = false;
                return;
            }
            if (pipType == PIPType.Split)
            {
                kTogProgNoPIP.Selected = false;
                kTogProgPIP.Selected = false;
                kTogProgPicPlusPic.Selected = false;
                kTogProgPicSplit.Selected = true;
                return;
            }
        }

        public void switchSelectedTransitionMode(string mode)
        {
            // Shows the mode text reported by the device, for example "Swap", in the take-option
            // combo.
            kComboTakeOption.setText(mode);
        }

        public void switchSelectedPrevPIPInp(int srcIndex)
        {
            // srcIndex is a position in the combo list, so 0 selects the item "1" added in the
            // designer.
            kComboPrevPIPSource.setSelectedItem(srcIndex, true);
        }

        public void switchSelectedProgPIPInp(int srcIndex)
        {
            kComboProgPIPSource.setSelectedItem(srcIndex, true);
        }

        public void switchSelectedPrevInput(int index)
        {
            kPushLblLstPrevInputs.selectInput(index);
        }

        public void switchSelectedProgInput(int index)
        {
            kPushLblLstProgInputs.selectInput(index);
        }

        /// <summary>
        /// Applies a flag reported by the device to the UI only; nothing is sent back. YES maps to
        /// true and every other state, including NOTHING, to false.
        /// </summary>
        public void switchSelectedBooleanOption(BooleanOptions option, DeviceSetup.BoolState state)
        {
            bool stateBool = state == DeviceSetup.BoolState.YES;
            if (option == BooleanOptions.PREVIEW_BLANK)
            {
                kTogPrevBlank.Selected = stateBool;
                // Panel 0 is the main window of the preview manager, as in
                // kTogSelectAction_selectedClick.
                windowManagerPrev.setPanelBlank(0, stateBool);
                return;
            }
            if (option == BooleanOptions.PREVIEW_FREEZE)
            {
                kTogPrevFreeze.Selected = stateBool;
                windowManagerPrev.freezeWindow(0, stateBool);
                return;
            }
            if (option == BooleanOptions.PREVIEW_PIP)
            {
                // The PIP flag shows or hides window 1, the inset window, instead of changing a
                // toggle.
                windowManagerPrev.showWindows(1, stateBool);
                return;
            }
            if (option == BooleanOptions.PROGRAM_BLANK)
            {
                kTogProgBlank.Selected = stateBool;
                windowManagerProg.setPanelBlank(0, stateBool);
                return;
            }
            if (option == BooleanOptions.PROGRAM_FREEZE)
            {
                kTogProgFreeze.Selected = stateBool;
                windowManagerProg.freezeWindow(0, stateBool);
                return;
            }
            if (option == BooleanOptions.PROGRAM_PIP)
            {
                windowManagerProg.showWindows(1, stateBool);
                return;
            }
        }

        private void kComboTakeOption_SelectionChanged(object sender, string itemText)
        {
            // itemText is "Follow" or "Swap", the two items added in InitializeAppearance.
            deviceController.UpdateTransitionModeChange(itemText);
        }

        public void endTransition(int pos)
        {
            // Forwards a position to the controller's UpdateTbarChange.
            deviceController.UpdateTbarChange(pos);        
        }

        private void kBtnTake_Click(object sender, EventArgs e)
        {
            // Triggers the take on the device; the transition used is the one the controller has
            // recorded from the effect toggles and the take option.
            deviceController.UpdateTakeChange();        
        }

        private void programOutputResolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            currOpenedDlg = new ImagePropsDlg(OutputType.PROGRAM, currentConnection, deviceController.GetSetup());
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        private void previewPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            currOpenedDlg = new ScalePropsDlg(OutputType.PREVIEW, currentConnection, deviceController.GetSetup());
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        private void programPropertiesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            currOpenedDlg = new ScalePropsDlg(OutputType.PROGRAM, currentConnection, deviceController.GetSetup());
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        private void kComboPrevSource_SelectionChanged(object sender, string itemText)
        {
            // Uses the combo's SelectedIndex rather than itemText, so choosing item "1" sends
            // index 0.
            deviceController.UpdatePIPInputChange(OutputType.PREVIEW , kComboPrevPIPSource.SelectedIndex );
        }

        private void kComboProgSource_SelectionChanged(object sender, string itemText)
        {
            deviceController.UpdatePIPInputChange(OutputType.PROGRAM, kComboProgPIPSource.SelectedIndex );
        }

        private void windowManagerPrev_ChannelChanged()
        {
            // Records which panel of the preview manager is active in the shared setup; no command
            // is sent here.
            deviceController.GetSetup().Preview.ActiveWindow = windowManagerPrev.getPanelIndex();
        }

        private void windowManagerProg_ChannelChanged()
        {
            deviceController.GetSetup().Program.ActiveWindow = windowManagerProg.getPanelIndex();
        }

        /// <summary>
        /// Maps each of the eight layout toggles to the matching layout call on the controller. It
        /// does not change the toggles' Selected state; switchPIPType, attached to pipTypeChange,
        /// does that.
        /// </summary>
        private void kTogPipType_selectedClick(object sender)
        {
            if (sender == kTogPrevNoPIP)
            {
                deviceController.FullWindow(OutputType.PREVIEW);
                return;
            }
            if (sender == kTogPrevPIP)
            {
                deviceController.PictureInPicture(OutputType.PREVIEW);
                return;
            }
            if (sender == kTogPrevPicPlusPic)
            {
                deviceController.PicturePlusPicture(OutputType.PREVIEW);
                return;
            }
            if (sender == kTogPrevPicSplit)
            {
                deviceController.SplitEqually(OutputType.PREVIEW);
                return;
            }
            if (sender == kTogProgNoPIP)
            {
                deviceController.FullWindow(OutputType.PROGRAM);
                return;
            }
            if (sender == kTogProgPIP)
            {
                deviceController.PictureInPicture(OutputType.PROGRAM);
                return;
            }
            if (sender == kTogProgPicPlusPic)
            {
                deviceController.PicturePlusPicture(OutputType.PROGRAM);
                return;
            }
            if (sender == kTogProgPicSplit)
            {
                deviceController.SplitEqually(OutputType.PROGRAM);
                return;
            }
        }

        /// <summary>
        /// Preview counterpart of kPushLblLstProgInputs_selectedRightClick; the changes go to the
        /// preview list and to Preview.Inputs before saveUserData.
        /// </summary>
        private void kPushLblLstPrevInputs_selectedRightClick(object sender, int index)
        {
            InputPropertiesForm inputPropertiesDlg = new InputPropertiesForm();
            currOpenedDlg = inputPropertiesDlg;
            inputPropertiesDlg.Title = "Input " + (index + 1) + " Properties";
            inputPropertiesDlg.Icon = kPushLblLstPrevInputs.getIcon(index);
            inputPropertiesDlg.InputLabel = kPushLblLstPrevInputs.getLabel(index);
            if (inputPropertiesDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                kPushLblLstPrevInputs.setIcon(index, (Bitmap)inputPropertiesDlg.Icon);
                kPushLblLstPrevInputs.setLabel(index, inputPropertiesDlg.InputLabel);
                deviceController.GetSetup().Preview.Inputs[index].IconFileName = inputPropertiesDlg.IconFileName;
                deviceController.GetSetup().Preview.Inputs[index].Label = inputPropertiesDlg.InputLabel;

                deviceController.saveUserData();
            }
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        /// <summary>
        /// Preview and program menu items share this handler, and the sender selects which output
        /// the dialog works on.
        /// </summary>
        private void selectedInputPropertiesMenuItem_Click(object sender, EventArgs e)
        {
            if(sender == previewSelectedInputPropertiesMenuItem)
            {
                currOpenedDlg = new SelectedInputPropsDlg(OutputType.PREVIEW, currentConnection, deviceController.GetSetup());
            }
            else if(sender == programSelectedInputPropertiesMenuItem)
            {
                currOpenedDlg = new SelectedInputPropsDlg(OutputType.PROGRAM, currentConnection, deviceController.GetSetup());
            }
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
        }

        /// <summary>
        /// Reads the current resolution from the device before showing the list. The field in the
        /// shared setup is passed by reference so waitForVal can watch it change.
        /// </summary>
        private void resolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> resList = new List<string>();
            ResolutionDictionary.GetListOfResolutions(ref resList);
            OutputType outType = OutputType.PREVIEW;
            string title = "";
            bool timeout = false;
            int selIndex = 0;
            if (sender == previewResolutionToolStripMenuItem)
            {
                title = "Preview Output Resolution";
                outType = OutputType.PREVIEW;
                // waitForVal resets the field, sends the query and waits up to 3000 ms; its result
                // is true when a value arrived, despite the local variable's name.
                timeout = waitForVal("PREVIEW_OUTPUT_RESOUTION", ref deviceController.GetSetup().Preview.OutputResolutionIndex, 3000);
                selIndex = deviceController.GetSetup().Preview.OutputResolutionIndex;
            }
            else if (sender == programResolutionToolStripMenuItem)
            {
                title = "Program Output Resolution";
                outType = OutputType.PROGRAM;
                timeout = waitForVal("PROGRAM_OUTPUT_RESOUTION", ref deviceController.GetSetup().Program.OutputResolutionIndex, 3000);
                selIndex = deviceController.GetSetup().Program.OutputResolutionIndex;
            }
            // The list is shown only when the device answered; with no answer the handler ends
            // without showing anything.
            if (timeout == true)
            {
                KMain.KListDlg resListDlg = new KMain.KListDlg(resList, title, "Choose one resolution");
                currOpenedDlg = resListDlg;
                resListDlg.SetNumColumns(4);
                // Preselects the index just reported by the device, so the dialog opens on the
                // resolution that is actually active.
                resListDlg.SetCurrentSelection(selIndex);
                if (resListDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    deviceController.setOutputResolution(outType, resListDlg.GetSelectedIndex());
                }
                resListDlg.Dispose();
            }
            currOpenedDlg = null;
        }

        /// <summary>
        /// Preview and program entries share this handler, and the sender picks which output the
        /// image properties dialog edits.
        /// </summary>
        private void outputImagePropertiesMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == previewOutputImagePropertiesMenuItem)
            {
                currOpenedDlg = new ImagePropsDlg(OutputType.PREVIEW, currentConnection, deviceController.GetSetup());
            }
            else if (sender == programOutputImagePropertiesMenuItem)
            {
                currOpenedDlg = new ImagePropsDlg(OutputType.PROGRAM, currentConnection, deviceController.GetSetup());
            }
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
        }

        /// <summary>
        /// Menu twin of kTogPipType_selectedClick with the same mapping. The program Presets parent
        /// item is also wired here; a click on it matches none of the eight items and does nothing.
        /// </summary>
        private void toolStripPreset_Click(object sender, EventArgs e)
        {
            if (sender == toolStripPrevPresetFull)
            {
                deviceController.FullWindow(OutputType.PREVIEW);
                return;
            }
            if (sender == toolStripPrevPresetPIP)
            {
                deviceController.PictureInPicture(OutputType.PREVIEW);
                return;
            }
            if (sender == toolStripPrevPresetPPP)
            {
                deviceController.PicturePlusPicture(OutputType.PREVIEW);
                return;
            }
            if (sender == toolStripPrevPresetSplit)
            {
                deviceController.SplitEqually(OutputType.PREVIEW);
                return;
            }
            if (sender == toolStripProgPresetFull)
            {
                deviceController.FullWindow(OutputType.PROGRAM);
                return;
            }
            if (sender == toolStripProgPresetPIP)
            {
                deviceController.PictureInPicture(OutputType.PROGRAM);
                return;
            }
            if (sender == toolStripProgPresetPPP)
            {
                deviceController.PicturePlusPicture(OutputType.PROGRAM);
                return;
            }
            if (sender == toolStripProgPresetSplit)
            {
                deviceController.SplitEqually(OutputType.PROGRAM);
                return;
            }
        }

        /// <summary>
        /// The sender chooses the output whose scale properties the dialog edits.
        /// </summary>
        private void scalePropertiesMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == previewScalePropertiesMenuItem)
            {
                currOpenedDlg = new ScalePropsDlg(OutputType.PREVIEW, currentConnection, deviceController.GetSetup());
            }
            else if (sender == programScalePropertiesMenuItem)
            {
                currOpenedDlg = new ScalePropsDlg(OutputType.PROGRAM, currentConnection, deviceController.GetSetup());
            }
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
        }

        /// <summary>
        /// The sender chooses the output for the projector dialog.
        /// </summary>
        private void projectorAnywhereMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == previewProjectorAnywhereMenuItem)
            {
                currOpenedDlg = new ProjectorAnywhereDlg(OutputType.PREVIEW, currentConnection, deviceController.GetSetup());
            }
            else if (sender == programProjectorAnywhereMenuItem)
            {
                currOpenedDlg = new ProjectorAnywhereDlg(OutputType.PROGRAM, currentConnection, deviceController.GetSetup());
            }
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
        }

        /// <summary>
        /// Switches every device-related menu, the three group boxes and the Take and Advanced
        /// buttons together. Connect, Refresh, About and the Setup menu are not touched, so the
        /// user can always connect or disconnect.
        /// </summary>
        public void enableControls(bool enableState)
        {
            deviceToolStripMenuItem.Enabled = enableState;
            previewToolStripMenuItem.Enabled = enableState;
            programToolStripMenuItem.Enabled = enableState;
            displayToolStripMenuItem.Enabled = enableState;
            groupBox1.Enabled = enableState;
            groupBox2.Enabled = enableState;
            groupBox3.Enabled = enableState;
            kBtnTake.setEnableButton(enableState);
            kBtnEffAdvanced.setEnableButton(enableState);
            // On disable both input lists also lose their highlight, so stale selections are not
            // shown while no data is loaded.
            if (enableState == false)
            {
                kPushLblLstPrevInputs.selectInput(-1);
                kPushLblLstProgInputs.selectInput(-1);
            }
        }

        /// <summary>
        /// Offers eight setup memories. The list position is zero-based, so "Setup memory 1" sends
        /// slot 0 with the SAVE action; the Setup menu that hosts this item is hidden in the
        /// designer.
        /// </summary>
        private void storeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> memList = new List<string>();
            for (int i = 1; i <= 8; i++)
            {
                memList.Add("Setup memory " + i);
            }
            KMain.KListDlg memListDlg = new KMain.KListDlg(memList, "Recall Setup", "Select Setup to recall:");
            currOpenedDlg = memListDlg;
            if (memListDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int selIndex = memListDlg.GetSelectedIndex();
                deviceController.UpdateProfileChange(DeviceController.ProfileAction.SAVE, selIndex);
            }
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        /// <summary>
        /// Same eight-entry list as Store; the chosen zero-based slot is recalled with the RECALL
        /// action.
        /// </summary>
        private void recallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> memList = new List<string>();
            for (int i = 1; i <= 8; i++)
            {
                memList.Add("Setup memory " + i);
            }
            KMain.KListDlg memListDlg = new KMain.KListDlg(memList, "Recall Setup", "Select Setup to recall:");
            currOpenedDlg = memListDlg;
            if (memListDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int selIndex = memListDlg.GetSelectedIndex();
                deviceController.UpdateProfileChange(DeviceController.ProfileAction.RECALL, selIndex);
            }
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        /// <summary>
        /// Same eight-entry list; the chosen zero-based slot is passed with the ERASE action.
        /// </summary>
        private void eraseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> memList = new List<string>();
            for (int i = 1; i <= 8; i++)
            {
                memList.Add("Setup memory " + i);
            }
            KMain.KListDlg memListDlg = new KMain.KListDlg(memList, "Recall Setup", "Select Setup to recall:");
            currOpenedDlg = memListDlg;
            if (memListDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int selIndex = memListDlg.GetSelectedIndex();
                deviceController.UpdateProfileChange(DeviceController.ProfileAction.ERASE, selIndex);
            }
            currOpenedDlg.Dispose();
            currOpenedDlg = null;
        }

        /// <summary>
        /// Opens the advanced transition settings, which work on the same connection and setup
        /// object as the rest of the form.
        /// </summary>
        private void kBtnEffAdvanced_Click(object sender, EventArgs e)
        {
           currOpenedDlg = new TransitionAdvancedDlg(currentConnection, deviceController.GetSetup());
           currOpenedDlg.ShowDialog();
           currOpenedDlg.Dispose();
           currOpenedDlg = null;
        }

        /// <summary>
        /// Off and On items of both outputs share this handler; each maps to a boolean for the
        /// matching output.
        /// </summary>
        private void overScan_Click(object sender, EventArgs e)
        {
            if (sender == menuPrevOverscanOff)
            {
                deviceController.UpdateOverScan(OutputType.PREVIEW, false);
                return;
            }
            if (sender == menuPrevOverscanOn)
            {
                deviceController.UpdateOverScan(OutputType.PREVIEW, true);
                return;
            }
            if (sender == menuProgOverscanOff)
            {
                deviceController.UpdateOverScan(OutputType.PROGRAM, false);
                return;
            }
            if (sender == menuProgOverscanOn)
            {
                deviceController.UpdateOverScan(OutputType.PROGRAM, true);
                return;
            }
        }

        /// <summary>
        /// Requests all values from the device, then waits for them in the background while the
        /// controls are disabled and the sand clock runs.
        /// </summary>
        private void waitForData()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                deviceController.RefreshView();
            }
            catch (Exception e)
            {
                // A failure of the first request is only logged; the wait still starts, and
                // waitLoop repeats the request up to two more times.
                Console.WriteLine("Error, waitForData() : " + e.Message);
            }
           
            BeginSandClock(100, 20000);
            enableControls(false);
            
            // The worker keeps the UI thread free while waitLoop polls; RunWorkerCompleted is
            // raised back on the UI thread because the worker is started from it.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(waitLoop);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(setCursorDefault);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs after waitLoop ends, both on success and after an error. Controls are enabled only
        /// if the connection is still up, so after the error path, which disconnects, they stay
        /// disabled.
        /// </summary>
        private void setCursorDefault(object sender, RunWorkerCompletedEventArgs e)
        {
            enableControls(currentConnection != null && currentConnection.isConnected());
            EndSandClock();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on the background thread. Each pass counts how many of sixteen setup values have
        /// moved away from their unset NOTHING marker, and returns once all sixteen have.
        /// </summary>
        private void waitLoop(object sender, DoWorkEventArgs e)
        {
            int count;
            int reqTimes = 0; // counter for less that 3 re-requests

            Stopwatch reqTimer = new Stopwatch(); //timer that counts the time of the last request sending.
            reqTimer.Start();

            ConfirmDialog confirmErrorDlg = new ConfirmDialog();
            while (true)
            {
                count = 0;
                // transitionMode counts once it is non-null; the numeric fields count once they
                // rise above NOTHING, and the enum fields count once they differ from NOTHING.
                if (deviceController.GetSetup().transitionMode != null)
                {
                    count++;
                }
                if (deviceController.GetSetup().transitionEffect > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Preview.OutputResolutionIndex > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Preview.PipType != PIPType.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Preview.Input > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                // Window 1 position, freeze and blank of window 0, and the PIP type all have to
                // arrive before the wait can end, for each output.
                if (deviceController.GetSetup().Preview.Windows[1].Position.X > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Preview.Windows[1].Position.Y > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Preview.Windows[0].Freeze != DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Preview.Windows[0].Blank != DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Program.OutputResolutionIndex > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Program.PipType != PIPType.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Program.Input > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Program.Windows[1].Position.X > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Program.Windows[1].Position.Y > (int)DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Program.Windows[0].Freeze != DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                if (deviceController.GetSetup().Program.Windows[0].Blank != DeviceSetup.BoolState.NOTHING)
                {
                    count++;
                }
                // Sixteen is the number of checks above, so adding or removing a check needs this
                // value changed to match.
                if (count == 16)
                {
                    return;
                }
                // Re-requests after more than a second without all values. With the 400 ms sleep,
                // passes run at about 0, 400, 800 and 1200 ms, so the first re-request goes out
                // near 1.2 s, the second near 2.4 s, and the error near 3.6 s.
                if (reqTimer.ElapsedMilliseconds > 1000)
                {
                    if (reqTimes == 2)
                    {
                        // Dialog and disconnect touch UI controls, so they are run on the UI
                        // thread through Invoke; the worker waits until the user closes the
                        // dialog.
                        Invoke((MethodInvoker)delegate
                        {
                            showErrorDialog("There was an error while\n communicating with the device.");
                            disconnect();
                        });
                        return;
                    }
                    // Sends the requests again and restarts the one-second window before the next
                    // check.
                    deviceController.RefreshView();
                    reqTimer.Reset();
                    reqTimer.Start();
                    reqTimes++;
                }
                System.Threading.Thread.Sleep(400);
            }
        }

        /// <summary>
        /// Also wired to the Device menu's Refresh entry; both repeat the full request-and-wait
        /// cycle.
        /// </summary>
        private void kBtnRefresh_Click(object sender, EventArgs e)
        {
            waitForData();
        }

        /// <summary>
        /// Each of the six color items maps to an output and a frame color.
        /// </summary>
        private void pipFrameColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == previewPIPFrameBlueToolStripMenuItem)
            {
                deviceController.updatePIPFrameColor(OutputType.PREVIEW, DeviceController.PIP_FRAME_COLORS.BLUE);
                return;
            }
            if (sender == previewPIPFrameGreenToolStripMenuItem)
            {
                deviceController.updatePIPFrameColor(OutputType.PREVIEW, DeviceController.PIP_FRAME_COLORS.GREEN);
                return;
            }
            if (sender == previewPIPFrameRedToolStripMenuItem)
            {
                deviceController.updatePIPFrameColor(OutputType.PREVIEW, DeviceController.PIP_FRAME_COLORS.RED);
                return;
            }
            if (sender == programPIPFrameBlueToolStripMenuItem)
            {
                deviceController.updatePIPFrameColor(OutputType.PROGRAM, DeviceController.PIP_FRAME_COLORS.BLUE);
                return;
            }
            if (sender == programPIPFrameGreenToolStripMenuItem)
            {
                deviceController.updatePIPFrameColor(OutputType.PROGRAM, DeviceController.PIP_FRAME_COLORS.GREEN);
                return;
            }
            if (sender == programPIPFrameRedToolStripMenuItem)
            {
                deviceController.updatePIPFrameColor(OutputType.PROGRAM, DeviceController.PIP_FRAME_COLORS.RED);
                return;
            }
        }

        /// <summary>
        /// Each of the four Off and On items maps to an output and a frame state.
        /// </summary>
        private void pipFrameOffOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == previewPIPFrameOffToolStripMenuItem)
            {
                deviceController.updatePIPFrameOffOn(OutputType.PREVIEW, DeviceController.OFF_ON.OFF);
                return;
            }
            if (sender == previewPIPFrameOnToolStripMenuItem)
            {
                deviceController.updatePIPFrameOffOn(OutputType.PREVIEW, DeviceController.OFF_ON.ON);
                return;
            }
            if (sender == programPIPFrameOffToolStripMenuItem)
            {
                deviceController.updatePIPFrameOffOn(OutputType.PROGRAM, DeviceController.OFF_ON.OFF);
                return;
            }
            if (sender == programPIPFrameOnToolStripMenuItem)
            {
                deviceController.updatePIPFrameOffOn(OutputType.PROGRAM, DeviceController.OFF_ON.ON);
                return;
            }
        }

        /// <summary>
        /// Opens the TCP/IP settings dialog with the current connection and setup.
        /// </summary>
        private void tCPIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            currOpenedDlg = new SettingsTcpIpDlg(currentConnection, deviceController.GetSetup());
            currOpenedDlg.ShowDialog();
            currOpenedDlg.Dispose();
        }

        private void factoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sent at once with no confirmation step.
            currentConnection.SendCommand("SETTING_FACTORY_RESET");
        }

        /// <summary>
        /// The Off item sends "0" and the On item "1"; only these two items are wired here, so
        /// pars[0] is always set.
        /// </summary>
        private void panelSaveLockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] pars = new string[1];
            if (sender == panelSaveLockOffToolStripMenuItem)
            {
                pars[0] = "0";
            }
            else if (sender == panelSaveLockOnToolStripMenuItem)
            {
                pars[0] = "1";
            }
            currentConnection.SendCommand("SETTING_SAVE_LOCK", pars);
        }

        /// <summary>
        /// Same pattern for the input lock: Off sends "0", On sends "1".
        /// </summary>
        private void panelInputLockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] pars = new string[1];
            if (sender == panelInputLockOffToolStripMenuItem)
            {
                pars[0] = "0";
            }
            else if (sender == panelInputLockOnToolStripMenuItem)
            {
                pars[0] = "1";
            }
            currentConnection.SendCommand("SETTING_INPUT_LOCK", pars);
        }

        /// <summary>
        /// Same pattern for the panel lock: Off sends "0", On sends "1".
        /// </summary>
        private void panelLockToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            string[] pars = new string[1];
            if (sender == panelLockOffToolStripMenuItem)
            {
                pars[0] = "0";
            }
            else if (sender == panelLockOnToolStripMenuItem)
            {
                pars[0] = "1";
            }
            currentConnection.SendCommand("PANEL_LOCK", pars);
        }

        /// <summary>
        /// Asks the device for its baud rate and waits up to 5000 ms; the list appears only if a
        /// value arrived.
        /// </summary>
        private void baudRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (waitForVal("SETTING_BAUDRATE", ref deviceController.GetSetup().ComBaudRate, 5000))
            {
                List<string> baudList = new List<string>() { "9600", "115200" };
                KMain.KListDlg baudListDlg = new KMain.KListDlg(baudList, "Communication Baudrate", "Choose a baudrate");
                currOpenedDlg = baudListDlg;
                baudListDlg.SetNumColumns(1);
                // The stored baud value is used as a position in this list, so 0 preselects 9600
                // and 1 preselects 115200.
                baudListDlg.SetCurrentSelection(deviceController.GetSetup().ComBaudRate);
                if (baudListDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The selected position, not the rate, is sent: choosing "115200" sends "1".
                    currentConnection.SendCommand("SETTING_BAUDRATE", new string[] {baudListDlg.GetSelectedIndex().ToString()});
                }
            }
            if (currOpenedDlg != null)
            {
                currOpenedDlg.Dispose();
            }
        }

        /// <summary>
        /// Resets the referenced field to NOTHING, sends the query and polls every 300 ms on the
        /// calling thread until the field is changed from elsewhere or waitTime passes. Returns
        /// true if a value arrived; the caller waits at most about waitTime plus one 300 ms step.
        /// </summary>
        private bool waitForVal(string command, ref int val, int waitTime)
        {
            // Resetting first makes an old cached value unable to end the wait early.
            val = (int)DeviceSetup.BoolState.NOTHING;
            bool success = true;
            currentConnection.SendCommand(command, true);
            Stopwatch timer = new Stopwatch();
            timer.Start();
            Cursor = Cursors.WaitCursor;
            // The check runs before the first sleep, but the field was just reset, so at least one
            // 300 ms pause always happens.
            while (val == (int)DeviceSetup.BoolState.NOTHING)
            {
                System.Threading.Thread.Sleep(300);
                if (timer.ElapsedMilliseconds > waitTime)
                {
                    success = false;
                    break;
                }
            }
            Cursor = Cursors.Default;
            return success;
        }

        /// <summary>
        /// Each Set Mode submenu sends its number with the chosen entry's position: "1400x1050x60"
        /// sends "0" and "1680x1050x60" sends "1" with SELECT_MODE1.
        /// </summary>
        private void modeset1_Click(object sender, EventArgs e)
        {
            string[] pars = new string[1];
            if (sender == modeset10)
            {
                pars[0] = "0";
            }
            else if (sender == modeset11)
            {
                pars[0] = "1";
            }
            currentConnection.SendCommand("SELECT_MODE1", pars);
        }

        /// <summary>
        /// The values follow the item names, not the menu order: "1280x1024x75" (modeset20) sends
        /// "0" and "1280x1024x76" (modeset21), listed first, sends "1".
        /// </summary>
        private void modeset2_Click(object sender, EventArgs e)
        {
            string[] pars = new string[1];
            if (sender == modeset20)
            {
                pars[0] = "0";
            }
            else if (sender == modeset21)
            {
                pars[0] = "1";
            }
            currentConnection.SendCommand("SELECT_MODE2", pars);
        }

        /// <summary>
        /// "1280x768x60" sends "0" and "1366x768x60" sends "1" with SELECT_MODE3.
        /// </summary>
        private void modeset3_Click(object sender, EventArgs e)
        {
            string[] pars = new string[1];
            if (sender == modeset30)
            {
                pars[0] = "0";
            }
            else if (sender == modeset31)
            {
                pars[0] = "1";
            }
            currentConnection.SendCommand("SELECT_MODE3", pars);
        }

        /// <summary>
        /// Manual sends "0", Auto sends "1".
        /// </summary>
        private void AutoImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] pars = new string[1];
            if (sender == AutoImgManualToolStripMenuItem)
            {
                pars[0] = "0";
            }
            else if (sender == AutoImgAutoToolStripMenuItem)
            {
                pars[0] = "1";
            }
            currentConnection.SendCommand("AUTO_IMAGE_MODE", pars);
        }

        /// <summary>
        /// Follow Output sends "0", Follow Input sends "1".
        /// </summary>
        private void hdcpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] pars = new string[1];
            if (sender == hdcpFollowOutputToolStripMenuItem)
            {
                pars[0] = "0";
            }
            else if (sender == hdcpFollowInputToolStripMenuItem)
            {
                pars[0] = "1";
            }
            currentConnection.SendCommand("SETTING_HDCP", pars);
        }
        /// <summary>
        /// Off sends "0", On sends "1".
        /// </summary>
        private void lowLatencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] pars = new string[1];
            if (sender == lowLatencyOffToolStripMenuItem)
            {
                pars[0] = "0";
            }
            else if (sender == lowLatencyOnToolStripMenuItem)
            {
                pars[0] = "1";
            }
            currentConnection.SendCommand("LOW_LATENCY_MODE", pars);
        }
        #endregion
    }
}
