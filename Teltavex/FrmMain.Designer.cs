namespace Teltavex
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            kMenuStrip1 = new KMain.KControls.KMenuStrip();
            deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            factoryResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelLockOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelLockOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelSaveLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelSaveLockOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelSaveLockOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelInputLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelInputLockOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelInputLockOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tCPIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            baudRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripPrevPresetFull = new System.Windows.Forms.ToolStripMenuItem();
            toolStripPrevPresetPIP = new System.Windows.Forms.ToolStripMenuItem();
            toolStripPrevPresetPPP = new System.Windows.Forms.ToolStripMenuItem();
            toolStripPrevPresetSplit = new System.Windows.Forms.ToolStripMenuItem();
            previewResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewSelectedInputPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewOutputImagePropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewScalePropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            overScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuPrevOverscanOff = new System.Windows.Forms.ToolStripMenuItem();
            menuPrevOverscanOn = new System.Windows.Forms.ToolStripMenuItem();
            previewProjectorAnywhereMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewPIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            frameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewPIPFrameOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewPIPFrameOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            colorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            previewPIPFrameRedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewPIPFrameGreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewPIPFrameBlueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripProgPresetFull = new System.Windows.Forms.ToolStripMenuItem();
            toolStripProgPresetPIP = new System.Windows.Forms.ToolStripMenuItem();
            toolStripProgPresetPPP = new System.Windows.Forms.ToolStripMenuItem();
            toolStripProgPresetSplit = new System.Windows.Forms.ToolStripMenuItem();
            programResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programSelectedInputPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programOutputImagePropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programScalePropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            overScanToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            menuProgOverscanOff = new System.Windows.Forms.ToolStripMenuItem();
            menuProgOverscanOn = new System.Windows.Forms.ToolStripMenuItem();
            programProjectorAnywhereMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programPIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            frameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            programPIPFrameOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programPIPFrameOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            colorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programPIPFrameRedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programPIPFrameGreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programPIPFrameBlueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setMode1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modeset10 = new System.Windows.Forms.ToolStripMenuItem();
            modeset11 = new System.Windows.Forms.ToolStripMenuItem();
            setMode2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modeset21 = new System.Windows.Forms.ToolStripMenuItem();
            modeset20 = new System.Windows.Forms.ToolStripMenuItem();
            setMode3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modeset30 = new System.Windows.Forms.ToolStripMenuItem();
            modeset31 = new System.Windows.Forms.ToolStripMenuItem();
            autoImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            AutoImgManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            AutoImgAutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hDCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hdcpFollowOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hdcpFollowInputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lowLatencyModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lowLatencyOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lowLatencyOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            storeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            recallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            eraseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            kTogEff7 = new KMain.KControls.KToggle();
            kTogEff6 = new KMain.KControls.KToggle();
            kTogEff5 = new KMain.KControls.KToggle();
            kTogEff4 = new KMain.KControls.KToggle();
            kTogEff2 = new KMain.KControls.KToggle();
            kTogEff1 = new KMain.KControls.KToggle();
            kTogEff0 = new KMain.KControls.KToggle();
            kTogEff3 = new KMain.KControls.KToggle();
            kComboTakeOption = new KMain.KControls.KCombo();
            kBtnTake = new KMain.KControls.KButton();
            kBtnConnect = new KMain.KControls.KButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            kLabel4 = new KMain.KControls.KLabel();
            kLabel3 = new KMain.KControls.KLabel();
            kPushLblLstPrevInputs = new KMain.KControls.KPushLabelList();
            kPushLblLstProgInputs = new KMain.KControls.KPushLabelList();
            groupBox2 = new System.Windows.Forms.GroupBox();
            kComboPrevPIPSource = new KMain.KControls.KCombo();
            kComboProgPIPSource = new KMain.KControls.KCombo();
            kLine2 = new KMain.KControls.KLine();
            kLine1 = new KMain.KControls.KLine();
            kTogProgPicSplit = new KMain.KControls.KToggle();
            kTogProgPicPlusPic = new KMain.KControls.KToggle();
            kTogProgNoPIP = new KMain.KControls.KToggle();
            kTogProgPIP = new KMain.KControls.KToggle();
            kTogPrevPicSplit = new KMain.KControls.KToggle();
            kTogPrevPicPlusPic = new KMain.KControls.KToggle();
            kTogPrevNoPIP = new KMain.KControls.KToggle();
            kTogPrevPIP = new KMain.KControls.KToggle();
            kLabel2 = new KMain.KControls.KLabel();
            kLabel1 = new KMain.KControls.KLabel();
            kLabel7 = new KMain.KControls.KLabel();
            kLabel5 = new KMain.KControls.KLabel();
            kTogPrevBlank = new KMain.KControls.KToggle();
            kTogPrevFreeze = new KMain.KControls.KToggle();
            windowManagerProg = new WindowsManager.WindowManager();
            kTogProgBlank = new KMain.KControls.KToggle();
            kTogProgFreeze = new KMain.KControls.KToggle();
            windowManagerPrev = new WindowsManager.WindowManager();
            groupBox3 = new System.Windows.Forms.GroupBox();
            kBtnEffAdvanced = new KMain.KControls.KButton();
            kLabel9 = new KMain.KControls.KLabel();
            kToggle1 = new KMain.KControls.KToggle();
            kToggle8 = new KMain.KControls.KToggle();
            kToggle2 = new KMain.KControls.KToggle();
            kToggle7 = new KMain.KControls.KToggle();
            kToggle6 = new KMain.KControls.KToggle();
            kToggle3 = new KMain.KControls.KToggle();
            kToggle4 = new KMain.KControls.KToggle();
            kToggle5 = new KMain.KControls.KToggle();
            BtnRefresh = new KMain.KControls.KButton();
            kMenuStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // kMenuStrip1
            kMenuStrip1.AutoSize = false;
            kMenuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            kMenuStrip1.ForeColor = System.Drawing.Color.White;
            kMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                deviceToolStripMenuItem,
                previewToolStripMenuItem,
                programToolStripMenuItem,
                displayToolStripMenuItem,
                setupToolStripMenuItem,
                aboutToolStripMenuItem});
            kMenuStrip1.Location = new System.Drawing.Point(2, 30);
            kMenuStrip1.Name = "kMenuStrip1";
            kMenuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            kMenuStrip1.Size = new System.Drawing.Size(697, 25);
            kMenuStrip1.TabIndex = 22;
            kMenuStrip1.Text = "kMenuStrip1";
            // deviceToolStripMenuItem
            deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                connectToolStripMenuItem,
                factoryResetToolStripMenuItem,
                refreshToolStripMenuItem,
                panelLockToolStripMenuItem,
                panelSaveLockToolStripMenuItem,
                panelInputLockToolStripMenuItem,
                tCPIPToolStripMenuItem,
                baudRateToolStripMenuItem});
            deviceToolStripMenuItem.ForeColor = System.Drawing.Color.Gray;
            deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            deviceToolStripMenuItem.Size = new System.Drawing.Size(51, 19);
            deviceToolStripMenuItem.Text = "Device";
            connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            connectToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            connectToolStripMenuItem.Text = "Connect";
            connectToolStripMenuItem.Click += new System.EventHandler(kBtnConnect_Click);
            factoryResetToolStripMenuItem.Name = "factoryResetToolStripMenuItem";
            factoryResetToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            factoryResetToolStripMenuItem.Text = "Factory Reset";
            factoryResetToolStripMenuItem.Click += new System.EventHandler(factoryResetToolStripMenuItem_Click);
            refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            refreshToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            refreshToolStripMenuItem.Text = "Refresh";
            refreshToolStripMenuItem.Click += new System.EventHandler(kBtnRefresh_Click);
            panelLockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                panelLockOffToolStripMenuItem,
                panelLockOnToolStripMenuItem});
            panelLockToolStripMenuItem.Name = "panelLockToolStripMenuItem";
            panelLockToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            panelLockToolStripMenuItem.Text = "Panel Lock";
            panelLockOffToolStripMenuItem.Name = "panelLockOffToolStripMenuItem";
            panelLockOffToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            panelLockOffToolStripMenuItem.Text = "Off";
            panelLockOffToolStripMenuItem.Click += new System.EventHandler(panelLockToolStripMenuItem_Click_1);
            panelLockOnToolStripMenuItem.Name = "panelLockOnToolStripMenuItem";
            panelLockOnToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            panelLockOnToolStripMenuItem.Text = "On";
            panelLockOnToolStripMenuItem.Click += new System.EventHandler(panelLockToolStripMenuItem_Click_1);
            panelSaveLockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                panelSaveLockOffToolStripMenuItem,
                panelSaveLockOnToolStripMenuItem});
            panelSaveLockToolStripMenuItem.Name = "panelSaveLockToolStripMenuItem";
            panelSaveLockToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            panelSaveLockToolStripMenuItem.Text = "Panel Save Lock";
            panelSaveLockOffToolStripMenuItem.Name = "panelSaveLockOffToolStripMenuItem";
            panelSaveLockOffToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            panelSaveLockOffToolStripMenuItem.Text = "Off";
            panelSaveLockOffToolStripMenuItem.Click += new System.EventHandler(panelSaveLockToolStripMenuItem_Click);
            panelSaveLockOnToolStripMenuItem.Name = "panelSaveLockOnToolStripMenuItem";
            panelSaveLockOnToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            panelSaveLockOnToolStripMenuItem.Text = "On";
            panelSaveLockOnToolStripMenuItem.Click += new System.EventHandler(panelSaveLockToolStripMenuItem_Click);
            panelInputLockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                panelInputLockOffToolStripMenuItem,
                panelInputLockOnToolStripMenuItem});
            panelInputLockToolStripMenuItem.Name = "panelInputLockToolStripMenuItem";
            panelInputLockToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            panelInputLockToolStripMenuItem.Text = "Panel Input Lock";
            panelInputLockOffToolStripMenuItem.Name = "panelInputLockOffToolStripMenuItem";
            panelInputLockOffToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            panelInputLockOffToolStripMenuItem.Text = "Off";
            panelInputLockOffToolStripMenuItem.Click += new System.EventHandler(panelInputLockToolStripMenuItem_Click);
            panelInputLockOnToolStripMenuItem.Name = "panelInputLockOnToolStripMenuItem";
            panelInputLockOnToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            panelInputLockOnToolStripMenuItem.Text = "On";
            panelInputLockOnToolStripMenuItem.Click += new System.EventHandler(panelInputLockToolStripMenuItem_Click);
            tCPIPToolStripMenuItem.Name = "tCPIPToolStripMenuItem";
            tCPIPToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            tCPIPToolStripMenuItem.Text = "TCP/IP";
            tCPIPToolStripMenuItem.Click += new System.EventHandler(tCPIPToolStripMenuItem_Click);
            baudRateToolStripMenuItem.Name = "baudRateToolStripMenuItem";
            baudRateToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            baudRateToolStripMenuItem.Text = "Baudrate";
            baudRateToolStripMenuItem.Click += new System.EventHandler(baudRateToolStripMenuItem_Click);
            // previewToolStripMenuItem
            previewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                toolStripMenuItem1,
                previewResolutionToolStripMenuItem,
                previewSelectedInputPropertiesMenuItem,
                previewOutputImagePropertiesMenuItem,
                previewScalePropertiesMenuItem,
                overScanToolStripMenuItem,
                previewProjectorAnywhereMenuItem,
                previewPIPToolStripMenuItem});
            previewToolStripMenuItem.ForeColor = System.Drawing.Color.Gray;
            previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            previewToolStripMenuItem.Size = new System.Drawing.Size(57, 19);
            previewToolStripMenuItem.Text = "Preview";
            toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                toolStripPrevPresetFull,
                toolStripPrevPresetPIP,
                toolStripPrevPresetPPP,
                toolStripPrevPresetSplit});
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem1.Text = "Presets";
            toolStripPrevPresetFull.Name = "toolStripPrevPresetFull";
            toolStripPrevPresetFull.Size = new System.Drawing.Size(125, 22);
            toolStripPrevPresetFull.Text = "Full";
            toolStripPrevPresetFull.Click += new System.EventHandler(toolStripPreset_Click);
            toolStripPrevPresetPIP.Name = "toolStripPrevPresetPIP";
            toolStripPrevPresetPIP.Size = new System.Drawing.Size(125, 22);
            toolStripPrevPresetPIP.Text = "PIP";
            toolStripPrevPresetPIP.Click += new System.EventHandler(toolStripPreset_Click);
            toolStripPrevPresetPPP.Name = "toolStripPrevPresetPPP";
            toolStripPrevPresetPPP.Size = new System.Drawing.Size(125, 22);
            toolStripPrevPresetPPP.Text = "Pic plus Pic";
            toolStripPrevPresetPPP.Click += new System.EventHandler(toolStripPreset_Click);
            toolStripPrevPresetSplit.Name = "toolStripPrevPresetSplit";
            toolStripPrevPresetSplit.Size = new System.Drawing.Size(125, 22);
            toolStripPrevPresetSplit.Text = "Split";
            toolStripPrevPresetSplit.Click += new System.EventHandler(toolStripPreset_Click);
            previewResolutionToolStripMenuItem.Name = "previewResolutionToolStripMenuItem";
            previewResolutionToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            previewResolutionToolStripMenuItem.Text = "Output Resolution";
            previewResolutionToolStripMenuItem.Click += new System.EventHandler(resolutionToolStripMenuItem_Click);
            previewSelectedInputPropertiesMenuItem.Name = "previewSelectedInputPropertiesMenuItem";
            previewSelectedInputPropertiesMenuItem.Size = new System.Drawing.Size(196, 22);
            previewSelectedInputPropertiesMenuItem.Text = "Selected Input Properties";
            previewSelectedInputPropertiesMenuItem.Click += new System.EventHandler(selectedInputPropertiesMenuItem_Click);
            previewOutputImagePropertiesMenuItem.Name = "previewOutputImagePropertiesMenuItem";
            previewOutputImagePropertiesMenuItem.Size = new System.Drawing.Size(196, 22);
            previewOutputImagePropertiesMenuItem.Text = "Output Image Properties";
            previewOutputImagePropertiesMenuItem.Click += new System.EventHandler(outputImagePropertiesMenuItem_Click);
            previewScalePropertiesMenuItem.Name = "previewScalePropertiesMenuItem";
            previewScalePropertiesMenuItem.Size = new System.Drawing.Size(196, 22);
            previewScalePropertiesMenuItem.Text = "Scale Properties";
            previewScalePropertiesMenuItem.Click += new System.EventHandler(scalePropertiesMenuItem_Click);
            overScanToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuPrevOverscanOff,
                menuPrevOverscanOn});
            overScanToolStripMenuItem.Name = "overScanToolStripMenuItem";
            overScanToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            overScanToolStripMenuItem.Text = "Over Scan";
            menuPrevOverscanOff.Name = "menuPrevOverscanOff";
            menuPrevOverscanOff.Size = new System.Drawing.Size(90, 22);
            menuPrevOverscanOff.Text = "Off";
            menuPrevOverscanOff.Click += new System.EventHandler(overScan_Click);
            menuPrevOverscanOn.Name = "menuPrevOverscanOn";
            menuPrevOverscanOn.Size = new System.Drawing.Size(90, 22);
            menuPrevOverscanOn.Text = "On";
            menuPrevOverscanOn.Click += new System.EventHandler(overScan_Click);
            previewProjectorAnywhereMenuItem.Name = "previewProjectorAnywhereMenuItem";
            previewProjectorAnywhereMenuItem.Size = new System.Drawing.Size(196, 22);
            previewProjectorAnywhereMenuItem.Text = "Projector Anywhere";
            previewProjectorAnywhereMenuItem.Click += new System.EventHandler(projectorAnywhereMenuItem_Click);
            previewPIPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                frameToolStripMenuItem,
                colorToolStripMenuItem1});
            previewPIPToolStripMenuItem.Name = "previewPIPToolStripMenuItem";
            previewPIPToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            previewPIPToolStripMenuItem.Text = "PIP";
            frameToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                previewPIPFrameOffToolStripMenuItem,
                previewPIPFrameOnToolStripMenuItem});
            frameToolStripMenuItem.Name = "frameToolStripMenuItem";
            frameToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            frameToolStripMenuItem.Text = "Frame";
            previewPIPFrameOffToolStripMenuItem.Name = "previewPIPFrameOffToolStripMenuItem";
            previewPIPFrameOffToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            previewPIPFrameOffToolStripMenuItem.Text = "Off";
            previewPIPFrameOffToolStripMenuItem.Click += new System.EventHandler(pipFrameOffOnToolStripMenuItem_Click);
            previewPIPFrameOnToolStripMenuItem.Name = "previewPIPFrameOnToolStripMenuItem";
            previewPIPFrameOnToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            previewPIPFrameOnToolStripMenuItem.Text = "On";
            previewPIPFrameOnToolStripMenuItem.Click += new System.EventHandler(pipFrameOffOnToolStripMenuItem_Click);
            colorToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                previewPIPFrameRedToolStripMenuItem,
                previewPIPFrameGreenToolStripMenuItem,
                previewPIPFrameBlueToolStripMenuItem});
            colorToolStripMenuItem1.Name = "colorToolStripMenuItem1";
            colorToolStripMenuItem1.Size = new System.Drawing.Size(104, 22);
            colorToolStripMenuItem1.Text = "Color";
            previewPIPFrameRedToolStripMenuItem.Name = "previewPIPFrameRedToolStripMenuItem";
            previewPIPFrameRedToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            previewPIPFrameRedToolStripMenuItem.Text = "Red";
            previewPIPFrameRedToolStripMenuItem.Click += new System.EventHandler(pipFrameColorToolStripMenuItem_Click);
            previewPIPFrameGreenToolStripMenuItem.Name = "previewPIPFrameGreenToolStripMenuItem";
            previewPIPFrameGreenToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            previewPIPFrameGreenToolStripMenuItem.Text = "Green";
            previewPIPFrameGreenToolStripMenuItem.Click += new System.EventHandler(pipFrameColorToolStripMenuItem_Click);
            previewPIPFrameBlueToolStripMenuItem.Name = "previewPIPFrameBlueToolStripMenuItem";
            previewPIPFrameBlueToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            previewPIPFrameBlueToolStripMenuItem.Text = "Blue";
            previewPIPFrameBlueToolStripMenuItem.Click += new System.EventHandler(pipFrameColorToolStripMenuItem_Click);
            // programToolStripMenuItem
            programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                toolStripMenuItem6,
                programResolutionToolStripMenuItem,
                programSelectedInputPropertiesMenuItem,
                programOutputImagePropertiesMenuItem,
                programScalePropertiesMenuItem,
                overScanToolStripMenuItem1,
                programProjectorAnywhereMenuItem,
                programPIPToolStripMenuItem});
            programToolStripMenuItem.ForeColor = System.Drawing.Color.Gray;
            programToolStripMenuItem.Name = "programToolStripMenuItem";
            programToolStripMenuItem.Size = new System.Drawing.Size(59, 19);
            programToolStripMenuItem.Text = "Program";
            toolStripMenuItem6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                toolStripProgPresetFull,
                toolStripProgPresetPIP,
                toolStripProgPresetPPP,
                toolStripProgPresetSplit});
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem6.Text = "Presets";
            toolStripMenuItem6.Click += new System.EventHandler(toolStripPreset_Click);
            toolStripProgPresetFull.Name = "toolStripProgPresetFull";
            toolStripProgPresetFull.Size = new System.Drawing.Size(125, 22);
            toolStripProgPresetFull.Text = "Full";
            toolStripProgPresetFull.Click += new System.EventHandler(toolStripPreset_Click);
            toolStripProgPresetPIP.Name = "toolStripProgPresetPIP";
            toolStripProgPresetPIP.Size = new System.Drawing.Size(125, 22);
            toolStripProgPresetPIP.Text = "PIP";
            toolStripProgPresetPIP.Click += new System.EventHandler(toolStripPreset_Click);
            toolStripProgPresetPPP.Name = "toolStripProgPresetPPP";
            toolStripProgPresetPPP.Size = new System.Drawing.Size(125, 22);
            toolStripProgPresetPPP.Text = "Pic plus Pic";
            toolStripProgPresetPPP.Click += new System.EventHandler(toolStripPreset_Click);
            toolStripProgPresetSplit.Name = "toolStripProgPresetSplit";
            toolStripProgPresetSplit.Size = new System.Drawing.Size(125, 22);
            toolStripProgPresetSplit.Text = "Split";
            toolStripProgPresetSplit.Click += new System.EventHandler(toolStripPreset_Click);
            programResolutionToolStripMenuItem.Name = "programResolutionToolStripMenuItem";
            programResolutionToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            programResolutionToolStripMenuItem.Text = "Output Resolution";
            programResolutionToolStripMenuItem.Click += new System.EventHandler(resolutionToolStripMenuItem_Click);
            programSelectedInputPropertiesMenuItem.Name = "programSelectedInputPropertiesMenuItem";
            programSelectedInputPropertiesMenuItem.Size = new System.Drawing.Size(196, 22);
            programSelectedInputPropertiesMenuItem.Text = "Selected Input Properties";
            programSelectedInputPropertiesMenuItem.Click += new System.EventHandler(selectedInputPropertiesMenuItem_Click);
            programOutputImagePropertiesMenuItem.Name = "programOutputImagePropertiesMenuItem";
            programOutputImagePropertiesMenuItem.Size = new System.Drawing.Size(196, 22);
            programOutputImagePropertiesMenuItem.Text = "Output Image Properties";
            programOutputImagePropertiesMenuItem.Click += new System.EventHandler(outputImagePropertiesMenuItem_Click);
            programScalePropertiesMenuItem.Name = "programScalePropertiesMenuItem";
            programScalePropertiesMenuItem.Size = new System.Drawing.Size(196, 22);
            programScalePropertiesMenuItem.Text = "Scale Properties";
            programScalePropertiesMenuItem.Click += new System.EventHandler(scalePropertiesMenuItem_Click);
            overScanToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuProgOverscanOff,
                menuProgOverscanOn});
            overScanToolStripMenuItem1.Name = "overScanToolStripMenuItem1";
            overScanToolStripMenuItem1.Size = new System.Drawing.Size(196, 22);
            overScanToolStripMenuItem1.Text = "Over Scan";
            menuProgOverscanOff.Name = "menuProgOverscanOff";
            menuProgOverscanOff.Size = new System.Drawing.Size(90, 22);
            menuProgOverscanOff.Text = "Off";
            menuProgOverscanOff.Click += new System.EventHandler(overScan_Click);
            menuProgOverscanOn.Name = "menuProgOverscanOn";
            menuProgOverscanOn.Size = new System.Drawing.Size(90, 22);
            menuProgOverscanOn.Text = "On";
            menuProgOverscanOn.Click += new System.EventHandler(overScan_Click);
            programProjectorAnywhereMenuItem.Name = "programProjectorAnywhereMenuItem";
            programProjectorAnywhereMenuItem.Size = new System.Drawing.Size(196, 22);
            programProjectorAnywhereMenuItem.Text = "Projector Anywhere";
            programProjectorAnywhereMenuItem.Click += new System.EventHandler(projectorAnywhereMenuItem_Click);
            programPIPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                frameToolStripMenuItem1,
                colorToolStripMenuItem});
            programPIPToolStripMenuItem.Name = "programPIPToolStripMenuItem";
            programPIPToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            programPIPToolStripMenuItem.Text = "PIP";
            frameToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                programPIPFrameOffToolStripMenuItem,
                programPIPFrameOnToolStripMenuItem});
            frameToolStripMenuItem1.Name = "frameToolStripMenuItem1";
            frameToolStripMenuItem1.Size = new System.Drawing.Size(104, 22);
            frameToolStripMenuItem1.Text = "Frame";
            programPIPFrameOffToolStripMenuItem.Name = "programPIPFrameOffToolStripMenuItem";
            programPIPFrameOffToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            programPIPFrameOffToolStripMenuItem.Text = "Off";
            programPIPFrameOffToolStripMenuItem.Click += new System.EventHandler(pipFrameOffOnToolStripMenuItem_Click);
            programPIPFrameOnToolStripMenuItem.Name = "programPIPFrameOnToolStripMenuItem";
            programPIPFrameOnToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            programPIPFrameOnToolStripMenuItem.Text = "On";
            programPIPFrameOnToolStripMenuItem.Click += new System.EventHandler(pipFrameOffOnToolStripMenuItem_Click);
            colorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                programPIPFrameRedToolStripMenuItem,
                programPIPFrameGreenToolStripMenuItem,
                programPIPFrameBlueToolStripMenuItem});
            colorToolStripMenuItem.Name = "colorToolStripMenuItem";
            colorToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            colorToolStripMenuItem.Text = "Color";
            programPIPFrameRedToolStripMenuItem.Name = "programPIPFrameRedToolStripMenuItem";
            programPIPFrameRedToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            programPIPFrameRedToolStripMenuItem.Text = "Red";
            programPIPFrameRedToolStripMenuItem.Click += new System.EventHandler(pipFrameColorToolStripMenuItem_Click);
            programPIPFrameGreenToolStripMenuItem.Name = "programPIPFrameGreenToolStripMenuItem";
            programPIPFrameGreenToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            programPIPFrameGreenToolStripMenuItem.Text = "Green";
            programPIPFrameGreenToolStripMenuItem.Click += new System.EventHandler(pipFrameColorToolStripMenuItem_Click);
            programPIPFrameBlueToolStripMenuItem.Name = "programPIPFrameBlueToolStripMenuItem";
            programPIPFrameBlueToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            programPIPFrameBlueToolStripMenuItem.Text = "Blue";
            programPIPFrameBlueToolStripMenuItem.Click += new System.EventHandler(pipFrameColorToolStripMenuItem_Click);
            // displayToolStripMenuItem
            displayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                setMode1ToolStripMenuItem,
                setMode2ToolStripMenuItem,
                setMode3ToolStripMenuItem,
                autoImageToolStripMenuItem,
                hDCPToolStripMenuItem,
                lowLatencyModeToolStripMenuItem});
            displayToolStripMenuItem.ForeColor = System.Drawing.Color.Gray;
            displayToolStripMenuItem.Name = "displayToolStripMenuItem";
            displayToolStripMenuItem.Size = new System.Drawing.Size(53, 19);
            displayToolStripMenuItem.Text = "Display";
            setMode1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                modeset10,
                modeset11});
            setMode1ToolStripMenuItem.Name = "setMode1ToolStripMenuItem";
            setMode1ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            setMode1ToolStripMenuItem.Text = "Set Mode 1";
            modeset10.Name = "modeset10";
            modeset10.Size = new System.Drawing.Size(146, 22);
            modeset10.Text = "1400x1050x60";
            modeset10.Click += new System.EventHandler(modeset1_Click);
            modeset11.Name = "modeset11";
            modeset11.Size = new System.Drawing.Size(146, 22);
            modeset11.Text = "1680x1050x60";
            modeset11.Click += new System.EventHandler(modeset1_Click);
            setMode2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                modeset21,
                modeset20});
            setMode2ToolStripMenuItem.Name = "setMode2ToolStripMenuItem";
            setMode2ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            setMode2ToolStripMenuItem.Text = "Set Mode 2";
            modeset21.Name = "modeset21";
            modeset21.Size = new System.Drawing.Size(152, 22);
            modeset21.Text = "1280x1024x76";
            modeset21.Click += new System.EventHandler(modeset2_Click);
            modeset20.Name = "modeset20";
            modeset20.Size = new System.Drawing.Size(152, 22);
            modeset20.Text = "1280x1024x75";
            modeset20.Click += new System.EventHandler(modeset2_Click);
            setMode3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                modeset30,
                modeset31});
            setMode3ToolStripMenuItem.Name = "setMode3ToolStripMenuItem";
            setMode3ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            setMode3ToolStripMenuItem.Text = "Set Mode 3";
            modeset30.Name = "modeset30";
            modeset30.Size = new System.Drawing.Size(140, 22);
            modeset30.Text = "1280x768x60";
            modeset30.Click += new System.EventHandler(modeset3_Click);
            modeset31.Name = "modeset31";
            modeset31.Size = new System.Drawing.Size(140, 22);
            modeset31.Text = "1366x768x60";
            modeset31.Click += new System.EventHandler(modeset3_Click);
            autoImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                AutoImgManualToolStripMenuItem,
                AutoImgAutoToolStripMenuItem});
            autoImageToolStripMenuItem.Name = "autoImageToolStripMenuItem";
            autoImageToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            autoImageToolStripMenuItem.Text = "Auto Image";
            AutoImgManualToolStripMenuItem.Name = "AutoImgManualToolStripMenuItem";
            AutoImgManualToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            AutoImgManualToolStripMenuItem.Text = "Manual";
            AutoImgManualToolStripMenuItem.Click += new System.EventHandler(AutoImageToolStripMenuItem_Click);
            AutoImgAutoToolStripMenuItem.Name = "AutoImgAutoToolStripMenuItem";
            AutoImgAutoToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            AutoImgAutoToolStripMenuItem.Text = "Auto";
            AutoImgAutoToolStripMenuItem.Click += new System.EventHandler(AutoImageToolStripMenuItem_Click);
            hDCPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                hdcpFollowOutputToolStripMenuItem,
                hdcpFollowInputToolStripMenuItem});
            hDCPToolStripMenuItem.Name = "hDCPToolStripMenuItem";
            hDCPToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            hDCPToolStripMenuItem.Text = "HDCP Setting";
            hdcpFollowOutputToolStripMenuItem.Name = "hdcpFollowOutputToolStripMenuItem";
            hdcpFollowOutputToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            hdcpFollowOutputToolStripMenuItem.Text = "Follow Output";
            hdcpFollowOutputToolStripMenuItem.Click += new System.EventHandler(hdcpToolStripMenuItem_Click);
            hdcpFollowInputToolStripMenuItem.Name = "hdcpFollowInputToolStripMenuItem";
            hdcpFollowInputToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            hdcpFollowInputToolStripMenuItem.Text = "Follow Input";
            hdcpFollowInputToolStripMenuItem.Click += new System.EventHandler(hdcpToolStripMenuItem_Click);
            lowLatencyModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                lowLatencyOffToolStripMenuItem,
                lowLatencyOnToolStripMenuItem});
            lowLatencyModeToolStripMenuItem.Name = "lowLatencyModeToolStripMenuItem";
            lowLatencyModeToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            lowLatencyModeToolStripMenuItem.Text = "Low Latency Mode";
            lowLatencyOffToolStripMenuItem.Name = "lowLatencyOffToolStripMenuItem";
            lowLatencyOffToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            lowLatencyOffToolStripMenuItem.Text = "Off";
            lowLatencyOffToolStripMenuItem.Click += new System.EventHandler(lowLatencyToolStripMenuItem_Click);
            lowLatencyOnToolStripMenuItem.Name = "lowLatencyOnToolStripMenuItem";
            lowLatencyOnToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            lowLatencyOnToolStripMenuItem.Text = "On";
            lowLatencyOnToolStripMenuItem.Click += new System.EventHandler(lowLatencyToolStripMenuItem_Click);
            // setupToolStripMenuItem
            setupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                storeToolStripMenuItem,
                recallToolStripMenuItem,
                eraseToolStripMenuItem});
            setupToolStripMenuItem.ForeColor = System.Drawing.Color.Gray;
            setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            setupToolStripMenuItem.Size = new System.Drawing.Size(47, 19);
            setupToolStripMenuItem.Text = "Setup";
            setupToolStripMenuItem.Visible = false;
            storeToolStripMenuItem.Name = "storeToolStripMenuItem";
            storeToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            storeToolStripMenuItem.Text = "Store";
            storeToolStripMenuItem.Click += new System.EventHandler(storeToolStripMenuItem_Click);
            recallToolStripMenuItem.Name = "recallToolStripMenuItem";
            recallToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            recallToolStripMenuItem.Text = "Recall";
            recallToolStripMenuItem.Click += new System.EventHandler(recallToolStripMenuItem_Click);
            eraseToolStripMenuItem.Name = "eraseToolStripMenuItem";
            eraseToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            eraseToolStripMenuItem.Text = "Erase";
            eraseToolStripMenuItem.Click += new System.EventHandler(eraseToolStripMenuItem_Click);
            // aboutToolStripMenuItem
            aboutToolStripMenuItem.ForeColor = System.Drawing.Color.Gray;
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(48, 19);
            aboutToolStripMenuItem.Text = "About";
            aboutToolStripMenuItem.Click += new System.EventHandler(aboutToolStripMenuItem_Click);
            // kTogEff7
            kTogEff7.Dragable = false;
            kTogEff7.IconBitmap = Teltavex.Properties.Resources.iconChessGreen;
            kTogEff7.IconPosition = new System.Drawing.Point(-2147483648, 1106227);
            kTogEff7.Index = 0;
            kTogEff7.Location = new System.Drawing.Point(11, 384);
            kTogEff7.Margin = new System.Windows.Forms.Padding(72, 27, 72, 27);
            kTogEff7.Name = "kTogEff7";
            kTogEff7.Selected = false;
            kTogEff7.SelectedStateIconBitmap = Teltavex.Properties.Resources.iconChessWhite;
            kTogEff7.ShowImage = false;
            kTogEff7.Size = new System.Drawing.Size(40, 40);
            kTogEff7.TabIndex = 45;
            kTogEff7.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogEffect_selectedClick);
            // kTogEff6
            kTogEff6.Dragable = false;
            kTogEff6.IconBitmap = Teltavex.Properties.Resources.iconSquareGreen;
            kTogEff6.IconPosition = new System.Drawing.Point(-2147483648, 1106227);
            kTogEff6.Index = 0;
            kTogEff6.Location = new System.Drawing.Point(11, 339);
            kTogEff6.Margin = new System.Windows.Forms.Padding(108, 35, 108, 35);
            kTogEff6.Name = "kTogEff6";
            kTogEff6.Selected = false;
            kTogEff6.SelectedStateIconBitmap = Teltavex.Properties.Resources.iconSquareWhite;
            kTogEff6.ShowImage = false;
            kTogEff6.Size = new System.Drawing.Size(40, 40);
            kTogEff6.TabIndex = 44;
            kTogEff6.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogEffect_selectedClick);
            // kTogEff5
            kTogEff5.Dragable = false;
            kTogEff5.IconBitmap = Teltavex.Properties.Resources.iconSquare2Green;
            kTogEff5.IconPosition = new System.Drawing.Point(-2147483648, 1106227);
            kTogEff5.Index = 0;
            kTogEff5.Location = new System.Drawing.Point(11, 294);
            kTogEff5.Margin = new System.Windows.Forms.Padding(108, 35, 108, 35);
            kTogEff5.Name = "kTogEff5";
            kTogEff5.Selected = false;
            kTogEff5.SelectedStateIconBitmap = Teltavex.Properties.Resources.iconSquare2White;
            kTogEff5.ShowImage = false;
            kTogEff5.Size = new System.Drawing.Size(40, 40);
            kTogEff5.TabIndex = 43;
            kTogEff5.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogEffect_selectedClick);
            // kTogEff4
            kTogEff4.Dragable = false;
            kTogEff4.IconBitmap = Teltavex.Properties.Resources.iconCircularGreen;
            kTogEff4.IconPosition = new System.Drawing.Point(-2147483648, 1106227);
            kTogEff4.Index = 0;
            kTogEff4.Location = new System.Drawing.Point(11, 249);
            kTogEff4.Margin = new System.Windows.Forms.Padding(72, 27, 72, 27);
            kTogEff4.Name = "kTogEff4";
            kTogEff4.Selected = false;
            kTogEff4.SelectedStateIconBitmap = Teltavex.Properties.Resources.iconCircularWhite;
            kTogEff4.ShowImage = false;
            kTogEff4.Size = new System.Drawing.Size(40, 40);
            kTogEff4.TabIndex = 42;
            kTogEff4.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogEffect_selectedClick);
            // kTogEff2
            kTogEff2.Dragable = false;
            kTogEff2.IconBitmap = Teltavex.Properties.Resources.iconInclinatedGreen;
            kTogEff2.IconPosition = new System.Drawing.Point(-2147483648, 1106227);
            kTogEff2.Index = 0;
            kTogEff2.Location = new System.Drawing.Point(11, 157);
            kTogEff2.Margin = new System.Windows.Forms.Padding(48, 21, 48, 21);
            kTogEff2.Name = "kTogEff2";
            kTogEff2.Selected = false;
            kTogEff2.SelectedStateIconBitmap = Teltavex.Properties.Resources.iconInclinatedWhite;
            kTogEff2.ShowImage = false;
            kTogEff2.Size = new System.Drawing.Size(40, 42);
            kTogEff2.TabIndex = 41;
            kTogEff2.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogEffect_selectedClick);
            // kTogEff1
            kTogEff1.Dragable = false;
            kTogEff1.IconBitmap = null;
            kTogEff1.IconPosition = new System.Drawing.Point(-2147483648, 2475525);
            kTogEff1.Index = 0;
            kTogEff1.Location = new System.Drawing.Point(11, 112);
            kTogEff1.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kTogEff1.Name = "kTogEff1";
            kTogEff1.Selected = false;
            kTogEff1.SelectedStateIconBitmap = null;
            kTogEff1.ShowImage = false;
            kTogEff1.Size = new System.Drawing.Size(40, 40);
            kTogEff1.TabIndex = 40;
            kTogEff1.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogEffect_selectedClick);
            // kTogEff0
            kTogEff0.Dragable = false;
            kTogEff0.IconBitmap = null;
            kTogEff0.IconPosition = new System.Drawing.Point(-2147483648, 2475525);
            kTogEff0.Index = 0;
            kTogEff0.Location = new System.Drawing.Point(11, 67);
            kTogEff0.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kTogEff0.Name = "kTogEff0";
            kTogEff0.Selected = false;
            kTogEff0.SelectedStateIconBitmap = null;
            kTogEff0.ShowImage = false;
            kTogEff0.Size = new System.Drawing.Size(40, 40);
            kTogEff0.TabIndex = 39;
            kTogEff0.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogEffect_selectedClick);
            // kTogEff3
            kTogEff3.Dragable = false;
            kTogEff3.IconBitmap = Teltavex.Properties.Resources.iconSplitGreen;
            kTogEff3.IconPosition = new System.Drawing.Point(-2147483648, 1106227);
            kTogEff3.Index = 0;
            kTogEff3.Location = new System.Drawing.Point(11, 204);
            kTogEff3.Margin = new System.Windows.Forms.Padding(21, 12, 21, 12);
            kTogEff3.Name = "kTogEff3";
            kTogEff3.Selected = false;
            kTogEff3.SelectedStateIconBitmap = Teltavex.Properties.Resources.iconSplitWhite;
            kTogEff3.ShowImage = false;
            kTogEff3.Size = new System.Drawing.Size(40, 40);
            kTogEff3.TabIndex = 38;
            kTogEff3.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogEffect_selectedClick);
            // kComboTakeOption
            kComboTakeOption.BackColor = System.Drawing.Color.White;
            kComboTakeOption.IsEnabled = true;
            kComboTakeOption.Location = new System.Drawing.Point(99, 20);
            kComboTakeOption.Margin = new System.Windows.Forms.Padding(4);
            kComboTakeOption.Name = "kComboTakeOption";
            kComboTakeOption.Open = false;
            kComboTakeOption.SelectedIndex = -1;
            kComboTakeOption.SelectedItem = "";
            kComboTakeOption.ShowLines = 3;
            kComboTakeOption.Size = new System.Drawing.Size(112, 24);
            kComboTakeOption.TabIndex = 81;
            kComboTakeOption.TextBold = false;
            kComboTakeOption.TextSize = 8;
            kComboTakeOption.TextValue = "";
            kComboTakeOption.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(kComboTakeOption_SelectionChanged);
            // kBtnTake
            kBtnTake.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            kBtnTake.BackColor = System.Drawing.Color.White;
            kBtnTake.ButtonBorderColor = System.Drawing.Color.White;
            kBtnTake.ButtonEnabled = true;
            kBtnTake.ButtonText = "TAKE";
            kBtnTake.DrawImage = false;
            kBtnTake.Image = null;
            kBtnTake.ImagePosition = new System.Drawing.Point(0, 0);
            kBtnTake.Location = new System.Drawing.Point(99, 67);
            kBtnTake.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            kBtnTake.Name = "kBtnTake";
            kBtnTake.Seleceted = false;
            kBtnTake.SelecetedImage = null;
            kBtnTake.SelectOnClick = false;
            kBtnTake.Size = new System.Drawing.Size(112, 21);
            kBtnTake.TabIndex = 82;
            kBtnTake.Click += new System.EventHandler(kBtnTake_Click);
            // kBtnConnect
            kBtnConnect.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            kBtnConnect.BackColor = System.Drawing.Color.White;
            kBtnConnect.ButtonBorderColor = System.Drawing.Color.White;
            kBtnConnect.ButtonEnabled = true;
            kBtnConnect.ButtonText = "Connect";
            kBtnConnect.DrawImage = false;
            kBtnConnect.Image = null;
            kBtnConnect.ImagePosition = new System.Drawing.Point(0, 0);
            kBtnConnect.Location = new System.Drawing.Point(16, 71);
            kBtnConnect.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            kBtnConnect.Name = "kBtnConnect";
            kBtnConnect.Seleceted = false;
            kBtnConnect.SelecetedImage = null;
            kBtnConnect.SelectOnClick = false;
            kBtnConnect.Size = new System.Drawing.Size(86, 24);
            kBtnConnect.TabIndex = 84;
            kBtnConnect.Click += new System.EventHandler(kBtnConnect_Click);
            // groupBox1
            groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.Controls.Add(kLabel4);
            groupBox1.Controls.Add(kLabel3);
            groupBox1.Controls.Add(kPushLblLstPrevInputs);
            groupBox1.Controls.Add(kPushLblLstProgInputs);
            groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            groupBox1.ForeColor = System.Drawing.Color.Black;
            groupBox1.Location = new System.Drawing.Point(15, 106);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(220, 433);
            groupBox1.TabIndex = 88;
            groupBox1.TabStop = false;
            groupBox1.Text = "Inputs";
            // kLabel4
            kLabel4.BackColor = System.Drawing.Color.White;
            kLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kLabel4.ForeColor = System.Drawing.Color.Black;
            kLabel4.LabelText = "Program";
            kLabel4.Location = new System.Drawing.Point(139, 23);
            kLabel4.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            kLabel4.Name = "kLabel4";
            kLabel4.Size = new System.Drawing.Size(54, 20);
            kLabel4.TabIndex = 71;
            kLabel4.Vertical = false;
            // kLabel3
            kLabel3.BackColor = System.Drawing.Color.White;
            kLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kLabel3.ForeColor = System.Drawing.Color.Black;
            kLabel3.LabelText = "Preview";
            kLabel3.Location = new System.Drawing.Point(8, 23);
            kLabel3.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            kLabel3.Name = "kLabel3";
            kLabel3.Size = new System.Drawing.Size(71, 20);
            kLabel3.TabIndex = 70;
            kLabel3.Vertical = false;
            // kPushLblLstPrevInputs
            kPushLblLstPrevInputs.BackColor = System.Drawing.Color.Transparent;
            kPushLblLstPrevInputs.Location = new System.Drawing.Point(8, 68);
            kPushLblLstPrevInputs.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            kPushLblLstPrevInputs.Name = "kPushLblLstPrevInputs";
            kPushLblLstPrevInputs.Size = new System.Drawing.Size(133, 358);
            kPushLblLstPrevInputs.TabIndex = 68;
            kPushLblLstPrevInputs.selectedClick += new KMain.KControls.KPushLabelList.selectedClickHandler(kPushLblLstPrevInputs_selectedClick);
            kPushLblLstPrevInputs.selectedRightClick += new KMain.KControls.KPushLabelList.selectedClickHandler(kPushLblLstPrevInputs_selectedRightClick);
            // kPushLblLstProgInputs
            kPushLblLstProgInputs.BackColor = System.Drawing.Color.Transparent;
            kPushLblLstProgInputs.Location = new System.Drawing.Point(139, 68);
            kPushLblLstProgInputs.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            kPushLblLstProgInputs.Name = "kPushLblLstProgInputs";
            kPushLblLstProgInputs.Size = new System.Drawing.Size(72, 358);
            kPushLblLstProgInputs.TabIndex = 69;
            kPushLblLstProgInputs.selectedClick += new KMain.KControls.KPushLabelList.selectedClickHandler(kPushLblLstProgInputs_selectedClick);
            kPushLblLstProgInputs.selectedRightClick += new KMain.KControls.KPushLabelList.selectedClickHandler(kPushLblLstProgInputs_selectedRightClick);
            // groupBox2
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            groupBox2.BackColor = System.Drawing.Color.Transparent;
            groupBox2.Controls.Add(kComboPrevPIPSource);
            groupBox2.Controls.Add(kComboProgPIPSource);
            groupBox2.Controls.Add(kLine2);
            groupBox2.Controls.Add(kLine1);
            groupBox2.Controls.Add(kTogProgPicSplit);
            groupBox2.Controls.Add(kTogProgPicPlusPic);
            groupBox2.Controls.Add(kTogProgNoPIP);
            groupBox2.Controls.Add(kTogProgPIP);
            groupBox2.Controls.Add(kTogPrevPicSplit);
            groupBox2.Controls.Add(kTogPrevPicPlusPic);
            groupBox2.Controls.Add(kTogPrevNoPIP);
            groupBox2.Controls.Add(kTogPrevPIP);
            groupBox2.Controls.Add(kLabel2);
            groupBox2.Controls.Add(kLabel1);
            groupBox2.Controls.Add(kLabel7);
            groupBox2.Controls.Add(kLabel5);
            groupBox2.Controls.Add(kTogPrevBlank);
            groupBox2.Controls.Add(kTogPrevFreeze);
            groupBox2.Controls.Add(windowManagerProg);
            groupBox2.Controls.Add(kTogProgBlank);
            groupBox2.Controls.Add(kTogProgFreeze);
            groupBox2.Controls.Add(windowManagerPrev);
            groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            groupBox2.ForeColor = System.Drawing.Color.Black;
            groupBox2.Location = new System.Drawing.Point(251, 107);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(183, 433);
            groupBox2.TabIndex = 89;
            groupBox2.TabStop = false;
            groupBox2.Text = "Windows";
            // kComboPrevPIPSource
            kComboPrevPIPSource.BackColor = System.Drawing.Color.White;
            kComboPrevPIPSource.IsEnabled = true;
            kComboPrevPIPSource.ListItems.Add("1");
            kComboPrevPIPSource.ListItems.Add("2");
            kComboPrevPIPSource.ListItems.Add("3");
            kComboPrevPIPSource.ListItems.Add("4");
            kComboPrevPIPSource.ListItems.Add("5");
            kComboPrevPIPSource.ListItems.Add("6");
            kComboPrevPIPSource.ListItems.Add("7");
            kComboPrevPIPSource.ListItems.Add("8");
            kComboPrevPIPSource.Location = new System.Drawing.Point(87, 41);
            kComboPrevPIPSource.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            kComboPrevPIPSource.Name = "kComboPrevPIPSource";
            kComboPrevPIPSource.Open = false;
            kComboPrevPIPSource.SelectedIndex = -1;
            kComboPrevPIPSource.SelectedItem = "";
            kComboPrevPIPSource.ShowLines = 3;
            kComboPrevPIPSource.Size = new System.Drawing.Size(83, 24);
            kComboPrevPIPSource.TabIndex = 129;
            kComboPrevPIPSource.TextBold = false;
            kComboPrevPIPSource.TextSize = 8;
            kComboPrevPIPSource.TextValue = "";
            kComboPrevPIPSource.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(kComboPrevSource_SelectionChanged);
            // kComboProgPIPSource
            kComboProgPIPSource.BackColor = System.Drawing.Color.White;
            kComboProgPIPSource.IsEnabled = true;
            kComboProgPIPSource.ListItems.Add("1");
            kComboProgPIPSource.ListItems.Add("2");
            kComboProgPIPSource.ListItems.Add("3");
            kComboProgPIPSource.ListItems.Add("4");
            kComboProgPIPSource.ListItems.Add("5");
            kComboProgPIPSource.ListItems.Add("6");
            kComboProgPIPSource.ListItems.Add("7");
            kComboProgPIPSource.ListItems.Add("8");
            kComboProgPIPSource.Location = new System.Drawing.Point(85, 248);
            kComboProgPIPSource.Margin = new System.Windows.Forms.Padding(4);
            kComboProgPIPSource.Name = "kComboProgPIPSource";
            kComboProgPIPSource.Open = false;
            kComboProgPIPSource.SelectedIndex = -1;
            kComboProgPIPSource.SelectedItem = "";
            kComboProgPIPSource.ShowLines = 3;
            kComboProgPIPSource.Size = new System.Drawing.Size(85, 24);
            kComboProgPIPSource.TabIndex = 128;
            kComboProgPIPSource.TextBold = false;
            kComboProgPIPSource.TextSize = 8;
            kComboProgPIPSource.TextValue = "";
            kComboProgPIPSource.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(kComboProgSource_SelectionChanged);
            // kLine2
            kLine2.Direction = KMain.KControls.KLine.DrawDirection.Vertical;
            kLine2.Location = new System.Drawing.Point(111, 280);
            kLine2.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            kLine2.Name = "kLine2";
            kLine2.Size = new System.Drawing.Size(10, 23);
            kLine2.TabIndex = 126;
            kLine2.Thickness = 1;
            // kLine1
            kLine1.Direction = KMain.KControls.KLine.DrawDirection.Vertical;
            kLine1.Location = new System.Drawing.Point(110, 74);
            kLine1.Margin = new System.Windows.Forms.Padding(4);
            kLine1.Name = "kLine1";
            kLine1.Size = new System.Drawing.Size(10, 22);
            kLine1.TabIndex = 125;
            kLine1.Thickness = 1;
            // kTogProgPicSplit
            kTogProgPicSplit.Dragable = false;
            kTogProgPicSplit.IconBitmap = null;
            kTogProgPicSplit.IconPosition = new System.Drawing.Point(-2147483648, 1892353);
            kTogProgPicSplit.Index = 0;
            kTogProgPicSplit.Location = new System.Drawing.Point(84, 278);
            kTogProgPicSplit.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kTogProgPicSplit.Name = "kTogProgPicSplit";
            kTogProgPicSplit.Selected = false;
            kTogProgPicSplit.SelectedStateIconBitmap = null;
            kTogProgPicSplit.ShowImage = false;
            kTogProgPicSplit.Size = new System.Drawing.Size(26, 25);
            kTogProgPicSplit.TabIndex = 123;
            kTogProgPicSplit.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogPipType_selectedClick);
            // kTogProgPicPlusPic
            kTogProgPicPlusPic.Dragable = false;
            kTogProgPicPlusPic.IconBitmap = null;
            kTogProgPicPlusPic.IconPosition = new System.Drawing.Point(-2147483648, 1892353);
            kTogProgPicPlusPic.Index = 0;
            kTogProgPicPlusPic.Location = new System.Drawing.Point(59, 278);
            kTogProgPicPlusPic.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kTogProgPicPlusPic.Name = "kTogProgPicPlusPic";
            kTogProgPicPlusPic.Selected = false;
            kTogProgPicPlusPic.SelectedStateIconBitmap = null;
            kTogProgPicPlusPic.ShowImage = false;
            kTogProgPicPlusPic.Size = new System.Drawing.Size(26, 25);
            kTogProgPicPlusPic.TabIndex = 122;
            kTogProgPicPlusPic.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogPipType_selectedClick);
            // kTogProgNoPIP
            kTogProgNoPIP.Dragable = false;
            kTogProgNoPIP.IconBitmap = null;
            kTogProgNoPIP.IconPosition = new System.Drawing.Point(-2147483648, 1892353);
            kTogProgNoPIP.Index = 0;
            kTogProgNoPIP.Location = new System.Drawing.Point(10, 278);
            kTogProgNoPIP.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kTogProgNoPIP.Name = "kTogProgNoPIP";
            kTogProgNoPIP.Selected = false;
            kTogProgNoPIP.SelectedStateIconBitmap = null;
            kTogProgNoPIP.ShowImage = false;
            kTogProgNoPIP.Size = new System.Drawing.Size(26, 25);
            kTogProgNoPIP.TabIndex = 121;
            kTogProgNoPIP.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogPipType_selectedClick);
            // kTogProgPIP
            kTogProgPIP.Dragable = false;
            kTogProgPIP.IconBitmap = null;
            kTogProgPIP.IconPosition = new System.Drawing.Point(-2147483648, 1892353);
            kTogProgPIP.Index = 0;
            kTogProgPIP.Location = new System.Drawing.Point(34, 278);
            kTogProgPIP.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kTogProgPIP.Name = "kTogProgPIP";
            kTogProgPIP.Selected = false;
            kTogProgPIP.SelectedStateIconBitmap = null;
            kTogProgPIP.ShowImage = false;
            kTogProgPIP.Size = new System.Drawing.Size(26, 25);
            kTogProgPIP.TabIndex = 120;
            kTogProgPIP.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogPipType_selectedClick);
            // kTogPrevPicSplit
            kTogPrevPicSplit.Dragable = false;
            kTogPrevPicSplit.IconBitmap = null;
            kTogPrevPicSplit.IconPosition = new System.Drawing.Point(-2147483648, 1892353);
            kTogPrevPicSplit.Index = 0;
            kTogPrevPicSplit.Location = new System.Drawing.Point(84, 72);
            kTogPrevPicSplit.Margin = new System.Windows.Forms.Padding(21, 12, 21, 12);
            kTogPrevPicSplit.Name = "kTogPrevPicSplit";
            kTogPrevPicSplit.Selected = false;
            kTogPrevPicSplit.SelectedStateIconBitmap = null;
            kTogPrevPicSplit.ShowImage = false;
            kTogPrevPicSplit.Size = new System.Drawing.Size(25, 25);
            kTogPrevPicSplit.TabIndex = 119;
            kTogPrevPicSplit.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogPipType_selectedClick);
            // kTogPrevPicPlusPic
            kTogPrevPicPlusPic.Dragable = false;
            kTogPrevPicPlusPic.IconBitmap = null;
            kTogPrevPicPlusPic.IconPosition = new System.Drawing.Point(-2147483648, 1892353);
            kTogPrevPicPlusPic.Index = 0;
            kTogPrevPicPlusPic.Location = new System.Drawing.Point(59, 72);
            kTogPrevPicPlusPic.Margin = new System.Windows.Forms.Padding(21, 12, 21, 12);
            kTogPrevPicPlusPic.Name = "kTogPrevPicPlusPic";
            kTogPrevPicPlusPic.Selected = false;
            kTogPrevPicPlusPic.SelectedStateIconBitmap = null;
            kTogPrevPicPlusPic.ShowImage = false;
            kTogPrevPicPlusPic.Size = new System.Drawing.Size(26, 25);
            kTogPrevPicPlusPic.TabIndex = 118;
            kTogPrevPicPlusPic.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogPipType_selectedClick);
            // kTogPrevNoPIP
            kTogPrevNoPIP.Dragable = false;
            kTogPrevNoPIP.IconBitmap = null;
            kTogPrevNoPIP.IconPosition = new System.Drawing.Point(-2147483648, 1892353);
            kTogPrevNoPIP.Index = 0;
            kTogPrevNoPIP.Location = new System.Drawing.Point(10, 72);
            kTogPrevNoPIP.Margin = new System.Windows.Forms.Padding(21, 12, 21, 12);
            kTogPrevNoPIP.Name = "kTogPrevNoPIP";
            kTogPrevNoPIP.Selected = false;
            kTogPrevNoPIP.SelectedStateIconBitmap = null;
            kTogPrevNoPIP.ShowImage = false;
            kTogPrevNoPIP.Size = new System.Drawing.Size(26, 25);
            kTogPrevNoPIP.TabIndex = 117;
            kTogPrevNoPIP.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogPipType_selectedClick);
            // kTogPrevPIP
            kTogPrevPIP.Dragable = false;
            kTogPrevPIP.IconBitmap = null;
            kTogPrevPIP.IconPosition = new System.Drawing.Point(-2147483648, 1892353);
            kTogPrevPIP.Index = 0;
            kTogPrevPIP.Location = new System.Drawing.Point(34, 72);
            kTogPrevPIP.Margin = new System.Windows.Forms.Padding(21, 12, 21, 12);
            kTogPrevPIP.Name = "kTogPrevPIP";
            kTogPrevPIP.Selected = false;
            kTogPrevPIP.SelectedStateIconBitmap = null;
            kTogPrevPIP.ShowImage = false;
            kTogPrevPIP.Size = new System.Drawing.Size(26, 25);
            kTogPrevPIP.TabIndex = 116;
            kTogPrevPIP.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogPipType_selectedClick);
            // kLabel2
            kLabel2.BackColor = System.Drawing.Color.White;
            kLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kLabel2.ForeColor = System.Drawing.Color.DimGray;
            kLabel2.LabelText = "PIP Input";
            kLabel2.Location = new System.Drawing.Point(12, 252);
            kLabel2.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            kLabel2.Name = "kLabel2";
            kLabel2.Size = new System.Drawing.Size(61, 20);
            kLabel2.TabIndex = 114;
            kLabel2.Vertical = false;
            // kLabel1
            kLabel1.BackColor = System.Drawing.Color.White;
            kLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kLabel1.ForeColor = System.Drawing.Color.DimGray;
            kLabel1.LabelText = "PIP Input";
            kLabel1.Location = new System.Drawing.Point(10, 47);
            kLabel1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            kLabel1.Name = "kLabel1";
            kLabel1.Size = new System.Drawing.Size(61, 20);
            kLabel1.TabIndex = 113;
            kLabel1.Vertical = false;
            // kLabel7
            kLabel7.BackColor = System.Drawing.Color.White;
            kLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kLabel7.ForeColor = System.Drawing.Color.DimGray;
            kLabel7.LabelText = "Program";
            kLabel7.Location = new System.Drawing.Point(11, 225);
            kLabel7.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            kLabel7.Name = "kLabel7";
            kLabel7.Size = new System.Drawing.Size(71, 20);
            kLabel7.TabIndex = 112;
            kLabel7.Vertical = false;
            // kLabel5
            kLabel5.BackColor = System.Drawing.Color.White;
            kLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kLabel5.ForeColor = System.Drawing.Color.Black;
            kLabel5.LabelText = "Preview";
            kLabel5.Location = new System.Drawing.Point(8, 22);
            kLabel5.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            kLabel5.Name = "kLabel5";
            kLabel5.Size = new System.Drawing.Size(71, 20);
            kLabel5.TabIndex = 101;
            kLabel5.Vertical = false;
            // kTogPrevBlank
            kTogPrevBlank.BackColor = System.Drawing.Color.Transparent;
            kTogPrevBlank.Dragable = false;
            kTogPrevBlank.IconBitmap = null;
            kTogPrevBlank.IconPosition = new System.Drawing.Point(0, 0);
            kTogPrevBlank.Index = 0;
            kTogPrevBlank.Location = new System.Drawing.Point(144, 72);
            kTogPrevBlank.Margin = new System.Windows.Forms.Padding(14, 9, 14, 9);
            kTogPrevBlank.Name = "kTogPrevBlank";
            kTogPrevBlank.Selected = false;
            kTogPrevBlank.SelectedStateIconBitmap = null;
            kTogPrevBlank.ShowImage = false;
            kTogPrevBlank.Size = new System.Drawing.Size(26, 25);
            kTogPrevBlank.TabIndex = 90;
            kTogPrevBlank.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogSelectAction_selectedClick);
            // kTogPrevFreeze
            kTogPrevFreeze.Dragable = false;
            kTogPrevFreeze.IconBitmap = null;
            kTogPrevFreeze.IconPosition = new System.Drawing.Point(-2147483648, 309554336);
            kTogPrevFreeze.Index = 0;
            kTogPrevFreeze.Location = new System.Drawing.Point(119, 72);
            kTogPrevFreeze.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            kTogPrevFreeze.Name = "kTogPrevFreeze";
            kTogPrevFreeze.Selected = false;
            kTogPrevFreeze.SelectedStateIconBitmap = null;
            kTogPrevFreeze.ShowImage = false;
            kTogPrevFreeze.Size = new System.Drawing.Size(26, 25);
            kTogPrevFreeze.TabIndex = 89;
            kTogPrevFreeze.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogSelectAction_selectedClick);
            // windowManagerProg
            windowManagerProg.BackColor = System.Drawing.Color.Black;
            windowManagerProg.BackgroundColor = System.Drawing.Color.Black;
            windowManagerProg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            windowManagerProg.FullyOrdered = false;
            windowManagerProg.Location = new System.Drawing.Point(11, 310);
            windowManagerProg.Margin = new System.Windows.Forms.Padding(168, 95, 168, 95);
            windowManagerProg.Maximizable = false;
            windowManagerProg.MaxNumOfPanels = 10;
            windowManagerProg.MaxWindowZoomLevel = 1;
            windowManagerProg.Name = "windowManagerProg";
            windowManagerProg.Ordered = false;
            windowManagerProg.Resizable = true;
            windowManagerProg.SingleWindowZoomMode = false;
            windowManagerProg.Size = new System.Drawing.Size(159, 112);
            windowManagerProg.TabIndex = 92;
            windowManagerProg.TimeOutFirstText = "Device is not respondig...";
            windowManagerProg.TimeOutLastText = "Please check the connection";
            windowManagerProg.TimeOutTimes = 0;
            windowManagerProg.ZoomMode = false;
            windowManagerProg.ChannelChanged += new WindowsManager.WindowManager.ChannelChangedHandler(windowManagerProg_ChannelChanged);
            // kTogProgBlank
            kTogProgBlank.Dragable = false;
            kTogProgBlank.IconBitmap = null;
            kTogProgBlank.IconPosition = new System.Drawing.Point(-2147483648, -2147483648);
            kTogProgBlank.Index = 0;
            kTogProgBlank.Location = new System.Drawing.Point(144, 278);
            kTogProgBlank.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            kTogProgBlank.Name = "kTogProgBlank";
            kTogProgBlank.Selected = false;
            kTogProgBlank.SelectedStateIconBitmap = null;
            kTogProgBlank.ShowImage = false;
            kTogProgBlank.Size = new System.Drawing.Size(26, 25);
            kTogProgBlank.TabIndex = 88;
            kTogProgBlank.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogSelectAction_selectedClick);
            // kTogProgFreeze
            kTogProgFreeze.Dragable = false;
            kTogProgFreeze.IconBitmap = null;
            kTogProgFreeze.IconPosition = new System.Drawing.Point(-2147483648, 309554336);
            kTogProgFreeze.Index = 0;
            kTogProgFreeze.Location = new System.Drawing.Point(119, 278);
            kTogProgFreeze.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            kTogProgFreeze.Name = "kTogProgFreeze";
            kTogProgFreeze.Selected = false;
            kTogProgFreeze.SelectedStateIconBitmap = null;
            kTogProgFreeze.ShowImage = false;
            kTogProgFreeze.Size = new System.Drawing.Size(26, 25);
            kTogProgFreeze.TabIndex = 87;
            kTogProgFreeze.selectedClick += new KMain.KControls.KToggle.selectedClickHandler(kTogSelectAction_selectedClick);
            // windowManagerPrev
            windowManagerPrev.Anchor = System.Windows.Forms.AnchorStyles.None;
            windowManagerPrev.BackColor = System.Drawing.Color.Black;
            windowManagerPrev.BackgroundColor = System.Drawing.Color.Black;
            windowManagerPrev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            windowManagerPrev.FullyOrdered = false;
            windowManagerPrev.Location = new System.Drawing.Point(11, 102);
            windowManagerPrev.Margin = new System.Windows.Forms.Padding(112, 73, 112, 73);
            windowManagerPrev.Maximizable = false;
            windowManagerPrev.MaxNumOfPanels = 10;
            windowManagerPrev.MaxWindowZoomLevel = 1;
            windowManagerPrev.Name = "windowManagerPrev";
            windowManagerPrev.Ordered = false;
            windowManagerPrev.Resizable = true;
            windowManagerPrev.SingleWindowZoomMode = false;
            windowManagerPrev.Size = new System.Drawing.Size(161, 112);
            windowManagerPrev.TabIndex = 91;
            windowManagerPrev.TimeOutFirstText = "Device is not respondig...";
            windowManagerPrev.TimeOutLastText = "Please check the connection";
            windowManagerPrev.TimeOutTimes = 0;
            windowManagerPrev.ZoomMode = false;
            windowManagerPrev.ChannelChanged += new WindowsManager.WindowManager.ChannelChangedHandler(windowManagerPrev_ChannelChanged);
            // groupBox3
            groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            groupBox3.BackColor = System.Drawing.Color.Transparent;
            groupBox3.Controls.Add(kBtnEffAdvanced);
            groupBox3.Controls.Add(kLabel9);
            groupBox3.Controls.Add(kTogEff4);
            groupBox3.Controls.Add(kComboTakeOption);
            groupBox3.Controls.Add(kBtnTake);
            groupBox3.Controls.Add(kTogEff7);
            groupBox3.Controls.Add(kTogEff3);
            groupBox3.Controls.Add(kTogEff0);
            groupBox3.Controls.Add(kTogEff1);
            groupBox3.Controls.Add(kTogEff2);
            groupBox3.Controls.Add(kTogEff6);
            groupBox3.Controls.Add(kTogEff5);
            groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            groupBox3.ForeColor = System.Drawing.Color.Black;
            groupBox3.Location = new System.Drawing.Point(450, 107);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(237, 433);
            groupBox3.TabIndex = 90;
            groupBox3.TabStop = false;
            groupBox3.Text = "Transitions";
            // kBtnEffAdvanced
            kBtnEffAdvanced.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            kBtnEffAdvanced.BackColor = System.Drawing.Color.White;
            kBtnEffAdvanced.ButtonBorderColor = System.Drawing.Color.White;
            kBtnEffAdvanced.ButtonEnabled = true;
            kBtnEffAdvanced.ButtonText = "ADVANCED";
            kBtnEffAdvanced.DrawImage = false;
            kBtnEffAdvanced.Image = null;
            kBtnEffAdvanced.ImagePosition = new System.Drawing.Point(0, 0);
            kBtnEffAdvanced.Location = new System.Drawing.Point(99, 99);
            kBtnEffAdvanced.Margin = new System.Windows.Forms.Padding(9, 6, 9, 6);
            kBtnEffAdvanced.Name = "kBtnEffAdvanced";
            kBtnEffAdvanced.Seleceted = false;
            kBtnEffAdvanced.SelecetedImage = null;
            kBtnEffAdvanced.SelectOnClick = false;
            kBtnEffAdvanced.Size = new System.Drawing.Size(110, 21);
            kBtnEffAdvanced.TabIndex = 86;
            kBtnEffAdvanced.Click += new System.EventHandler(kBtnEffAdvanced_Click);
            // kLabel9
            kLabel9.BackColor = System.Drawing.Color.White;
            kLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kLabel9.ForeColor = System.Drawing.Color.Black;
            kLabel9.LabelText = "Mode";
            kLabel9.Location = new System.Drawing.Point(8, 24);
            kLabel9.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            kLabel9.Name = "kLabel9";
            kLabel9.Size = new System.Drawing.Size(71, 20);
            kLabel9.TabIndex = 70;
            kLabel9.Vertical = false;
            // kToggle1
            kToggle1.Dragable = false;
            kToggle1.IconBitmap = null;
            kToggle1.IconPosition = new System.Drawing.Point(671378, 12754);
            kToggle1.Index = 0;
            kToggle1.Location = new System.Drawing.Point(63, 77);
            kToggle1.Margin = new System.Windows.Forms.Padding(21, 12, 21, 12);
            kToggle1.Name = "kToggle1";
            kToggle1.Selected = false;
            kToggle1.SelectedStateIconBitmap = null;
            kToggle1.ShowImage = false;
            kToggle1.Size = new System.Drawing.Size(26, 25);
            kToggle1.TabIndex = 116;
            // kToggle8
            kToggle8.Dragable = false;
            kToggle8.IconBitmap = null;
            kToggle8.IconPosition = new System.Drawing.Point(1007067, 16678);
            kToggle8.Index = 0;
            kToggle8.Location = new System.Drawing.Point(63, 282);
            kToggle8.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kToggle8.Name = "kToggle8";
            kToggle8.Selected = false;
            kToggle8.SelectedStateIconBitmap = null;
            kToggle8.ShowImage = false;
            kToggle8.Size = new System.Drawing.Size(26, 25);
            kToggle8.TabIndex = 120;
            // kToggle2
            kToggle2.Dragable = false;
            kToggle2.IconBitmap = null;
            kToggle2.IconPosition = new System.Drawing.Point(671378, 12754);
            kToggle2.Index = 0;
            kToggle2.Location = new System.Drawing.Point(9, 75);
            kToggle2.Margin = new System.Windows.Forms.Padding(21, 12, 21, 12);
            kToggle2.Name = "kToggle2";
            kToggle2.Selected = false;
            kToggle2.SelectedStateIconBitmap = null;
            kToggle2.ShowImage = false;
            kToggle2.Size = new System.Drawing.Size(26, 25);
            kToggle2.TabIndex = 117;
            // kToggle7
            kToggle7.Dragable = false;
            kToggle7.IconBitmap = null;
            kToggle7.IconPosition = new System.Drawing.Point(1007067, 16678);
            kToggle7.Index = 0;
            kToggle7.Location = new System.Drawing.Point(9, 281);
            kToggle7.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kToggle7.Name = "kToggle7";
            kToggle7.Selected = false;
            kToggle7.SelectedStateIconBitmap = null;
            kToggle7.ShowImage = false;
            kToggle7.Size = new System.Drawing.Size(26, 25);
            kToggle7.TabIndex = 121;
            // kToggle6
            kToggle6.Dragable = false;
            kToggle6.IconBitmap = null;
            kToggle6.IconPosition = new System.Drawing.Point(1007067, 16678);
            kToggle6.Index = 0;
            kToggle6.Location = new System.Drawing.Point(58, 281);
            kToggle6.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kToggle6.Name = "kToggle6";
            kToggle6.Selected = false;
            kToggle6.SelectedStateIconBitmap = null;
            kToggle6.ShowImage = false;
            kToggle6.Size = new System.Drawing.Size(26, 25);
            kToggle6.TabIndex = 122;
            // kToggle3
            kToggle3.Dragable = false;
            kToggle3.IconBitmap = null;
            kToggle3.IconPosition = new System.Drawing.Point(671378, 12754);
            kToggle3.Index = 0;
            kToggle3.Location = new System.Drawing.Point(58, 75);
            kToggle3.Margin = new System.Windows.Forms.Padding(21, 12, 21, 12);
            kToggle3.Name = "kToggle3";
            kToggle3.Selected = false;
            kToggle3.SelectedStateIconBitmap = null;
            kToggle3.ShowImage = false;
            kToggle3.Size = new System.Drawing.Size(26, 25);
            kToggle3.TabIndex = 118;
            // kToggle4
            kToggle4.Dragable = false;
            kToggle4.IconBitmap = null;
            kToggle4.IconPosition = new System.Drawing.Point(671378, 12754);
            kToggle4.Index = 0;
            kToggle4.Location = new System.Drawing.Point(83, 75);
            kToggle4.Margin = new System.Windows.Forms.Padding(21, 12, 21, 12);
            kToggle4.Name = "kToggle4";
            kToggle4.Selected = false;
            kToggle4.SelectedStateIconBitmap = null;
            kToggle4.ShowImage = false;
            kToggle4.Size = new System.Drawing.Size(26, 25);
            kToggle4.TabIndex = 119;
            // kToggle5
            kToggle5.Dragable = false;
            kToggle5.IconBitmap = null;
            kToggle5.IconPosition = new System.Drawing.Point(1007067, 16678);
            kToggle5.Index = 0;
            kToggle5.Location = new System.Drawing.Point(83, 281);
            kToggle5.Margin = new System.Windows.Forms.Padding(32, 16, 32, 16);
            kToggle5.Name = "kToggle5";
            kToggle5.Selected = false;
            kToggle5.SelectedStateIconBitmap = null;
            kToggle5.ShowImage = false;
            kToggle5.Size = new System.Drawing.Size(26, 25);
            kToggle5.TabIndex = 123;
            // BtnRefresh
            BtnRefresh.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            BtnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            BtnRefresh.BackColor = System.Drawing.Color.White;
            BtnRefresh.ButtonBorderColor = System.Drawing.Color.White;
            BtnRefresh.ButtonEnabled = true;
            BtnRefresh.ButtonText = "Refresh";
            BtnRefresh.DrawImage = false;
            BtnRefresh.Image = null;
            BtnRefresh.ImagePosition = new System.Drawing.Point(0, 0);
            BtnRefresh.Location = new System.Drawing.Point(601, 71);
            BtnRefresh.Margin = new System.Windows.Forms.Padding(4);
            BtnRefresh.Name = "BtnRefresh";
            BtnRefresh.Seleceted = false;
            BtnRefresh.SelecetedImage = null;
            BtnRefresh.SelectOnClick = false;
            BtnRefresh.Size = new System.Drawing.Size(86, 24);
            BtnRefresh.TabIndex = 91;
            BtnRefresh.Click += new System.EventHandler(kBtnRefresh_Click);
            // FrmMain
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(219, 220, 222);
            ClientSize = new System.Drawing.Size(701, 551);
            Controls.Add(BtnRefresh);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(kBtnConnect);
            Controls.Add(kMenuStrip1);
            Controls.Add(groupBox3);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(4);
            MinimumSize = new System.Drawing.Size(701, 551);
            Name = "FrmMain";
            Text = "VP-747 Controller";
            Load += new System.EventHandler(FrmMain_Load);
            Controls.SetChildIndex(groupBox3, 0);
            Controls.SetChildIndex(kMenuStrip1, 0);
            Controls.SetChildIndex(kBtnConnect, 0);
            Controls.SetChildIndex(groupBox1, 0);
            Controls.SetChildIndex(groupBox2, 0);
            Controls.SetChildIndex(BtnRefresh, 0);
            kMenuStrip1.ResumeLayout(false);
            kMenuStrip1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private KMain.KControls.KMenuStrip kMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private KMain.KControls.KToggle kTogEff7;
        private KMain.KControls.KToggle kTogEff6;
        private KMain.KControls.KToggle kTogEff5;
        private KMain.KControls.KToggle kTogEff4;
        private KMain.KControls.KToggle kTogEff2;
        private KMain.KControls.KToggle kTogEff1;
        private KMain.KControls.KToggle kTogEff0;
        private KMain.KControls.KToggle kTogEff3;
        private KMain.KControls.KCombo kComboTakeOption;
        private KMain.KControls.KButton kBtnTake;
        private KMain.KControls.KButton kBtnConnect;
        private System.Windows.Forms.GroupBox groupBox1;
        private KMain.KControls.KLabel kLabel4;
        private KMain.KControls.KLabel kLabel3;
        private KMain.KControls.KPushLabelList kPushLblLstPrevInputs;
        private KMain.KControls.KPushLabelList kPushLblLstProgInputs;
        private System.Windows.Forms.GroupBox groupBox2;
        private KMain.KControls.KToggle kTogProgPicSplit;
        private KMain.KControls.KToggle kTogProgPicPlusPic;
        private KMain.KControls.KToggle kTogProgNoPIP;
        private KMain.KControls.KToggle kTogProgPIP;
        private KMain.KControls.KToggle kTogPrevPicSplit;
        private KMain.KControls.KToggle kTogPrevPicPlusPic;
        private KMain.KControls.KToggle kTogPrevNoPIP;
        private KMain.KControls.KToggle kTogPrevPIP;
        private KMain.KControls.KLabel kLabel2;
        private KMain.KControls.KLabel kLabel1;
        private KMain.KControls.KLabel kLabel7;
        private KMain.KControls.KLabel kLabel5;
        private KMain.KControls.KToggle kTogPrevBlank;
        private KMain.KControls.KToggle kTogPrevFreeze;
        private WindowsManager.WindowManager windowManagerProg;
        private KMain.KControls.KToggle kTogProgBlank;
        private KMain.KControls.KToggle kTogProgFreeze;
        private WindowsManager.WindowManager windowManagerPrev;
        private System.Windows.Forms.GroupBox groupBox3;
        private KMain.KControls.KLabel kLabel9;
        private KMain.KControls.KToggle kToggle1;
        private KMain.KControls.KLine kLine2;
        private KMain.KControls.KLine kLine1;
        private KMain.KControls.KToggle kToggle8;
        private KMain.KControls.KToggle kToggle2;
        private KMain.KControls.KToggle kToggle7;
        private KMain.KControls.KToggle kToggle6;
        private KMain.KControls.KToggle kToggle3;
        private KMain.KControls.KToggle kToggle4;
        private KMain.KControls.KToggle kToggle5;
        private KMain.KControls.KCombo kComboPrevPIPSource;
        private KMain.KControls.KCombo kComboProgPIPSource;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewSelectedInputPropertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewOutputImagePropertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewScalePropertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewResolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programSelectedInputPropertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programOutputImagePropertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programScalePropertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programResolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripPrevPresetFull;
        private System.Windows.Forms.ToolStripMenuItem toolStripPrevPresetPIP;
        private System.Windows.Forms.ToolStripMenuItem toolStripPrevPresetPPP;
        private System.Windows.Forms.ToolStripMenuItem toolStripPrevPresetSplit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripProgPresetFull;
        private System.Windows.Forms.ToolStripMenuItem toolStripProgPresetPIP;
        private System.Windows.Forms.ToolStripMenuItem toolStripProgPresetPPP;
        private System.Windows.Forms.ToolStripMenuItem toolStripProgPresetSplit;
        private System.Windows.Forms.ToolStripMenuItem overScanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuPrevOverscanOff;
        private System.Windows.Forms.ToolStripMenuItem menuPrevOverscanOn;
        private System.Windows.Forms.ToolStripMenuItem overScanToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuProgOverscanOff;
        private System.Windows.Forms.ToolStripMenuItem menuProgOverscanOn;
        private System.Windows.Forms.ToolStripMenuItem previewProjectorAnywhereMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programProjectorAnywhereMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem storeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eraseToolStripMenuItem;
        private KMain.KControls.KButton kBtnEffAdvanced;
        private KMain.KControls.KButton BtnRefresh;
        private System.Windows.Forms.ToolStripMenuItem previewPIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programPIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewPIPFrameOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewPIPFrameOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem previewPIPFrameRedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewPIPFrameGreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewPIPFrameBlueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frameToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem programPIPFrameOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programPIPFrameOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programPIPFrameRedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programPIPFrameGreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programPIPFrameBlueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem factoryResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelLockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelSaveLockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelInputLockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tCPIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem baudRateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setMode1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeset10;
        private System.Windows.Forms.ToolStripMenuItem modeset11;
        private System.Windows.Forms.ToolStripMenuItem setMode2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeset20;
        private System.Windows.Forms.ToolStripMenuItem modeset21;
        private System.Windows.Forms.ToolStripMenuItem setMode3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeset30;
        private System.Windows.Forms.ToolStripMenuItem modeset31;
        private System.Windows.Forms.ToolStripMenuItem autoImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AutoImgManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AutoImgAutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hDCPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hdcpFollowOutputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hdcpFollowInputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowLatencyModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowLatencyOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowLatencyOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelLockOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelLockOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelSaveLockOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelSaveLockOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelInputLockOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelInputLockOnToolStripMenuItem;
    }
}
