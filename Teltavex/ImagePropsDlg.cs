/*
 * Shows and edits the image-processing settings of one device output, picked as preview or program
 * by the OutputType given to the constructor. On load it resets the nineteen image fields of that
 * output's parameters to BoolState.NOTHING and queues one entry per setting name on the
 * connection's cycle sender at a 400 ms interval. A background worker then polls those fields
 * until all nineteen hold a value or 20 seconds pass. After that the sender slows to 5 s and a 5 s
 * form timer copies the stored values into the sliders and combo boxes on each tick. User edits go
 * the other way: each slider or combo handler sends one named command through SetValueToDevice,
 * which does nothing while ignoreEvents is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using KComm.Connections;

using KMain;
using KMain.KControls;
namespace Teltavex
{
    public partial class ImagePropsDlg : KDialog
    {
        /// <summary>
        /// WinForms timer, so Tick runs on the UI thread and may touch controls. The constructor
        /// sets its interval, but it only runs once started by setCursorDefault or allDataRecv;
        /// slider presses and sends pause it.
        /// </summary>
        System.Windows.Forms.Timer refreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Picks which output's parameters are read and which output each command targets, and sets
        /// the dialog title in ImagePropsDlg_Load.
        /// </summary>
        OutputType dlgType = OutputType.PREVIEW;

        /// <summary>
        /// Stores the connection and setup before building PrevProg, because PrevProg is given
        /// both. The refresh timer is wired here but not started.
        /// </summary>
        public ImagePropsDlg(OutputType type, Connection conn, DeviceSetup deviceSetup)
        {
            InitializeComponent();

            connect = conn;
            setup = deviceSetup;
            // Every read of the output parameters and every command sent from this dialog goes
            // through this object.
            prevProg = new PrevProg(connect, setup);

            dlgType = type;

            // One refresh every 5000 ms.
            refreshTimer.Interval = 5000;
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
        }

        private void ImagePropsDlg_Load(object sender, EventArgs e)
        {
            // Raised while the combo lists are set up, so any SelectionChanged fired during
            // InitItems is dropped by SetValueToDevice instead of being sent to the device.
            ignoreEvents = true;
            {
                kComboBlock.InitItems();
                kComboChroma.InitItems();
                kComboDetailEnhance.InitItems();
                kComboFilmMode.InitItems();
                kComboGamma.InitItems();
                kComboLuma.InitItems();
                kComboMosquito.InitItems();
                kComboTemporal.InitItems();
            }
            // Any type other than PREVIEW gets the program title.
            if (dlgType == OutputType.PREVIEW)
            {
                this.Text = "Preview Image Properties";
            }
            else
            {
                this.Text = "Program Image Properties";
            }
            InitSandClock();
            // The 20000 ms span matches the wait window in waitLoop. LoadValuesFromSetup ends the
            // sand clock on its first run while IsAsyncBusy is still true.
            BeginSandClock(200, 20000); 
            // Runs before initCycleSender. This way the fields the wait loop counts are back at
            // NOTHING before the cycle sender is rebuilt and re-enabled.
            waitForData();

            initCycleSender();

            Cursor = Cursors.WaitCursor;
            // Only cleared after the whole setup, so control events raised during load never reach
            // the device.
            ignoreEvents = false;
        }

        /// <summary>
        /// Public entry point that ends the wait by hand. It restores the cursor and starts the
        /// refresh timer, as setCursorDefault does, but leaves the cycle sender's interval
        /// unchanged.
        /// </summary>
        public void allDataRecv()
        {
            this.Cursor = Cursors.Default;
            refreshTimer.Start();
        }

        /// <summary>
        /// Rebuilds the cycle sender for this output. Sending stays off while the queue is cleared
        /// and refilled, and is switched back on only after the 400 ms interval is set.
        /// </summary>
        private void initCycleSender()
        {
            // Disabling first means nothing from a stale queue goes out while it is being
            // replaced.
            connect.CycleSender.setEnable(false);
            connect.CycleSender.clearSendQueue();
            prevProg.sendQaddByType(dlgType, "BRIGHTNESS", true);
            prevProg.sendQaddByType(dlgType, "CONTRAST", true);
            prevProg.sendQaddByType(dlgType, "COLOR", true);
            prevProg.sendQaddByType(dlgType, "HUE", true);
            prevProg.sendQaddByType(dlgType, "SHARPNESS", true);
            prevProg.sendQaddByType(dlgType, "NR_MOSQUITO", true);
            prevProg.sendQaddByType(dlgType, "NR_TEMPORAL", true);
            prevProg.sendQaddByType(dlgType, "NR_BLOCK", true);
            prevProg.sendQaddByType(dlgType, "FILM_MODE", true);
            prevProg.sendQaddByType(dlgType, "GAMMA", true);
            prevProg.sendQaddByType(dlgType, "DETAIL_ENHANCE", true);
            prevProg.sendQaddByType(dlgType, "LUMA_TRANS_ENHANCE", true);
            prevProg.sendQaddByType(dlgType, "CHROMA_TRANS_ENHANCE", true);
            prevProg.sendQaddByType(dlgType, "RED_SATURATION", true);
            prevProg.sendQaddByType(dlgType, "GREEN_SATURATION", true);
            prevProg.sendQaddByType(dlgType, "BLUE_SATURATION", true);
            prevProg.sendQaddByType(dlgType, "CYAN_SATURATION", true);
            prevProg.sendQaddByType(dlgType, "MAGENTA_SATURATION", true);
            prevProg.sendQaddByType(dlgType, "YELLOW_SATURATION", true);

            // The fast 400 ms pace lasts only for the initial wait; setCursorDefault slows it to
            // 5000 ms.
            connect.CycleSender.setSendInterval(400);
            connect.CycleSender.setEnable(true);
        }

        /// <summary>
        /// Each 5 s tick re-reads the stored parameters into the controls.
        /// </summary>
        void refreshTimer_Tick(object sender, EventArgs e)
        {
            LoadValuesFromSetup();
        }


        /// <summary>
        /// Starts the initial wait. It resets the fields, hands polling to a worker thread so the
        /// UI stays responsive, and disables the value controls until the first LoadValuesFromSetup
        /// re-enables them.
        /// </summary>
        private void waitForData()
        {
            Cursor = Cursors.WaitCursor;

            clearValues();

            // The worker is created on the UI thread, so its RunWorkerCompleted handler
            // (setCursorDefault) is raised back on that thread and can safely use the timer and
            // Visible.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(waitLoop);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(setCursorDefault);
            bw.RunWorkerAsync();

            enableControls(false);
        }
        /// <summary>
        /// Runs when waitLoop returns, both when all values arrived and when the 20 s limit passed.
        /// It slows the cycle sender to 5 s and starts the refresh timer only if the dialog is
        /// still shown. The cursor is reset later, by LoadValuesFromSetup on the first tick.
        /// </summary>
        private void setCursorDefault(object sender, RunWorkerCompletedEventArgs e)
        {
            connect.CycleSender.setSendInterval(5000);
            if (Visible)
                refreshTimer.Start();
        }

        /// <summary>
        /// Marks all nineteen fields of this output as not yet received. waitLoop counts a field as
        /// received only once it rises above this marker.
        /// </summary>
        void clearValues()
        {
            DeviceSetup.OutputParameters outPar = prevProg.getOutputSetupByOutputType(dlgType);

            outPar.Image_Brightness = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_Contrast = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_Color = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_Hue = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_Sharp = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_NR_Mosquito = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_NR_Temporal = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_NR_Block = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_FilmMode = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_Gamma = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_DetailEnhance = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_LumaEnhance = (int)DeviceSetup.BoolState.NOTHING;
            outPar.Image_ChromaEnhance = (int)DeviceSetup.BoolState.NOTHING;
            outPar.HQV_redSaturation = (int)DeviceSetup.BoolState.NOTHING;
            outPar.HQV_greenSaturation = (int)DeviceSetup.BoolState.NOTHING;
            outPar.HQV_blueSaturation = (int)DeviceSetup.BoolState.NOTHING;
            outPar.HQV_cyanSaturation = (int)DeviceSetup.BoolState.NOTHING;
            outPar.HQV_magentaSaturation = (int)DeviceSetup.BoolState.NOTHING;
            outPar.HQV_yellowSaturation = (int)DeviceSetup.BoolState.NOTHING;
        }
        /// <summary>
        /// Worker-thread poll that re-counts the received fields every 400 ms. It returns when all
        /// nineteen are set, when the form's handle is gone, or after 20 s, whichever comes first.
        /// </summary>
        void waitLoop(object sender, DoWorkEventArgs e)
        {
            DeviceSetup.OutputParameters p = prevProg.getOutputSetupByOutputType(dlgType);
            DateTime waitEnd = DateTime.Now.AddMilliseconds(20000); // as long as the sand clock
            // IsHandleCreated turns false once the dialog's window is destroyed, which ends the
            // loop early after a close.
            while (IsHandleCreated && DateTime.Now < waitEnd)
            {
                Cursor.Current = Cursors.WaitCursor;
                
                // Recounted from zero on each pass. For example, if 17 fields have arrived, rec
                // ends at 17 and the loop sleeps 400 ms before trying again, so at most about 50
                // passes fit in the 20 s window.
                int rec = 0;
                if (p.Image_Brightness > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_Contrast > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_Color > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_Hue > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_Sharp > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_NR_Mosquito > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_NR_Temporal > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_NR_Block > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_FilmMode > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_Gamma > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_DetailEnhance > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_LumaEnhance > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.Image_ChromaEnhance > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.HQV_redSaturation > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.HQV_greenSaturation > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.HQV_blueSaturation > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.HQV_cyanSaturation > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if (p.HQV_magentaSaturation > (int)DeviceSetup.BoolState.NOTHING) rec++;
                if(p.HQV_yellowSaturation > (int)DeviceSetup.BoolState.NOTHING) rec++;

                // The 19 must equal the number of checks above and the number of entries queued in
                // initCycleSender, or the loop always runs to its time limit.
                if (rec==19) break;
                Thread.Sleep(400);
            }
        }

        /// <summary>
        /// Copies the stored parameters of this output into the controls. It is called on every
        /// timer tick, and its first run also ends the sand clock, restores the cursor and
        /// re-enables the controls.
        /// </summary>
        private void LoadValuesFromSetup()
        {
            DeviceSetup.OutputParameters outPar = prevProg.getOutputSetupByOutputType(dlgType);
            // With no setup nothing is touched, including the sand clock, cursor and control
            // enabling below.
            if (setup == null) return;

            try
            {
                // The same rule holds for all nineteen blocks. A stored value at or below
                // BoolState.ERROR disables that single control through IsEnabled, and any higher
                // value enables it and is shown as its level or index.
                if (outPar.Image_Brightness <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderBrightness.IsEnabled = false;
                }
                else
                {
                    kSliderBrightness.IsEnabled = true;
                    // The level is written only when it differs from the slider's current one, so
                    // unchanged sliders are left alone on each 5 s tick.
                    if (kSliderBrightness.Level != outPar.Image_Brightness)
                    {
                        kSliderBrightness.setLevel(outPar.Image_Brightness);
                    }
                }

                if (outPar.Image_Contrast <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderContrast.IsEnabled = false;
                }
                else
                {
                    kSliderContrast.IsEnabled = true;
                    if (kSliderContrast.Level != outPar.Image_Contrast)
                    {
                        kSliderContrast.setLevel(outPar.Image_Contrast);
                    }
                }

                if (outPar.Image_Color <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderColor.IsEnabled = false;
                }
                else
                {
                    kSliderColor.IsEnabled = true;
                    if (kSliderColor.Level != outPar.Image_Color)
                    {
                        kSliderColor.setLevel(outPar.Image_Color);
                    }
                }

                if (outPar.Image_Hue <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderHue.IsEnabled = false;
                }
                else
                {
                    kSliderHue.IsEnabled = true;
                    if (kSliderHue.Level != outPar.Image_Hue)
                    {
                        kSliderHue.setLevel(outPar.Image_Hue);
                    }
                }

                if (outPar.Image_Sharp <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderSharp.IsEnabled = false;
                }
                else
                {
                    kSliderSharp.IsEnabled = true;
                    if (kSliderSharp.Level != outPar.Image_Sharp)
                    {
                        kSliderSharp.setLevel(outPar.Image_Sharp);
                    }
                }

                // For combos the stored value is used as the zero-based list index. For example, 2
                // on the mosquito combo selects "Medium".
                if (outPar.Image_NR_Mosquito <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kComboMosquito.IsEnabled = false;
                }
                else
                {
                    kComboMosquito.IsEnabled = true;
                    if (kComboMosquito.SelectedIndex != outPar.Image_NR_Mosquito)
                    {
                        // The index is applied only when it differs from the current selection.
                        kComboMosquito.setSelectedItem(outPar.Image_NR_Mosquito, true);
                    }
                }

                if (outPar.Image_NR_Temporal <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kComboTemporal.IsEnabled = false;
                }
                else
                {
                    kComboTemporal.IsEnabled = true;
                    if (kComboTemporal.SelectedIndex != outPar.Image_NR_Temporal)
                    {
                        kComboTemporal.setSelectedItem(outPar.Image_NR_Temporal, true);
                    }
                }

                if (outPar.Image_NR_Block <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kComboBlock.IsEnabled = false;
                }
                else
                {
                    kComboBlock.IsEnabled = true;
                    if (kComboBlock.SelectedIndex != outPar.Image_NR_Block)
                    {
                        kComboBlock.setSelectedItem(outPar.Image_NR_Block, true);
                    }
                }

                if (outPar.Image_FilmMode <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kComboFilmMode.IsEnabled = false;
                }
                else
                {
                    kComboFilmMode.IsEnabled = true;
                    if (kComboFilmMode.SelectedIndex != outPar.Image_FilmMode)
                    {
                        kComboFilmMode.setSelectedItem(outPar.Image_FilmMode, true);
                    }
                }

                if (outPar.Image_Gamma <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kComboGamma.IsEnabled = false;
                }
                else
                {
                    kComboGamma.IsEnabled = true;
                    if (kComboGamma.SelectedIndex != outPar.Image_Gamma)
                    {
                        kComboGamma.setSelectedItem(outPar.Image_Gamma, true);
                    }
                }

                if (outPar.Image_DetailEnhance <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kComboDetailEnhance.IsEnabled = false;
                }
                else
                {
                    kComboDetailEnhance.IsEnabled = true;
                    if (kComboDetailEnhance.SelectedIndex != outPar.Image_DetailEnhance)
                    {
                        kComboDetailEnhance.setSelectedItem(outPar.Image_DetailEnhance, true);
                    }
                }

                if (outPar.Image_LumaEnhance <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kComboLuma.IsEnabled = false;
                }
                else
                {
                    kComboLuma.IsEnabled = true;

                    if (kComboLuma.SelectedIndex != outPar.Image_LumaEnhance)
                    {
                        kComboLuma.setSelectedItem(outPar.Image_LumaEnhance, true);
                    }
                }

                if (outPar.Image_ChromaEnhance <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kComboChroma.IsEnabled = false;
                }
                else
                {
                    kComboChroma.IsEnabled = true;
                    if (kComboChroma.SelectedIndex != outPar.Image_ChromaEnhance)
                    {
                        kComboChroma.setSelectedItem(outPar.Image_ChromaEnhance, true);
                    }
                }

                //   ///////     HQV
                if (outPar.HQV_redSaturation <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderHQVred.IsEnabled = false;
                }
                else
                {
                    kSliderHQVred.IsEnabled = true;
                    if (kSliderHQVred.Level != outPar.HQV_redSaturation)
                    {
                        kSliderHQVred.setLevel(outPar.HQV_redSaturation);
                    }
                }

                if (outPar.HQV_greenSaturation <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderHQVgreen.IsEnabled = false;
                }
                else
                {
                    kSliderHQVgreen.IsEnabled = true;

                    if (kSliderHQVgreen.Level != outPar.HQV_greenSaturation)
                    {
                        kSliderHQVgreen.setLevel(outPar.HQV_greenSaturation);
                    }
                }

                if (outPar.HQV_blueSaturation <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderHQVblue.IsEnabled = false;
                }
                else
                {
                    kSliderHQVblue.IsEnabled = true;

                    if (kSliderHQVblue.Level != outPar.HQV_blueSaturation)
                    {
                        kSliderHQVblue.setLevel(outPar.HQV_blueSaturation);
                    }
                }

                if (outPar.HQV_cyanSaturation <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderHQVcyan.IsEnabled = false;
                }
                else
                {
                    kSliderHQVcyan.IsEnabled = true;

                    if (kSliderHQVcyan.Level != outPar.HQV_cyanSaturation)
                    {
                        kSliderHQVcyan.setLevel(outPar.HQV_cyanSaturation);
                    }
                }

                if (outPar.HQV_magentaSaturation <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderHQVmagenta.IsEnabled = false;
                }
                else
                {
                    kSliderHQVmagenta.IsEnabled = true;

                    if (kSliderHQVmagenta.Level != outPar.HQV_magentaSaturation)
                    {
                        kSliderHQVmagenta.setLevel(outPar.HQV_magentaSaturation);
                    }
                }

                if (outPar.HQV_yellowSaturation <= (int)DeviceSetup.BoolState.ERROR)
                {
                    this.kSliderHQVyellow.IsEnabled = false;
                }
                else
                {
                    kSliderHQVyellow.IsEnabled = true;

                    if (kSliderHQVyellow.Level != outPar.HQV_yellowSaturation)
                    {
                        kSliderHQVyellow.setLevel(outPar.HQV_yellowSaturation);
                    }
                }
            }
            catch (Exception)
            {
            }

            // True only while the sand clock started in ImagePropsDlg_Load is running, so in
            // practice it is ended on the first refresh.
            if (IsAsyncBusy)
            {
                EndSandClock();
            }

            Cursor = Cursors.Default;

            // This sets Enabled, which is separate from the per-value IsEnabled set above. A
            // control with an error value stays unavailable through IsEnabled even after this
            // call.
            enableControls(true);
        }

        /// <summary>
        /// Every user change goes through here. Nothing is sent while ignoreEvents is set. The
        /// refresh timer is stopped for the send and then put back in its earlier state. Stopping
        /// and restarting a WinForms timer restarts its countdown, so the next reload comes a full
        /// 5 s after the send.
        /// </summary>
        private void SetValueToDevice(string commandName, string value)
        {
            if (ignoreEvents) return;
            
            bool refreshing = refreshTimer.Enabled;
            refreshTimer.Stop();

            // The value travels as a one-element string array. The last argument is false, unlike
            // the true used when queuing in initCycleSender.
            prevProg.sendCommandByOutputType(dlgType, commandName, new string[] { value }, false);


            refreshTimer.Enabled = refreshing;
        }

        /// <summary>
        /// For example, a brightness level of 12 is sent as BRIGHTNESS with "12". The designer
        /// limits this slider to -50..50.
        /// </summary>
        private void kSliderBrightness_levelValueChange(int level)
        {
            SetValueToDevice("BRIGHTNESS", level.ToString());
        }

        private void kSliderContrast_levelValueChange(int level)
        {
            SetValueToDevice("CONTRAST", level.ToString());
        }

        private void kSliderColor_levelValueChange(int level)
        {
            SetValueToDevice("COLOR", level.ToString());
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hue runs from -180 to 180 in the designer, so values such as "-180" can be sent.
        /// </summary>
        private void kSliderHue_levelValueChange(int level)
        {
            SetValueToDevice("HUE", level.ToString());
        }

        private void kSliderSharp_levelValueChange(int level)
        {
            SetValueToDevice("SHARPNESS", level.ToString());
        }

        /// <summary>
        /// Combo handlers send the selected index, not the item text. For example, "Gamma 3" is
        /// index 2 and is sent as GAMMA "2".
        /// </summary>
        private void kComboGamma_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("GAMMA", kComboGamma.SelectedIndex.ToString());
        }

        private void kComboFilmMode_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("FILM_MODE", kComboFilmMode.SelectedIndex.ToString());
        }

        private void kComboTemporal_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("NR_TEMPORAL", kComboTemporal.SelectedIndex.ToString());
        }

        private void kComboMosquito_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("NR_MOSQUITO", kComboMosquito.SelectedIndex.ToString());
        }

        private void kComboBlock_SelectionChanged(object sender, string itemText)
        {
            // The block list holds "Off" and "On", so only "0" or "1" is sent.
            SetValueToDevice("NR_BLOCK", kComboBlock.SelectedIndex.ToString());
        }

        private void kComboDetailEnhance_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("DETAIL_ENHANCE", kComboDetailEnhance.SelectedIndex.ToString());
        }

        private void kComboLuma_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("LUMA_TRANS_ENHANCE", kComboLuma.SelectedIndex.ToString());
        }

        private void kComboChroma_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("CHROMA_TRANS_ENHANCE", kComboChroma.SelectedIndex.ToString());
        }

        /// <summary>
        /// Stops the cycle sender for this connection and disposes the refresh timer, so no further
        /// tick reloads controls during or after the close.
        /// </summary>
        private void ImagePropsDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            connect.CycleSender.setEnable(false);
            refreshTimer.Dispose();
        }

        /// <summary>
        /// Toggles Enabled on the eight combos, the eleven sliders and the edit boxes of the five
        /// upper sliders, as one group. waitForData calls it with false, and LoadValuesFromSetup
        /// calls it with true.
        /// </summary>
        void enableControls(bool isEnabled)
        {
            this.kComboBlock.Enabled = isEnabled;
            this.kComboChroma.Enabled = isEnabled;
            this.kComboDetailEnhance.Enabled = isEnabled;
            this.kComboFilmMode.Enabled = isEnabled;
            this.kComboGamma.Enabled = isEnabled;
            this.kComboLuma.Enabled = isEnabled;
            this.kComboMosquito.Enabled = isEnabled;
            this.kComboTemporal.Enabled = isEnabled;
            this.kSliderBrightness.Enabled = isEnabled;
            this.kSliderColor.Enabled = isEnabled;
            this.kSliderContrast.Enabled = isEnabled;
            this.kSliderHue.Enabled = isEnabled;
            this.kSliderSharp.Enabled = isEnabled;
            this.kEditBrightness.Enabled = isEnabled;
            this.kEditColor.Enabled = isEnabled;
            this.kEditContrast.Enabled = isEnabled;
            this.kEditHue.Enabled = isEnabled;
            this.kEditSharpness.Enabled = isEnabled;
            this.kSliderHQVred.Enabled = isEnabled;
            this.kSliderHQVgreen.Enabled = isEnabled;
            this.kSliderHQVblue.Enabled = isEnabled;
            this.kSliderHQVcyan.Enabled = isEnabled;
            this.kSliderHQVmagenta.Enabled = isEnabled;
            this.kSliderHQVyellow.Enabled = isEnabled;
 
        }

        /// <summary>
        /// Pauses the refresh while a slider is pressed, so a tick does not move the handle under
        /// the mouse.
        /// </summary>
        private void kSlider_MouseDown(object sender, MouseEventArgs e)
        {
            this.refreshTimer.Enabled = false;
        }

        /// <summary>
        /// Re-enables the timer on release, whatever its state was before the press.
        /// </summary>
        private void kSlider_MouseUp(object sender, MouseEventArgs e)
        {
            this.refreshTimer.Enabled = true;
        }

        /// <summary>
        /// The HQV sliders run from -100 to 100. For example, a green level of -40 is sent as
        /// GREEN_SATURATION "-40".
        /// </summary>
        private void kSliderHQVgreen_levelValueChange(int level)
        {
            SetValueToDevice("GREEN_SATURATION", level.ToString());
        }

        private void kSliderHQVred_levelValueChange(int level)
        {
            SetValueToDevice("RED_SATURATION", level.ToString());
        }
        private void kSliderHQVblue_levelValueChange(int level)
        {
            SetValueToDevice("BLUE_SATURATION", level.ToString());
        }

        private void kSliderHQVcyan_levelValueChange(int level)
        {
            SetValueToDevice("CYAN_SATURATION", level.ToString());
        }

        private void kSliderHQVmagenta_levelValueChange(int level)
        {
            SetValueToDevice("MAGENTA_SATURATION", level.ToString());
        }
        private void kSliderHQVyellow_levelValueChange(int level)
        {
            SetValueToDevice("YELLOW_SATURATION", level.ToString());
        }

        #region  Designer

               /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization.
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
            this.kSliderSharp = new KMain.KControls.KSlider();
            this.kEditSharpness = new KMain.KControls.KEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.kSliderHue = new KMain.KControls.KSlider();
            this.kEditHue = new KMain.KControls.KEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.kSliderColor = new KMain.KControls.KSlider();
            this.kEditColor = new KMain.KControls.KEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.kSliderContrast = new KMain.KControls.KSlider();
            this.kEditContrast = new KMain.KControls.KEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.kSliderBrightness = new KMain.KControls.KSlider();
            this.kEditBrightness = new KMain.KControls.KEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.okButton = new KMain.KControls.KButton();
            this.kComboGamma = new KMain.KControls.KCombo();
            this.kComboMosquito = new KMain.KControls.KCombo();
            this.kComboTemporal = new KMain.KControls.KCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.kComboChroma = new KMain.KControls.KCombo();
            this.kComboFilmMode = new KMain.KControls.KCombo();
            this.kComboLuma = new KMain.KControls.KCombo();
            this.kComboDetailEnhance = new KMain.KControls.KCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.kComboBlock = new KMain.KControls.KCombo();
            this.label11 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.kSliderHQVred = new KMain.KControls.KSlider();
            this.kSliderHQVgreen = new KMain.KControls.KSlider();
            this.kSliderHQVblue = new KMain.KControls.KSlider();
            this.kSliderHQVcyan = new KMain.KControls.KSlider();
            this.kSliderHQVmagenta = new KMain.KControls.KSlider();
            this.kSliderHQVyellow = new KMain.KControls.KSlider();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.kEditHQVred = new KMain.KControls.KEdit();
            this.kEditHQVblue = new KMain.KControls.KEdit();
            this.kEditHQVgreen = new KMain.KControls.KEdit();
            this.kEditHQVyellow = new KMain.KControls.KEdit();
            this.kEditHQVmagenta = new KMain.KControls.KEdit();
            this.kEditHQVcyan = new KMain.KControls.KEdit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kSliderSharp
            // 
            this.kSliderSharp.BackgroundColor = System.Drawing.Color.White;
            this.kSliderSharp.Inverted = false;
            this.kSliderSharp.IsEnabled = true;
            this.kSliderSharp.KEditLevel = this.kEditSharpness;
            this.kSliderSharp.LblLevel = null;
            this.kSliderSharp.Level = 0;
            this.kSliderSharp.Location = new System.Drawing.Point(488, 201);
            this.kSliderSharp.Max = 50;
            this.kSliderSharp.Min = -50;
            this.kSliderSharp.Name = "kSliderSharp";
            this.kSliderSharp.NudLevel = null;
            this.kSliderSharp.PathColor = System.Drawing.Color.Silver;
            this.kSliderSharp.PathThickness = 1;
            this.kSliderSharp.Size = new System.Drawing.Size(124, 20);
            this.kSliderSharp.SliderImage = null;
            this.kSliderSharp.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderSharp.TabIndex = 36;
            this.kSliderSharp.ThickStyle = false;
            this.kSliderSharp.Vertical = false;
            this.kSliderSharp.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderSharp_levelValueChange);
            this.kSliderSharp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderSharp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kEditSharpness
            // 
            this.kEditSharpness.ControlEnable = true;
            this.kEditSharpness.EditText = "0";
            this.kEditSharpness.Location = new System.Drawing.Point(628, 200);
            this.kEditSharpness.MarkOnEdit = false;
            this.kEditSharpness.MaxLength = 3;
            this.kEditSharpness.MultiLine = false;
            this.kEditSharpness.Name = "kEditSharpness";
            this.kEditSharpness.NumericOnly = false;
            this.kEditSharpness.Size = new System.Drawing.Size(45, 23);
            this.kEditSharpness.TabIndex = 94;
            this.kEditSharpness.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditSharpness.TextWasChanged = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label10.Location = new System.Drawing.Point(400, 203);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 16);
            this.label10.TabIndex = 35;
            this.label10.Text = "Sharpness";
            // 
            // kSliderHue
            // 
            this.kSliderHue.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHue.Inverted = false;
            this.kSliderHue.IsEnabled = true;
            this.kSliderHue.KEditLevel = this.kEditHue;
            this.kSliderHue.LblLevel = null;
            this.kSliderHue.Level = 0;
            this.kSliderHue.Location = new System.Drawing.Point(488, 166);
            this.kSliderHue.Max = 180;
            this.kSliderHue.Min = -180;
            this.kSliderHue.Name = "kSliderHue";
            this.kSliderHue.NudLevel = null;
            this.kSliderHue.PathColor = System.Drawing.Color.Silver;
            this.kSliderHue.PathThickness = 1;
            this.kSliderHue.Size = new System.Drawing.Size(124, 20);
            this.kSliderHue.SliderImage = null;
            this.kSliderHue.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHue.TabIndex = 33;
            this.kSliderHue.ThickStyle = false;
            this.kSliderHue.Vertical = false;
            this.kSliderHue.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHue_levelValueChange);
            this.kSliderHue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kEditHue
            // 
            this.kEditHue.ControlEnable = true;
            this.kEditHue.EditText = "0";
            this.kEditHue.Location = new System.Drawing.Point(628, 165);
            this.kEditHue.MarkOnEdit = false;
            this.kEditHue.MaxLength = 3;
            this.kEditHue.MultiLine = false;
            this.kEditHue.Name = "kEditHue";
            this.kEditHue.NumericOnly = false;
            this.kEditHue.Size = new System.Drawing.Size(45, 23);
            this.kEditHue.TabIndex = 93;
            this.kEditHue.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditHue.TextWasChanged = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label9.Location = new System.Drawing.Point(400, 168);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 16);
            this.label9.TabIndex = 32;
            this.label9.Text = "Hue";
            // 
            // kSliderColor
            // 
            this.kSliderColor.BackgroundColor = System.Drawing.Color.White;
            this.kSliderColor.Inverted = false;
            this.kSliderColor.IsEnabled = true;
            this.kSliderColor.KEditLevel = this.kEditColor;
            this.kSliderColor.LblLevel = null;
            this.kSliderColor.Level = 0;
            this.kSliderColor.Location = new System.Drawing.Point(488, 131);
            this.kSliderColor.Max = 50;
            this.kSliderColor.Min = -50;
            this.kSliderColor.Name = "kSliderColor";
            this.kSliderColor.NudLevel = null;
            this.kSliderColor.PathColor = System.Drawing.Color.Silver;
            this.kSliderColor.PathThickness = 1;
            this.kSliderColor.Size = new System.Drawing.Size(124, 20);
            this.kSliderColor.SliderImage = null;
            this.kSliderColor.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderColor.TabIndex = 20;
            this.kSliderColor.ThickStyle = false;
            this.kSliderColor.Vertical = false;
            this.kSliderColor.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderColor_levelValueChange);
            this.kSliderColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kEditColor
            // 
            this.kEditColor.ControlEnable = true;
            this.kEditColor.EditText = "0";
            this.kEditColor.Location = new System.Drawing.Point(628, 130);
            this.kEditColor.MarkOnEdit = false;
            this.kEditColor.MaxLength = 3;
            this.kEditColor.MultiLine = false;
            this.kEditColor.Name = "kEditColor";
            this.kEditColor.NumericOnly = false;
            this.kEditColor.Size = new System.Drawing.Size(45, 23);
            this.kEditColor.TabIndex = 92;
            this.kEditColor.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditColor.TextWasChanged = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(400, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 16);
            this.label4.TabIndex = 19;
            this.label4.Text = "Color";
            // 
            // kSliderContrast
            // 
            this.kSliderContrast.BackgroundColor = System.Drawing.Color.White;
            this.kSliderContrast.Inverted = false;
            this.kSliderContrast.IsEnabled = true;
            this.kSliderContrast.KEditLevel = this.kEditContrast;
            this.kSliderContrast.LblLevel = null;
            this.kSliderContrast.Level = 0;
            this.kSliderContrast.Location = new System.Drawing.Point(488, 96);
            this.kSliderContrast.Max = 50;
            this.kSliderContrast.Min = -50;
            this.kSliderContrast.Name = "kSliderContrast";
            this.kSliderContrast.NudLevel = null;
            this.kSliderContrast.PathColor = System.Drawing.Color.Silver;
            this.kSliderContrast.PathThickness = 1;
            this.kSliderContrast.Size = new System.Drawing.Size(124, 20);
            this.kSliderContrast.SliderImage = null;
            this.kSliderContrast.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderContrast.TabIndex = 17;
            this.kSliderContrast.ThickStyle = false;
            this.kSliderContrast.Vertical = false;
            this.kSliderContrast.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderContrast_levelValueChange);
            this.kSliderContrast.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderContrast.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kEditContrast
            // 
            this.kEditContrast.ControlEnable = true;
            this.kEditContrast.EditText = "0";
            this.kEditContrast.Location = new System.Drawing.Point(628, 94);
            this.kEditContrast.MarkOnEdit = false;
            this.kEditContrast.MaxLength = 3;
            this.kEditContrast.MultiLine = false;
            this.kEditContrast.Name = "kEditContrast";
            this.kEditContrast.NumericOnly = false;
            this.kEditContrast.Size = new System.Drawing.Size(45, 23);
            this.kEditContrast.TabIndex = 91;
            this.kEditContrast.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditContrast.TextWasChanged = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(400, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 16);
            this.label3.TabIndex = 16;
            this.label3.Text = "Contrast";
            // 
            // kSliderBrightness
            // 
            this.kSliderBrightness.BackgroundColor = System.Drawing.Color.White;
            this.kSliderBrightness.Inverted = false;
            this.kSliderBrightness.IsEnabled = true;
            this.kSliderBrightness.KEditLevel = this.kEditBrightness;
            this.kSliderBrightness.LblLevel = null;
            this.kSliderBrightness.Level = 0;
            this.kSliderBrightness.Location = new System.Drawing.Point(488, 61);
            this.kSliderBrightness.Max = 50;
            this.kSliderBrightness.Min = -50;
            this.kSliderBrightness.Name = "kSliderBrightness";
            this.kSliderBrightness.NudLevel = null;
            this.kSliderBrightness.PathColor = System.Drawing.Color.Silver;
            this.kSliderBrightness.PathThickness = 1;
            this.kSliderBrightness.Size = new System.Drawing.Size(124, 20);
            this.kSliderBrightness.SliderImage = null;
            this.kSliderBrightness.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderBrightness.TabIndex = 14;
            this.kSliderBrightness.ThickStyle = false;
            this.kSliderBrightness.Vertical = false;
            this.kSliderBrightness.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderBrightness_levelValueChange);
            this.kSliderBrightness.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderBrightness.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kEditBrightness
            // 
            this.kEditBrightness.ControlEnable = true;
            this.kEditBrightness.EditText = "0";
            this.kEditBrightness.Location = new System.Drawing.Point(628, 59);
            this.kEditBrightness.MarkOnEdit = false;
            this.kEditBrightness.MaxLength = 3;
            this.kEditBrightness.MultiLine = false;
            this.kEditBrightness.Name = "kEditBrightness";
            this.kEditBrightness.NumericOnly = false;
            this.kEditBrightness.Size = new System.Drawing.Size(45, 23);
            this.kEditBrightness.TabIndex = 90;
            this.kEditBrightness.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditBrightness.TextWasChanged = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(400, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "Brightness";
            // 
            // okButton
            // 
            this.okButton.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); this.okButton.BackColor = System.Drawing.Color.Transparent;
            this.okButton.ButtonBorderColor = System.Drawing.Color.White;
            this.okButton.ButtonEnabled = true;
            this.okButton.ButtonText = "Close";
            this.okButton.DrawImage = false;
            this.okButton.Image = null;
            this.okButton.ImagePosition = new System.Drawing.Point(0, 0);
            this.okButton.Location = new System.Drawing.Point(604, 521);
            this.okButton.Name = "okButton";
            this.okButton.Seleceted = false;
            this.okButton.SelecetedImage = null;
            this.okButton.SelectOnClick = false;
            this.okButton.Size = new System.Drawing.Size(85, 26);
            this.okButton.TabIndex = 56;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // kComboGamma
            // 
            this.kComboGamma.BackColor = System.Drawing.Color.White;
            this.kComboGamma.IsEnabled = true;
            this.kComboGamma.ListItems.Add("Gamma 1");
            this.kComboGamma.ListItems.Add("Gamma 2");
            this.kComboGamma.ListItems.Add("Gamma 3");
            this.kComboGamma.ListItems.Add("Gamma 4");
            this.kComboGamma.ListItems.Add("Gamma 5");
            this.kComboGamma.Location = new System.Drawing.Point(237, 63);
            this.kComboGamma.Name = "kComboGamma";
            this.kComboGamma.Open = false;
            this.kComboGamma.SelectedIndex = -1;
            this.kComboGamma.SelectedItem = "";
            this.kComboGamma.ShowLines = 3;
            this.kComboGamma.Size = new System.Drawing.Size(125, 24);
            this.kComboGamma.TabIndex = 82;
            this.kComboGamma.TextBold = false;
            this.kComboGamma.TextSize = 8;
            this.kComboGamma.TextValue = "";
            this.kComboGamma.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboGamma_SelectionChanged);
            // 
            // kComboMosquito
            // 
            this.kComboMosquito.BackColor = System.Drawing.Color.White;
            this.kComboMosquito.IsEnabled = true;
            this.kComboMosquito.ListItems.Add("Off");
            this.kComboMosquito.ListItems.Add("Low");
            this.kComboMosquito.ListItems.Add("Medium");
            this.kComboMosquito.ListItems.Add("High");
            this.kComboMosquito.Location = new System.Drawing.Point(237, 168);
            this.kComboMosquito.Name = "kComboMosquito";
            this.kComboMosquito.Open = false;
            this.kComboMosquito.SelectedIndex = -1;
            this.kComboMosquito.SelectedItem = "";
            this.kComboMosquito.ShowLines = 3;
            this.kComboMosquito.Size = new System.Drawing.Size(125, 24);
            this.kComboMosquito.TabIndex = 81;
            this.kComboMosquito.TextBold = false;
            this.kComboMosquito.TextSize = 8;
            this.kComboMosquito.TextValue = "";
            this.kComboMosquito.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboMosquito_SelectionChanged);
            // 
            // kComboTemporal
            // 
            this.kComboTemporal.BackColor = System.Drawing.Color.White;
            this.kComboTemporal.IsEnabled = true;
            this.kComboTemporal.ListItems.Add("Off");
            this.kComboTemporal.ListItems.Add("Low");
            this.kComboTemporal.ListItems.Add("Medium");
            this.kComboTemporal.ListItems.Add("High");
            this.kComboTemporal.Location = new System.Drawing.Point(237, 133);
            this.kComboTemporal.Name = "kComboTemporal";
            this.kComboTemporal.Open = false;
            this.kComboTemporal.SelectedIndex = -1;
            this.kComboTemporal.SelectedItem = "";
            this.kComboTemporal.ShowLines = 3;
            this.kComboTemporal.Size = new System.Drawing.Size(125, 24);
            this.kComboTemporal.TabIndex = 80;
            this.kComboTemporal.TextBold = false;
            this.kComboTemporal.TextSize = 8;
            this.kComboTemporal.TextValue = "";
            this.kComboTemporal.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboTemporal_SelectionChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(30, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 16);
            this.label5.TabIndex = 79;
            this.label5.Text = "Mosquito NR";
            // 
            // kComboChroma
            // 
            this.kComboChroma.BackColor = System.Drawing.Color.White;
            this.kComboChroma.IsEnabled = true;
            this.kComboChroma.ListItems.Add("Off");
            this.kComboChroma.ListItems.Add("Low");
            this.kComboChroma.ListItems.Add("High");
            this.kComboChroma.Location = new System.Drawing.Point(237, 308);
            this.kComboChroma.Name = "kComboChroma";
            this.kComboChroma.Open = false;
            this.kComboChroma.SelectedIndex = -1;
            this.kComboChroma.SelectedItem = "";
            this.kComboChroma.ShowLines = 3;
            this.kComboChroma.Size = new System.Drawing.Size(125, 24);
            this.kComboChroma.TabIndex = 78;
            this.kComboChroma.TextBold = false;
            this.kComboChroma.TextSize = 8;
            this.kComboChroma.TextValue = "";
            this.kComboChroma.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboChroma_SelectionChanged);
            // 
            // kComboFilmMode
            // 
            this.kComboFilmMode.BackColor = System.Drawing.Color.White;
            this.kComboFilmMode.IsEnabled = true;
            this.kComboFilmMode.ListItems.Add("Auto");
            this.kComboFilmMode.ListItems.Add("Video");
            this.kComboFilmMode.ListItems.Add("Film");
            this.kComboFilmMode.Location = new System.Drawing.Point(237, 98);
            this.kComboFilmMode.Name = "kComboFilmMode";
            this.kComboFilmMode.Open = false;
            this.kComboFilmMode.SelectedIndex = -1;
            this.kComboFilmMode.SelectedItem = "";
            this.kComboFilmMode.ShowLines = 3;
            this.kComboFilmMode.Size = new System.Drawing.Size(125, 24);
            this.kComboFilmMode.TabIndex = 77;
            this.kComboFilmMode.TextBold = false;
            this.kComboFilmMode.TextSize = 8;
            this.kComboFilmMode.TextValue = "";
            this.kComboFilmMode.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboFilmMode_SelectionChanged);
            // 
            // kComboLuma
            // 
            this.kComboLuma.BackColor = System.Drawing.Color.White;
            this.kComboLuma.IsEnabled = true;
            this.kComboLuma.ListItems.Add("Off");
            this.kComboLuma.ListItems.Add("Low");
            this.kComboLuma.ListItems.Add("High");
            this.kComboLuma.Location = new System.Drawing.Point(237, 273);
            this.kComboLuma.Name = "kComboLuma";
            this.kComboLuma.Open = false;
            this.kComboLuma.SelectedIndex = -1;
            this.kComboLuma.SelectedItem = "";
            this.kComboLuma.ShowLines = 3;
            this.kComboLuma.Size = new System.Drawing.Size(125, 24);
            this.kComboLuma.TabIndex = 76;
            this.kComboLuma.TextBold = false;
            this.kComboLuma.TextSize = 8;
            this.kComboLuma.TextValue = "";
            this.kComboLuma.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboLuma_SelectionChanged);
            // 
            // kComboDetailEnhance
            // 
            this.kComboDetailEnhance.BackColor = System.Drawing.Color.White;
            this.kComboDetailEnhance.IsEnabled = true;
            this.kComboDetailEnhance.ListItems.Add("Off");
            this.kComboDetailEnhance.ListItems.Add("Low");
            this.kComboDetailEnhance.ListItems.Add("Medium");
            this.kComboDetailEnhance.ListItems.Add("High");
            this.kComboDetailEnhance.Location = new System.Drawing.Point(237, 238);
            this.kComboDetailEnhance.Name = "kComboDetailEnhance";
            this.kComboDetailEnhance.Open = false;
            this.kComboDetailEnhance.SelectedIndex = -1;
            this.kComboDetailEnhance.SelectedItem = "";
            this.kComboDetailEnhance.ShowLines = 3;
            this.kComboDetailEnhance.Size = new System.Drawing.Size(125, 24);
            this.kComboDetailEnhance.TabIndex = 75;
            this.kComboDetailEnhance.TextBold = false;
            this.kComboDetailEnhance.TextSize = 8;
            this.kComboDetailEnhance.TextValue = "";
            this.kComboDetailEnhance.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboDetailEnhance_SelectionChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(30, 238);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 16);
            this.label1.TabIndex = 69;
            this.label1.Text = "Detail Enhancement";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.Location = new System.Drawing.Point(30, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 16);
            this.label6.TabIndex = 74;
            this.label6.Text = "Output Gamma";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label7.Location = new System.Drawing.Point(30, 273);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(182, 16);
            this.label7.TabIndex = 70;
            this.label7.Text = "Luma Transition Enhance";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label8.Location = new System.Drawing.Point(30, 133);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 16);
            this.label8.TabIndex = 73;
            this.label8.Text = "Temporal NR";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label14.Location = new System.Drawing.Point(30, 98);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 16);
            this.label14.TabIndex = 71;
            this.label14.Text = "Film Mode";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label17.Location = new System.Drawing.Point(30, 308);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(198, 16);
            this.label17.TabIndex = 72;
            this.label17.Text = "Chroma Transition Enhance";
            // 
            // kComboBlock
            // 
            this.kComboBlock.BackColor = System.Drawing.Color.White;
            this.kComboBlock.IsEnabled = true;
            this.kComboBlock.ListItems.Add("Off");
            this.kComboBlock.ListItems.Add("On");
            this.kComboBlock.Location = new System.Drawing.Point(237, 203);
            this.kComboBlock.Name = "kComboBlock";
            this.kComboBlock.Open = false;
            this.kComboBlock.SelectedIndex = -1;
            this.kComboBlock.SelectedItem = "";
            this.kComboBlock.ShowLines = 3;
            this.kComboBlock.Size = new System.Drawing.Size(125, 24);
            this.kComboBlock.TabIndex = 84;
            this.kComboBlock.TextBold = false;
            this.kComboBlock.TextSize = 8;
            this.kComboBlock.TextValue = "";
            this.kComboBlock.SelectionChanged += new KMain.KControls.KCombo.SelectionChangedHandler(this.kComboBlock_SelectionChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label11.Location = new System.Drawing.Point(30, 203);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 16);
            this.label11.TabIndex = 83;
            this.label11.Text = "Block NR";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label18.Location = new System.Drawing.Point(367, 34);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 16);
            this.label18.TabIndex = 39;
            this.label18.Text = "Cyan";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label16.Location = new System.Drawing.Point(60, 102);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(39, 16);
            this.label16.TabIndex = 38;
            this.label16.Text = "Blue";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label15.Location = new System.Drawing.Point(367, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 16);
            this.label15.TabIndex = 40;
            this.label15.Text = "Magenta";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label13.Location = new System.Drawing.Point(60, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 16);
            this.label13.TabIndex = 37;
            this.label13.Text = "Green";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label12.Location = new System.Drawing.Point(60, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 16);
            this.label12.TabIndex = 36;
            this.label12.Text = "Red";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label19.Location = new System.Drawing.Point(367, 102);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(54, 16);
            this.label19.TabIndex = 41;
            this.label19.Text = "Yellow";
            // 
            // kSliderHQVred
            // 
            this.kSliderHQVred.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHQVred.Inverted = false;
            this.kSliderHQVred.IsEnabled = true;
            this.kSliderHQVred.KEditLevel = this.kEditHQVred;
            this.kSliderHQVred.LblLevel = null;
            this.kSliderHQVred.Level = 0;
            this.kSliderHQVred.Location = new System.Drawing.Point(143, 34);
            this.kSliderHQVred.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.kSliderHQVred.Max = 100;
            this.kSliderHQVred.Min = -100;
            this.kSliderHQVred.Name = "kSliderHQVred";
            this.kSliderHQVred.NudLevel = null;
            this.kSliderHQVred.PathColor = System.Drawing.Color.Silver;
            this.kSliderHQVred.PathThickness = 1;
            this.kSliderHQVred.Size = new System.Drawing.Size(125, 16);
            this.kSliderHQVred.SliderImage = null;
            this.kSliderHQVred.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHQVred.TabIndex = 42;
            this.kSliderHQVred.ThickStyle = false;
            this.kSliderHQVred.Vertical = false;
            this.kSliderHQVred.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHQVred_levelValueChange);
            this.kSliderHQVred.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHQVred.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kSliderHQVgreen
            // 
            this.kSliderHQVgreen.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHQVgreen.Inverted = false;
            this.kSliderHQVgreen.IsEnabled = true;
            this.kSliderHQVgreen.KEditLevel = this.kEditHQVgreen;
            this.kSliderHQVgreen.LblLevel = null;
            this.kSliderHQVgreen.Level = 0;
            this.kSliderHQVgreen.Location = new System.Drawing.Point(143, 68);
            this.kSliderHQVgreen.Margin = new System.Windows.Forms.Padding(9, 6, 9, 6);
            this.kSliderHQVgreen.Max = 100;
            this.kSliderHQVgreen.Min = -100;
            this.kSliderHQVgreen.Name = "kSliderHQVgreen";
            this.kSliderHQVgreen.NudLevel = null;
            this.kSliderHQVgreen.PathColor = System.Drawing.Color.Silver;
            this.kSliderHQVgreen.PathThickness = 1;
            this.kSliderHQVgreen.Size = new System.Drawing.Size(125, 16);
            this.kSliderHQVgreen.SliderImage = null;
            this.kSliderHQVgreen.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHQVgreen.TabIndex = 43;
            this.kSliderHQVgreen.ThickStyle = false;
            this.kSliderHQVgreen.Vertical = false;
            this.kSliderHQVgreen.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHQVgreen_levelValueChange);
            this.kSliderHQVgreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHQVgreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kSliderHQVblue
            // 
            this.kSliderHQVblue.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHQVblue.Inverted = false;
            this.kSliderHQVblue.IsEnabled = true;
            this.kSliderHQVblue.KEditLevel = this.kEditHQVblue;
            this.kSliderHQVblue.LblLevel = null;
            this.kSliderHQVblue.Level = 0;
            this.kSliderHQVblue.Location = new System.Drawing.Point(143, 102);
            this.kSliderHQVblue.Margin = new System.Windows.Forms.Padding(9, 6, 9, 6);
            this.kSliderHQVblue.Max = 100;
            this.kSliderHQVblue.Min = -100;
            this.kSliderHQVblue.Name = "kSliderHQVblue";
            this.kSliderHQVblue.NudLevel = null;
            this.kSliderHQVblue.PathColor = System.Drawing.Color.Silver;
            this.kSliderHQVblue.PathThickness = 1;
            this.kSliderHQVblue.Size = new System.Drawing.Size(125, 16);
            this.kSliderHQVblue.SliderImage = null;
            this.kSliderHQVblue.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHQVblue.TabIndex = 44;
            this.kSliderHQVblue.ThickStyle = false;
            this.kSliderHQVblue.Vertical = false;
            this.kSliderHQVblue.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHQVblue_levelValueChange);
            this.kSliderHQVblue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHQVblue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kSliderHQVcyan
            // 
            this.kSliderHQVcyan.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHQVcyan.Inverted = false;
            this.kSliderHQVcyan.IsEnabled = true;
            this.kSliderHQVcyan.KEditLevel = this.kEditHQVcyan;
            this.kSliderHQVcyan.LblLevel = null;
            this.kSliderHQVcyan.Level = 0;
            this.kSliderHQVcyan.Location = new System.Drawing.Point(455, 34);
            this.kSliderHQVcyan.Margin = new System.Windows.Forms.Padding(14, 7, 14, 7);
            this.kSliderHQVcyan.Max = 100;
            this.kSliderHQVcyan.Min = -100;
            this.kSliderHQVcyan.Name = "kSliderHQVcyan";
            this.kSliderHQVcyan.NudLevel = null;
            this.kSliderHQVcyan.PathColor = System.Drawing.Color.Silver;
            this.kSliderHQVcyan.PathThickness = 1;
            this.kSliderHQVcyan.Size = new System.Drawing.Size(124, 16);
            this.kSliderHQVcyan.SliderImage = null;
            this.kSliderHQVcyan.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHQVcyan.TabIndex = 45;
            this.kSliderHQVcyan.ThickStyle = false;
            this.kSliderHQVcyan.Vertical = false;
            this.kSliderHQVcyan.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHQVcyan_levelValueChange);
            this.kSliderHQVcyan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHQVcyan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kSliderHQVmagenta
            // 
            this.kSliderHQVmagenta.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHQVmagenta.Inverted = false;
            this.kSliderHQVmagenta.IsEnabled = true;
            this.kSliderHQVmagenta.KEditLevel = this.kEditHQVmagenta;
            this.kSliderHQVmagenta.LblLevel = null;
            this.kSliderHQVmagenta.Level = 0;
            this.kSliderHQVmagenta.Location = new System.Drawing.Point(454, 68);
            this.kSliderHQVmagenta.Margin = new System.Windows.Forms.Padding(14, 7, 14, 7);
            this.kSliderHQVmagenta.Max = 100;
            this.kSliderHQVmagenta.Min = -100;
            this.kSliderHQVmagenta.Name = "kSliderHQVmagenta";
            this.kSliderHQVmagenta.NudLevel = null;
            this.kSliderHQVmagenta.PathColor = System.Drawing.Color.Silver;
            this.kSliderHQVmagenta.PathThickness = 1;
            this.kSliderHQVmagenta.Size = new System.Drawing.Size(125, 16);
            this.kSliderHQVmagenta.SliderImage = null;
            this.kSliderHQVmagenta.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHQVmagenta.TabIndex = 46;
            this.kSliderHQVmagenta.ThickStyle = false;
            this.kSliderHQVmagenta.Vertical = false;
            this.kSliderHQVmagenta.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHQVmagenta_levelValueChange);
            this.kSliderHQVmagenta.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHQVmagenta.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // kSliderHQVyellow
            // 
            this.kSliderHQVyellow.BackgroundColor = System.Drawing.Color.White;
            this.kSliderHQVyellow.Inverted = false;
            this.kSliderHQVyellow.IsEnabled = true;
            this.kSliderHQVyellow.KEditLevel = this.kEditHQVyellow;
            this.kSliderHQVyellow.LblLevel = null;
            this.kSliderHQVyellow.Level = 0;
            this.kSliderHQVyellow.Location = new System.Drawing.Point(454, 102);
            this.kSliderHQVyellow.Margin = new System.Windows.Forms.Padding(21, 9, 21, 9);
            this.kSliderHQVyellow.Max = 100;
            this.kSliderHQVyellow.Min = -100;
            this.kSliderHQVyellow.Name = "kSliderHQVyellow";
            this.kSliderHQVyellow.NudLevel = null;
            this.kSliderHQVyellow.PathColor = System.Drawing.Color.Silver;
            this.kSliderHQVyellow.PathThickness = 1;
            this.kSliderHQVyellow.Size = new System.Drawing.Size(125, 16);
            this.kSliderHQVyellow.SliderImage = null;
            this.kSliderHQVyellow.SliderSize = new System.Drawing.Size(20, 10);
            this.kSliderHQVyellow.TabIndex = 47;
            this.kSliderHQVyellow.ThickStyle = false;
            this.kSliderHQVyellow.Vertical = false;
            this.kSliderHQVyellow.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kSliderHQVyellow_levelValueChange);
            this.kSliderHQVyellow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseDown);
            this.kSliderHQVyellow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kSlider_MouseUp);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.kEditHQVred);
            this.groupBox1.Controls.Add(this.kEditHQVblue);
            this.groupBox1.Controls.Add(this.kEditHQVgreen);
            this.groupBox1.Controls.Add(this.kEditHQVyellow);
            this.groupBox1.Controls.Add(this.kEditHQVmagenta);
            this.groupBox1.Controls.Add(this.kSliderHQVyellow);
            this.groupBox1.Controls.Add(this.kSliderHQVmagenta);
            this.groupBox1.Controls.Add(this.kSliderHQVcyan);
            this.groupBox1.Controls.Add(this.kSliderHQVblue);
            this.groupBox1.Controls.Add(this.kSliderHQVgreen);
            this.groupBox1.Controls.Add(this.kSliderHQVred);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.kEditHQVcyan);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(33, 351);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 145);
            this.groupBox1.TabIndex = 89;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "HQV Color Settings";
            // 
            // kEditHQVred
            // 
            this.kEditHQVred.ControlEnable = true;
            this.kEditHQVred.EditText = "0";
            this.kEditHQVred.Location = new System.Drawing.Point(288, 29);
            this.kEditHQVred.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.kEditHQVred.MarkOnEdit = false;
            this.kEditHQVred.MaxLength = 3;
            this.kEditHQVred.MultiLine = false;
            this.kEditHQVred.Name = "kEditHQVred";
            this.kEditHQVred.NumericOnly = false;
            this.kEditHQVred.Size = new System.Drawing.Size(41, 23);
            this.kEditHQVred.TabIndex = 98;
            this.kEditHQVred.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditHQVred.TextWasChanged = false;
            // 
            // kEditHQVblue
            // 
            this.kEditHQVblue.ControlEnable = true;
            this.kEditHQVblue.EditText = "0";
            this.kEditHQVblue.Location = new System.Drawing.Point(288, 95);
            this.kEditHQVblue.Margin = new System.Windows.Forms.Padding(14, 7, 14, 7);
            this.kEditHQVblue.MarkOnEdit = false;
            this.kEditHQVblue.MaxLength = 3;
            this.kEditHQVblue.MultiLine = false;
            this.kEditHQVblue.Name = "kEditHQVblue";
            this.kEditHQVblue.NumericOnly = false;
            this.kEditHQVblue.Size = new System.Drawing.Size(41, 23);
            this.kEditHQVblue.TabIndex = 100;
            this.kEditHQVblue.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditHQVblue.TextWasChanged = false;
            // 
            // kEditHQVgreen
            // 
            this.kEditHQVgreen.ControlEnable = true;
            this.kEditHQVgreen.EditText = "0";
            this.kEditHQVgreen.Location = new System.Drawing.Point(288, 61);
            this.kEditHQVgreen.Margin = new System.Windows.Forms.Padding(9, 6, 9, 6);
            this.kEditHQVgreen.MarkOnEdit = false;
            this.kEditHQVgreen.MaxLength = 3;
            this.kEditHQVgreen.MultiLine = false;
            this.kEditHQVgreen.Name = "kEditHQVgreen";
            this.kEditHQVgreen.NumericOnly = false;
            this.kEditHQVgreen.Size = new System.Drawing.Size(41, 23);
            this.kEditHQVgreen.TabIndex = 99;
            this.kEditHQVgreen.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditHQVgreen.TextWasChanged = false;
            // 
            // kEditHQVyellow
            // 
            this.kEditHQVyellow.ControlEnable = true;
            this.kEditHQVyellow.EditText = "0";
            this.kEditHQVyellow.Location = new System.Drawing.Point(599, 98);
            this.kEditHQVyellow.Margin = new System.Windows.Forms.Padding(9, 6, 9, 6);
            this.kEditHQVyellow.MarkOnEdit = false;
            this.kEditHQVyellow.MaxLength = 3;
            this.kEditHQVyellow.MultiLine = false;
            this.kEditHQVyellow.Name = "kEditHQVyellow";
            this.kEditHQVyellow.NumericOnly = false;
            this.kEditHQVyellow.Size = new System.Drawing.Size(41, 23);
            this.kEditHQVyellow.TabIndex = 97;
            this.kEditHQVyellow.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditHQVyellow.TextWasChanged = false;
            // 
            // kEditHQVmagenta
            // 
            this.kEditHQVmagenta.ControlEnable = true;
            this.kEditHQVmagenta.EditText = "0";
            this.kEditHQVmagenta.Location = new System.Drawing.Point(599, 63);
            this.kEditHQVmagenta.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.kEditHQVmagenta.MarkOnEdit = false;
            this.kEditHQVmagenta.MaxLength = 3;
            this.kEditHQVmagenta.MultiLine = false;
            this.kEditHQVmagenta.Name = "kEditHQVmagenta";
            this.kEditHQVmagenta.NumericOnly = false;
            this.kEditHQVmagenta.Size = new System.Drawing.Size(41, 23);
            this.kEditHQVmagenta.TabIndex = 96;
            this.kEditHQVmagenta.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditHQVmagenta.TextWasChanged = false;
            // 
            // kEditHQVcyan
            // 
            this.kEditHQVcyan.ControlEnable = true;
            this.kEditHQVcyan.EditText = "0";
            this.kEditHQVcyan.Location = new System.Drawing.Point(599, 30);
            this.kEditHQVcyan.Margin = new System.Windows.Forms.Padding(4);
            this.kEditHQVcyan.MarkOnEdit = false;
            this.kEditHQVcyan.MaxLength = 3;
            this.kEditHQVcyan.MultiLine = false;
            this.kEditHQVcyan.Name = "kEditHQVcyan";
            this.kEditHQVcyan.NumericOnly = false;
            this.kEditHQVcyan.Size = new System.Drawing.Size(41, 23);
            this.kEditHQVcyan.TabIndex = 95;
            this.kEditHQVcyan.TextAligemet = System.Windows.Forms.HorizontalAlignment.Center;
            this.kEditHQVcyan.TextWasChanged = false;
            // 
            // ImagePropsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 568);
            this.Controls.Add(this.kEditSharpness);
            this.Controls.Add(this.kEditHue);
            this.Controls.Add(this.kEditColor);
            this.Controls.Add(this.kEditContrast);
            this.Controls.Add(this.kEditBrightness);
            this.Controls.Add(this.kComboBlock);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.kSliderBrightness);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.kComboMosquito);
            this.Controls.Add(this.kComboTemporal);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.kComboGamma);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.kSliderSharp);
            this.Controls.Add(this.kComboFilmMode);
            this.Controls.Add(this.kSliderContrast);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.kComboDetailEnhance);
            this.Controls.Add(this.kComboLuma);
            this.Controls.Add(this.kComboChroma);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.kSliderHue);
            this.Controls.Add(this.kSliderColor);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox1);
            this.Name = "ImagePropsDlg";
            this.ShowTitleIcon = false;
            this.Text = "Image Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImagePropsDlg_FormClosing);
            this.Load += new System.EventHandler(this.ImagePropsDlg_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.kSliderColor, 0);
            this.Controls.SetChildIndex(this.kSliderHue, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.kComboChroma, 0);
            this.Controls.SetChildIndex(this.kComboLuma, 0);
            this.Controls.SetChildIndex(this.kComboDetailEnhance, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.kSliderContrast, 0);
            this.Controls.SetChildIndex(this.kComboFilmMode, 0);
            this.Controls.SetChildIndex(this.kSliderSharp, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.kComboGamma, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.kComboTemporal, 0);
            this.Controls.SetChildIndex(this.kComboMosquito, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.kSliderBrightness, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.kComboBlock, 0);
            this.Controls.SetChildIndex(this.kEditBrightness, 0);
            this.Controls.SetChildIndex(this.kEditContrast, 0);
            this.Controls.SetChildIndex(this.kEditColor, 0);
            this.Controls.SetChildIndex(this.kEditHue, 0);
            this.Controls.SetChildIndex(this.kEditSharpness, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Controls created by InitializeComponent. Each slider is paired with a KEdit through
        /// KEditLevel, and their ranges are set there: ±50 for the basic sliders, ±180 for hue and
        /// ±100 for the HQV sliders.
        /// </summary>
        private KMain.KControls.KSlider kSliderBrightness;
        private System.Windows.Forms.Label label2;
        private KMain.KControls.KSlider kSliderContrast;
        private System.Windows.Forms.Label label3;
        private KMain.KControls.KSlider kSliderColor;
        private System.Windows.Forms.Label label4;
        private KMain.KControls.KSlider kSliderSharp;
        private System.Windows.Forms.Label label10;
        private KMain.KControls.KSlider kSliderHue;
        private System.Windows.Forms.Label label9;
        private KMain.KControls.KButton okButton;
        private KMain.KControls.KCombo kComboGamma;
        private KMain.KControls.KCombo kComboMosquito;
        private KMain.KControls.KCombo kComboTemporal;
        private System.Windows.Forms.Label label5;
        private KMain.KControls.KCombo kComboChroma;
        private KMain.KControls.KCombo kComboFilmMode;
        private KMain.KControls.KCombo kComboLuma;
        private KMain.KControls.KCombo kComboDetailEnhance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private KMain.KControls.KCombo kComboBlock;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private KMain.KControls.KSlider kSliderHQVred;
        private KMain.KControls.KSlider kSliderHQVgreen;
        private KMain.KControls.KSlider kSliderHQVblue;
        private KMain.KControls.KSlider kSliderHQVcyan;
        private KMain.KControls.KSlider kSliderHQVmagenta;
        private KMain.KControls.KSlider kSliderHQVyellow;
        private System.Windows.Forms.GroupBox groupBox1;
        private KMain.KControls.KEdit kEditHQVmagenta;
        private KMain.KControls.KEdit kEditHQVcyan;
        private KMain.KControls.KEdit kEditBrightness;
        private KMain.KControls.KEdit kEditContrast;
        private KMain.KControls.KEdit kEditColor;
        private KMain.KControls.KEdit kEditHue;
        private KMain.KControls.KEdit kEditSharpness;
        private KMain.KControls.KEdit kEditHQVyellow;
        private KMain.KControls.KEdit kEditHQVblue;
        private KMain.KControls.KEdit kEditHQVgreen;
        private KMain.KControls.KEdit kEditHQVred;

        #endregion
        /* Private members */
        Connection connect;
        /// <summary>
        /// Checked by LoadValuesFromSetup, which does nothing when it is null.
        /// </summary>
        DeviceSetup setup;
        /// <summary>
        /// While true, SetValueToDevice drops every change. It is true only during
        /// ImagePropsDlg_Load.
        /// </summary>
        bool ignoreEvents;

        /// <summary>
        /// Built in the constructor from connect and setup. It supplies this output's parameter
        /// block and carries every command.
        /// </summary>
        PrevProg prevProg;
    }
}
