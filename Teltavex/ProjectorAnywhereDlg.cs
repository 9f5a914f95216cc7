/*
 * A dialog that shows and edits one output's projector geometry: compensation type, projector
 * location, horizontal and vertical keystone, pincushion, rotation and eight corner offsets. On
 * load it queues every geometry parameter on the connection's cycle sender and marks the cached
 * output values as NO_SYNC. A background worker then polls those values until all fourteen have
 * arrived or 20 seconds pass. After that a 5-second timer copies the cached values into the
 * controls. User edits are sent through PrevProg, with the timer paused around each send, and
 * ignoreEvents keeps the code's own control updates from being sent back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using KMain;
using KMain.KControls;
using KComm.Connections;

namespace Teltavex
{
    public partial class ProjectorAnywhereDlg : KDialog
    {
        /// <summary>
        /// Marks a parameter as not yet received; clearValues writes it into every field, and
        /// waitLoop counts a field as received only when its value is strictly greater.
        /// </summary>
        private const int NO_SYNC = (int)DeviceSetup.BoolState.NOTHING;

        Connection    connect;
        DeviceSetup   setup;
        PrevProg      prevProg;
        /// <summary>
        /// True while the code itself fills the controls, so both send helpers drop the change
        /// events those updates raise instead of echoing the values to the device.
        /// </summary>
        Boolean ignoreEvents = false;
        /// <summary>
        /// Picks which output's parameters are read and which output the commands target, and
        /// chooses the window title in the Load handler.
        /// </summary>
        OutputType dlgType = OutputType.PREVIEW;
        public ProjectorAnywhereDlg(OutputType type, Connection conn, DeviceSetup deviceSetup)
        {
            InitializeComponent();
            connect = conn;
            setup = deviceSetup;
            prevProg = new PrevProg(connect, setup);
            dlgType = type;
            // Runs every 5 seconds; it is started only after the background wait ends with the
            // dialog still visible, or after a user edit.
            refreshTimer.Interval = 5000;
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
        }

        private void projectorAnywhereDlg_Load(object sender, EventArgs e)
        {
            // Held true across load so that change events raised while the combos are initialised
            // are not sent to the device.
            ignoreEvents = true;
            kComboType.InitItems();
            kComboProjectorLocation.InitItems();

            if (dlgType == OutputType.PREVIEW)
            {
                Text = "Preview Projector Anywhere™ Properties";
            }
            else
            {
                Text = "Program Projector Anywhere™ Properties";
            }

            InitSandClock();
            // The 20000 ms here matches the timeout in waitLoop; LoadValuesFromSetup ends the sand
            // clock on the first refresh that gets past its early returns.
            BeginSandClock(200, 20000);
            initCycleSender();
            // Returns as soon as the worker starts, so ignoreEvents is cleared below before any
            // data has arrived.
            waitForData();
            ignoreEvents = false;
        }

        /// <summary>
        /// Disables the sender and clears its queue before adding entries, so the queue ends up
        /// holding only this dialog's parameters; sending resumes at a 400 ms interval.
        /// </summary>
        private void initCycleSender()
        {
            connect.CycleSender.setEnable( false );
            connect.CycleSender.clearSendQueue();
                
            prevProg.sendQaddByType( dlgType, "GEOMETRY_APPLICATION", true );
            prevProg.sendQaddByType( dlgType, "GEOMETRY_LOCATION", true );
            prevProg.sendQaddByType( dlgType, "GEOMETRY_H_KEYSTONE", true );
            prevProg.sendQaddByType( dlgType, "GEOMETRY_V_KEYSTONE", true );
            prevProg.sendQaddByType( dlgType, "GEOMETRY_DIAGONAL_PINCUSHION_BARREL", true );
            prevProg.sendQaddByType( dlgType, "GEOMETRY_ROTATION", true );
            // Adds eight diagonal entries, one per corner i (0 to 3) and axis j (0 for X, 1 for
            // Y). For example, i=2, j=1 gives {"2","1"}, the same pair nudDiagonalBLY_ValueChanged
            // sends.
            for ( int i = 0; i < 4; i ++ )
            {
                for ( int j = 0; j < 2; j ++ )
                {
                    string[] xy = { i.ToString(), j.ToString() };
                    prevProg.sendQaddByType( dlgType, "GEOMETRY_DIAGONAL_PROJECTION", xy, true );
                }
            }
            prevProg.sendQaddByType(dlgType, "GEOMETRY_DIAGONAL_PROJECTION_RESET", true);
            connect.CycleSender.setSendInterval(400);
            connect.CycleSender.setEnable( true );
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            LoadValuesFromSetup();
        }

        private void waitForData()
        {
            Cursor = Cursors.WaitCursor;

            // Values are cleared before polling starts, so values left over from an earlier
            // session are not counted as received.
            clearValues();

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += waitLoop;
            bw.RunWorkerCompleted += setCursorDefault;
            bw.RunWorkerAsync();
            // Stays disabled until LoadValuesFromSetup re-enables it.
            panel1.Enabled = false;
        }
        /// <summary>
        /// Starts periodic refresh only if the dialog is still shown. The cursor is restored by the
        /// first tick, so controls fill up to 5 seconds after the wait ends.
        /// </summary>
        void setCursorDefault(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Visible)
                refreshTimer.Start();
        }

        private void clearValues()
        {
            DeviceSetup.OutputParameters output = prevProg.getOutputSetupByOutputType( dlgType );
            output.Projector_Type = NO_SYNC;
            output.Projector_HKeystone = NO_SYNC;
            output.Projector_VKeystone = NO_SYNC;
            output.Projector_Pincushion = NO_SYNC;
            output.Projector_Rotation = NO_SYNC;
            output.Projector_Location = NO_SYNC;
            output.Projector_Diagonal_TLX = NO_SYNC;
            output.Projector_Diagonal_TLY = NO_SYNC;
            output.Projector_Diagonal_TRX = NO_SYNC;
            output.Projector_Diagonal_TRY = NO_SYNC;
            output.Projector_Diagonal_BLX = NO_SYNC;
            output.Projector_Diagonal_BLY = NO_SYNC;
            output.Projector_Diagonal_BRX = NO_SYNC;
            output.Projector_Diagonal_BRY = NO_SYNC;
        }

        /// <summary>
        /// Runs on a worker thread and only reads the shared OutputParameters object every 400 ms.
        /// It stops when all fourteen fields exceed NO_SYNC, when the form's handle is gone, or at
        /// the deadline. For example, with 13 fields received it keeps polling for the full 20
        /// seconds.
        /// </summary>
        private void waitLoop(object sender, DoWorkEventArgs e)
        {
            DeviceSetup.OutputParameters output = prevProg.getOutputSetupByOutputType( dlgType );
            DateTime waitEnd = DateTime.Now.AddMilliseconds(20000); // as long as the sand clock
            while (IsHandleCreated && DateTime.Now < waitEnd)
            {
                Cursor.Current = Cursors.WaitCursor;
                int waitCount = 0;
                if ( output.Projector_Type > NO_SYNC ) waitCount ++;
                if ( output.Projector_HKeystone > NO_SYNC ) waitCount ++;
                if ( output.Projector_VKeystone > NO_SYNC ) waitCount ++;
                if ( output.Projector_Pincushion > NO_SYNC ) waitCount ++;
                if ( output.Projector_Rotation > NO_SYNC ) waitCount ++;
                if ( output.Projector_Location > NO_SYNC ) waitCount ++;
                if ( output.Projector_Diagonal_TLX > NO_SYNC ) waitCount ++;
                if ( output.Projector_Diagonal_TLY > NO_SYNC ) waitCount ++;
                if ( output.Projector_Diagonal_TRX > NO_SYNC ) waitCount ++;
                if ( output.Projector_Diagonal_TRY > NO_SYNC ) waitCount ++;
                if ( output.Projector_Diagonal_BLX > NO_SYNC ) waitCount ++;
                if ( output.Projector_Diagonal_BLY > NO_SYNC ) waitCount ++;
                if ( output.Projector_Diagonal_BRX > NO_SYNC ) waitCount ++;
                if ( output.Projector_Diagonal_BRY > NO_SYNC ) waitCount ++;
                if ( waitCount == 14 ) break;
                Thread.Sleep( 400 );
            }
        }

        /// <summary>
        /// Copies the cached parameters into the controls and enables the controls that fit the
        /// compensation type. A null setup, a pending reset flag or a negative type returns early.
        /// An early return skips re-enabling the panel and restoring the cursor, so the panel stays
        /// disabled until a later tick gets through.
        /// </summary>
        private void LoadValuesFromSetup()
        {
            if (setup == null)
                return;
            DeviceSetup.OutputParameters output = prevProg.getOutputSetupByOutputType(dlgType);
            try
            {
                if (output.Projector_Reset)
                {
                    // Clearing the flag consumes it, so only the single tick after a reset is
                    // skipped.
                    output.Projector_Reset = false;
                    return;
                }
                if (output.Projector_Type  < 0) return;
                ignoreEvents = true;
                kComboType.setSelectedItem(output.Projector_Type, true);
                // Cases follow the kComboType item order: 0 Keystone, 1 Anyplace, 2 Rotation. Any
                // other value leaves the current enabled states as they are. Levels are still
                // written below even to disabled controls.
                switch (output.Projector_Type)
                {
                    case 0: // Keystone
                        kComboProjectorLocation.IsEnabled = true;
                        kSliderHKeystone.IsEnabled = true;
                        kSliderPincushion.IsEnabled = true;
                        kSliderVKeystone.IsEnabled = true;
                        kSliderRotation.IsEnabled = false;
                        nudDiagonalTLX.Enabled = false;
                        nudDiagonalTLY.Enabled = false;
                        nudDiagonalTRX.Enabled = false;
                        nudDiagonalTRY.Enabled = false;
                        nudDiagonalBLX.Enabled = false;
                        nudDiagonalBLY.Enabled = false;
                        nudDiagonalBRX.Enabled = false;
                        nudDiagonalBRY.Enabled = false;
                    break;
                    case 1: // Anyplace
                        kComboProjectorLocation.IsEnabled = true;
                        kSliderHKeystone.IsEnabled = false;
                        kSliderPincushion.IsEnabled = false;
                        kSliderVKeystone.IsEnabled = false;
                        kSliderRotation.IsEnabled = false;
                        nudDiagonalTLX.Enabled = true;
                        nudDiagonalTLY.Enabled = true;
                        nudDiagonalTRX.Enabled = true;
                        nudDiagonalTRY.Enabled = true;
                        nudDiagonalBLX.Enabled = true;
                        nudDiagonalBLY.Enabled = true;
                        nudDiagonalBRX.Enabled = true;
                        nudDiagonalBRY.Enabled = true;
                    break;
                    case 2: // Rotation
                        kComboProjectorLocation.IsEnabled = true;
                        kSliderHKeystone.IsEnabled = false;
                        kSliderPincushion.IsEnabled = true;
                        kSliderVKeystone.IsEnabled = false;
                        kSliderRotation.IsEnabled = true;
                        nudDiagonalTLX.Enabled = false;
                        nudDiagonalTLY.Enabled = false;
                        nudDiagonalTRX.Enabled = false;
                        nudDiagonalTRY.Enabled = false;
                        nudDiagonalBLX.Enabled = false;
                        nudDiagonalBLY.Enabled = false;
                        nudDiagonalBRX.Enabled = false;
                        nudDiagonalBRY.Enabled = false;
                        break;
                }
    
                kSliderHKeystone.setLevel( output.Projector_HKeystone );
                kSliderVKeystone.setLevel( output.Projector_VKeystone );
                kSliderPincushion.setLevel( output.Projector_Pincushion );
                kSliderRotation.setLevel( output.Projector_Rotation );
                kComboProjectorLocation.setSelectedItem( output.Projector_Location, true );
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside the designer
                // range 0 to 32. The empty catch then leaves this and every later control
                // unchanged.
                nudDiagonalTLX.Value = output.Projector_Diagonal_TLX;
                nudDiagonalTLY.Value = output.Projector_Diagonal_TLY;
                nudDiagonalTRX.Value = output.Projector_Diagonal_TRX;
                nudDiagonalTRY.Value = output.Projector_Diagonal_TRY;
                nudDiagonalBLX.Value = output.Projector_Diagonal_BLX;
                nudDiagonalBLY.Value = output.Projector_Diagonal_BLY;
                nudDiagonalBRX.Value = output.Projector_Diagonal_BRX;
                nudDiagonalBRY.Value = output.Projector_Diagonal_BRY;
            }
            catch (Exception) { }
            // Runs after the catch as well, so a failed fill never leaves events suppressed.
            ignoreEvents = false;
            // Ends the sand clock only while it is still running, so later ticks do not end it
            // again.
            if (IsAsyncBusy)
                EndSandClock();
            Cursor = Cursors.Default;
            panel1.Enabled = true;
        }

        /// <summary>
        /// Pauses the timer for the send so a tick cannot overwrite controls mid-edit. Afterwards
        /// it restores the timer's previous state, so an edit made while refresh is off does not
        /// turn it on.
        /// </summary>
        private void SetValueToDevice(string commandName, string value)
        {
            if (ignoreEvents) return;
            bool refreshing = refreshTimer.Enabled;
            refreshTimer.Stop();
            string[] args = new string[] { value };
            prevProg.sendCommandByOutputType( dlgType, commandName, args, false );
            refreshTimer.Enabled = refreshing;
        }

        /// <summary>
        /// Sends a corner code, axis code and value as three arguments. Unlike SetValueToDevice, it
        /// always restarts the timer afterwards, so a corner edit turns periodic refresh on even if
        /// it was stopped.
        /// </summary>
        private void SetGeometryDiagonalValueToDevice(string corner, string xy, string value)
        {
            if (ignoreEvents) return;
            refreshTimer.Stop();
            string[] args = new string[] {corner , xy, value};
            prevProg.sendCommandByOutputType( dlgType, "GEOMETRY_DIAGONAL_PROJECTION", args, false );
            refreshTimer.Start();
        }

        private void kComboType_SelectionChanged(object sender, string itemText)
        {
            // The combo index is sent as the value, matching the case numbers that
            // LoadValuesFromSetup reads back.
            SetValueToDevice("GEOMETRY_APPLICATION", kComboType.SelectedIndex.ToString());
        }

        private void kComboProjectorLocation_SelectionChanged(object sender, string itemText)
        {
            SetValueToDevice("GEOMETRY_LOCATION", kComboProjectorLocation.SelectedIndex.ToString());
        }

        private void kSliderHKeystone_levelValueChange(int level)
        {
            SetValueToDevice("GEOMETRY_H_KEYSTONE", level.ToString());
        }

        private void kSliderVKeystone_levelValueChange(int level)
        {
            SetValueToDevice("GEOMETRY_V_KEYSTONE", level.ToString());
        }

        private void kSliderPincushion_levelValueChange(int level)
        {
            SetValueToDevice("GEOMETRY_DIAGONAL_PINCUSHION_BARREL", level.ToString());
        }

        private void kSliderRotation_levelValueChange(int level)
        {
            SetValueToDevice("GEOMETRY_ROTATION", level.ToString());
        }

        private void nudDiagonalTLX_ValueChanged(object sender, EventArgs e)
        {
            // Corner "0" with axis "0"; the other corner handlers use 1 for TR, 2 for BL and 3 for
            // BR, with axis 1 for Y.
            SetGeometryDiagonalValueToDevice("0", "0", nudDiagonalTLX.Value.ToString());
        }

        private void nudDiagonalTLY_ValueChanged(object sender, EventArgs e)
        {
            SetGeometryDiagonalValueToDevice("0", "1", nudDiagonalTLY.Value.ToString());
        }

        private void nudDiagonalTRX_ValueChanged(object sender, EventArgs e)
        {
            SetGeometryDiagonalValueToDevice("1", "0", nudDiagonalTRX.Value.ToString());
        }

        private void nudDiagonalTRY_ValueChanged(object sender, EventArgs e)
        {
            SetGeometryDiagonalValueToDevice("1", "1", nudDiagonalTRY.Value.ToString());
        }

        private void nudDiagonalBLX_ValueChanged(object sender, EventArgs e)
        {
            SetGeometryDiagonalValueToDevice("2", "0", nudDiagonalBLX.Value.ToString());
        }

        private void nudDiagonalBLY_ValueChanged(object sender, EventArgs e)
        {
            SetGeometryDiagonalValueToDevice("2", "1", nudDiagonalBLY.Value.ToString());
        }

        private void nudDiagonalBRX_ValueChanged(object sender, EventArgs e)
        {
            SetGeometryDiagonalValueToDevice("3", "0", nudDiagonalBRX.Value.ToString());
        }

        private void nudDiagonalBRY_ValueChanged(object sender, EventArgs e)
        {
            SetGeometryDiagonalValueToDevice("3", "1", nudDiagonalBRY.Value.ToString());
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ProjectorAnywhereDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops cycle polling and disposes the timer so no refresh runs against a closed form.
            connect.CycleSender.setEnable( false );
            refreshTimer.Dispose();
        }

        /// <summary>
        /// Pausing refresh during a drag keeps the 5-second reload from moving the slider under the
        /// pointer. The sender is re-enabled in case something had turned it off.
        /// </summary>
        private void kSlider_MouseDown(object sender, MouseEventArgs e)
        {
            connect.CycleSender.setEnable(true);
            refreshTimer.Enabled = false;
        }

        private void kSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Resumes refresh when the drag ends; it does not restore any earlier stopped state.
            refreshTimer.Enabled = true;
        }

        private void kButtonReset_Click(object sender, EventArgs e)
        {
            // The timer is stopped while both reset commands are sent, and the sand clock shows
            // for up to 7000 ms before refresh picks up the new values.
            refreshTimer.Stop();
            BeginSandClock(100, 7000);
            prevProg.sendCommandByOutputType(dlgType, "GEOMETRY_RESET_ALL", null, false);
            // need to reset projecter anywhere, too.
            connect.SendCommand("PROJECTOR_RESET", false);
            refreshTimer.Start();

        } // End - private void kButtonReset_Click(object sender, EventArgs e)
    }
}
