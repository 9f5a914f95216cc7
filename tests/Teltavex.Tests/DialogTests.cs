using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using KMain;
using KMain.KControls;
using Teltavex;
using Xunit;

namespace TeltavexTests
{
    // Each dialog of the main window shows the device's values and sends a change, against the device stand-in.
    public class DialogTests
    {
        // What a user's pick or move does.
        private static void Pick(KCombo combo, int index)
        {
            // Setting the index of the combo inside the KCombo raises its SelectedIndexChanged, as
            // a user's pick would; callers run this on the UI thread through OnUi.
            App.Find<ComboBox>(combo, "combo").SelectedIndex = index;
        }

        private static void Move(KSlider slider, int level)
        {
            // Setting TrackBar.Value raises only ValueChanged, so OnScroll is then invoked by
            // reflection to raise Scroll, the event that a user's drag raises.
            TrackBar track = App.Find<TrackBar>(slider, "track");
            track.Value = level;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(track, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ImageDialogShowsTheDevicesBrightnessAndSendsDetailEnhance()
        {
            using (App app = new App("PREVIEW_BRIGHTNESS 17"))
            {
                app.Connect();
                // The preview menu item is passed as sender, as a click would pass it; OpenDialog
                // waits until currOpenedDlg holds an ImagePropsDlg.
                ImagePropsDlg dlg = app.OpenDialog<ImagePropsDlg>("outputImagePropertiesMenuItem_Click", "previewOutputImagePropertiesMenuItem");
                app.WaitUntil(() => App.FieldOf<KSlider>(dlg, "kSliderBrightness").Level == 17);
                app.OnUi(() => Pick(App.FieldOf<KCombo>(dlg, "kComboDetailEnhance"), 2));
                app.WaitForAnswer("PREVIEW_DETAIL_ENHANCE 2");
                Assert.Equal(2, app.Setup.Preview.Image_DetailEnhance);
                app.OnUi(() => dlg.Close());
            }
        }

        [Fact]
        public void ScaleDialogShowsTheDevicesPanAndSendsAMove()
        {
            using (App app = new App("PROGRAM_H_PAN 12"))
            {
                app.Connect();
                ScalePropsDlg dlg = app.OpenDialog<ScalePropsDlg>("scalePropertiesMenuItem_Click", "programScalePropertiesMenuItem");
                app.WaitUntil(() => App.FieldOf<KSlider>(dlg, "kSliderHPan").Level == 12);
                app.OnUi(() => Move(App.FieldOf<KSlider>(dlg, "kSliderVPan"), -5));
                app.WaitForAnswer("PROGRAM_V_PAN -5");
                app.OnUi(() => dlg.Close());
            }
        }

        [Fact]
        public void ProjectorAnywhereDialogShowsTheDevicesCornerAndSendsACornerOfItsOutput()
        {
            // Two lines are stored before the window starts. The test pairs the parameters 0 1
            // with nudDiagonalTLY and expects a change to nudDiagonalTRX to go out as 1 0 followed
            // by the new value.
            using (App app = new App("PREVIEW_GEOMETRY_APPLICATION 1", "PREVIEW_GEOMETRY_DIAGONAL_PROJECTION 0 1 25"))
            {
                app.Connect();
                ProjectorAnywhereDlg dlg = app.OpenDialog<ProjectorAnywhereDlg>("projectorAnywhereMenuItem_Click", "previewProjectorAnywhereMenuItem");
                app.WaitUntil(() => App.FieldOf<NumericUpDown>(dlg, "nudDiagonalTLY").Value == 25);
                // Setting Value raises ValueChanged on the UI thread, and the dialog turns that
                // into the command awaited next.
                app.OnUi(() => App.FieldOf<NumericUpDown>(dlg, "nudDiagonalTRX").Value = 30);
                app.WaitForAnswer("PREVIEW_GEOMETRY_DIAGONAL_PROJECTION 1 0 30");
                Assert.Equal(30, app.Setup.Preview.Projector_Diagonal_TRX);
                app.OnUi(() => dlg.Close());
            }
        }

        [Fact]
        public void TransitionsDialogShowsTheDevicesSpeedAndSendsDamping()
        {
            using (App app = new App("TRANSITION_SPEED 3"))
            {
                app.Connect();
                // This dialog opens from a button rather than a menu item, so the handler gets a
                // null sender and null arguments, and the dialog is looked up in currOpenedDlg
                // directly.
                app.Post("kBtnEffAdvanced_Click", null, null);
                TransitionAdvancedDlg dlg = app.WaitFor(() => app.Field<Form>("currOpenedDlg") as TransitionAdvancedDlg);
                // The stored speed 3 must appear as combo index 2, one less than the device value.
                app.WaitUntil(() => App.FieldOf<KCombo>(dlg, "kComboSpeed").SelectedIndex == 2);
                app.OnUi(() => Pick(App.FieldOf<KCombo>(dlg, "kComboDamping"), 1));
                app.WaitForAnswer("TRANSITION_DAMPING 1");
                app.OnUi(() => dlg.Close());
            }
        }

        [Fact]
        public void TcpIpDialogShowsTheDevicesAddressAndAppliesANewOne()
        {
            using (App app = new App("TCPIP_IP_ADDRESS 192 0 2 7"))
            {
                app.Connect();
                SettingsTcpIpDlg dlg = app.OpenDialog<SettingsTcpIpDlg>("tCPIPToolStripMenuItem_Click", "tCPIPToolStripMenuItem");
                // KEditIp shows the four stored parts joined by dots, while the command carries
                // them separated by spaces.
                app.WaitUntil(() => App.FieldOf<KEditIp>(dlg, "kEditIpAddress").EditText == "192.0.2.7");
                app.OnUi(() =>
                {
                    App.FieldOf<KEditIp>(dlg, "kEditIpAddress").EditText = "192.0.2.9";
                    // Apply must send the new address and then a separate TCPIP_APPLY, and both
                    // answers are awaited.
                    App.FieldOf<KButton>(dlg, "kBtnApply").PerformClick();
                });
                app.WaitForAnswer("TCPIP_IP_ADDRESS 192 0 2 9");
                app.WaitForAnswer("TCPIP_APPLY");
            }
        }

        [Fact]
        public void SelectedInputDialogShowsTheDevicesPhaseAndSendsAMove()
        {
            using (App app = new App("PROGRAM_INPUT_PHASE 7"))
            {
                app.Connect();
                SelectedInputPropsDlg dlg = app.OpenDialog<SelectedInputPropsDlg>("selectedInputPropertiesMenuItem_Click", "programSelectedInputPropertiesMenuItem");
                app.WaitUntil(() => App.FieldOf<KSlider>(dlg, "kSliderPhase").Level == 7);
                app.OnUi(() => Move(App.FieldOf<KSlider>(dlg, "kSliderHPosition"), 12));
                app.WaitForAnswer("PROGRAM_INPUT_H_POSITION 12");
                Assert.Equal(12, app.Setup.Program.Input_HPosition);
                app.OnUi(() => dlg.Close());
            }
        }

        // A list dialog opened by a menu item shows the device's value selected; the item chosen goes to the device.
        private static void ChooseInList(App app, string handler, string menuItem, int deviceValue, int choice)
        {
            app.Post(handler, app.Field<object>(menuItem), EventArgs.Empty);
            KListDlg dlg = app.WaitFor(() => app.Field<Form>("currOpenedDlg") as KListDlg);
            Assert.True(app.OnUi(() => App.Find<RadioButton>(dlg, "item" + deviceValue).Checked));
            app.OnUi(() =>
            {
                App.Find<RadioButton>(dlg, "item" + choice).Checked = true;
                App.Find<Button>(dlg, "okButton").PerformClick();
            });
        }

        [Fact]
        public void ResolutionAndBaudRateListsShowTheDevicesValuesAndSendAChoice()
        {
            // Both lists are tested on one connection, and each list's stored value is checked as
            // preselected before another item is chosen.
            using (App app = new App("PREVIEW_OUTPUT_RESOUTION 5", "SETTING_BAUDRATE 1"))
            {
                app.Connect();
                ChooseInList(app, "resolutionToolStripMenuItem_Click", "previewResolutionToolStripMenuItem", 5, 7);
                app.WaitForAnswer("PREVIEW_OUTPUT_RESOUTION 7");
                // The baud rate list goes from stored 1 to item 0, so the answer awaited differs
                // from the one stored.
                ChooseInList(app, "baudRateToolStripMenuItem_Click", "baudRateToolStripMenuItem", 1, 0);
                app.WaitForAnswer("SETTING_BAUDRATE 0");
            }
        }
    }

    // The error paths the jobs rest on.
    public class ErrorPathTests
    {
        [Fact]
        public void AnErrAnswerDisablesItsControl()
        {
            // The stand-in answers what it keeps: here a refusal.
            using (App app = new App("PROGRAM_CONTRAST ERR", "PROGRAM_BRIGHTNESS 9"))
            {
                app.Connect();
                ImagePropsDlg dlg = app.OpenDialog<ImagePropsDlg>("outputImagePropertiesMenuItem_Click", "programOutputImagePropertiesMenuItem");
                app.WaitUntil(() => App.FieldOf<KSlider>(dlg, "kSliderBrightness").Level == 9);
                Assert.False(app.OnUi(() => App.FieldOf<KSlider>(dlg, "kSliderContrast").IsEnabled));
                // The setup keeps the refusal in the contrast field as BoolState.ERROR cast to
                // int.
                Assert.Equal((int)DeviceSetup.BoolState.ERROR, app.Setup.Program.Image_Contrast);
                app.OnUi(() => dlg.Close());
            }
        }

        [Fact]
        public void ADeviceThatStopsAnsweringBringsTheConnectionLostMessage()
        {
            using (App app = new App())
            {
                app.Connect();
                app.PauseDevice(true);
                ConfirmDialog dlg = app.WaitFor(() => Application.OpenForms.OfType<ConfirmDialog>().FirstOrDefault());
                Assert.Equal("Connection with the device was lost!", app.OnUi(() => App.Find<Label>(dlg, "textLabel").Text));
                // The main window's button already reads Connect again while the message is still
                // open.
                Assert.Equal("Connect", app.OnUi(() => app.Field<KButton>("kBtnConnect").ButtonText));
                app.OnUi(() => App.Find<Button>(dlg, "okButton").PerformClick());
                app.PauseDevice(false);
            }
        }

        [Fact]
        public void ADeviceThatNeverAnswersBringsOneCommunicationErrorMessage()
        {
            using (App app = new App())
            {
                // A device that is switched on but silent: it takes the connection and answers nothing.
                TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
                silent.Start();
                app.ClickConnect(((IPEndPoint)silent.LocalEndpoint).Port);
                // The filter runs inside OnUi on the UI thread and matches the message text
                // exactly, including its newline.
                Func<ConfirmDialog[]> errors = () => Application.OpenForms.OfType<ConfirmDialog>()
                    .Where(dlg => App.Find<Label>(dlg, "textLabel").Text == "There was an error while\n communicating with the device.").ToArray();
                app.WaitFor(() => errors().FirstOrDefault());
                app.WaitUntil(() => app.Field<KButton>("kBtnConnect").ButtonText == "Connect");
                // Once the button reads Connect again, exactly one communication error message may
                // be open.
                Assert.Single(app.OnUi(errors));
                // The message is the UI thread's.
                Assert.False(app.OnUi(() => errors()[0].InvokeRequired));
                // OK on each message, the connection lost one too.
                app.WaitUntil(() =>
                {
                    // ToArray copies the open forms first because clicking OK closes forms while
                    // the loop runs. BeginInvoke posts each click so that it runs after this
                    // condition returns on the UI thread. The condition is polled again every 100
                    // ms until no message is left, which also catches messages that open after
                    // earlier ones close.
                    foreach (ConfirmDialog dlg in Application.OpenForms.OfType<ConfirmDialog>().ToArray())
                    {
                        dlg.BeginInvoke((MethodInvoker)delegate { App.Find<Button>(dlg, "okButton").PerformClick(); });
                    }
                    return !Application.OpenForms.OfType<ConfirmDialog>().Any();
                });
                // The default cursor shows that the window has finished its background work, and
                // only then is the group of controls checked as disabled.
                app.WaitUntil(() => app.Form.Cursor == Cursors.Default);
                Assert.False(app.OnUi(() => app.Field<GroupBox>("groupBox1").Enabled));
                silent.Stop();
            }
        }

        [Fact]
        public void ADeviceThatTakesTwoSecondsToAnswerStaysConnected()
        {
            using (App app = new App())
            {
                app.PauseDevice(true);
                app.ClickConnect(App.Port);
                // IsAsyncBusy turning true shows that the connect is in progress before the
                // two-second pause starts.
                app.WaitUntil(() => app.Form.IsAsyncBusy);
                System.Threading.Thread.Sleep(2000);
                app.PauseDevice(false);
                app.WaitUntil(() => app.Field<GroupBox>("groupBox1").Enabled);
                Assert.Equal("Disconnect", app.OnUi(() => app.Field<KButton>("kBtnConnect").ButtonText));
                Assert.Empty(app.OnUi(() => Application.OpenForms.OfType<ConfirmDialog>().ToArray()));
            }
        }

        [Fact]
        public void ADialogWhoseValuesNeverComeStopsWaitingWhenItsSandClockEnds()
        {
            using (App app = new App())
            {
                app.Connect();
                app.PauseDevice(true);
                ScalePropsDlg dlg = app.OpenDialog<ScalePropsDlg>("scalePropertiesMenuItem_Click", "programScalePropertiesMenuItem");
                // The connection lost message comes up while the dialog waits, and it is dismissed
                // so that the dialog's own wait can run to its end.
                ConfirmDialog lost = app.WaitFor(() => Application.OpenForms.OfType<ConfirmDialog>().FirstOrDefault());
                app.OnUi(() => App.Find<Button>(lost, "okButton").PerformClick());
                // The wait ends after the sand clock's 20 s, and the refresh timer starts.
                app.WaitUntil(() => App.FieldOf<Timer>(dlg, "refreshTimer").Enabled);
                app.OnUi(() => dlg.Close());
                app.PauseDevice(false);
            }
        }
    }
}
