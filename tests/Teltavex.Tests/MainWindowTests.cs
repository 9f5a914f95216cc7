using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using KMain;
using KMain.KControls;
using Teltavex;
using Xunit;

namespace TeltavexTests
{
    // The main window's jobs, against the device stand-in.
    public class MainWindowTests
    {
        private static bool Highlighted(KPushLabelList list, int index)
        {
            // Input buttons are named input plus a zero-based index, and SeaGreen marks the
            // selected one; any other colour counts as not selected.
            return App.Find<Button>(list, "input" + index).BackColor == Color.SeaGreen;
        }

        private static void ClickInput(App app, string list, int index)
        {
            // The list is looked up on the UI thread in the same call as the click, so ClickInput
            // can be called from the test thread.
            app.OnUi(() => App.Find<Button>(app.Field<KPushLabelList>(list), "input" + index).PerformClick());
        }

        [Fact]
        public void ConnectingLoadsTheDevicesValuesAndEnablesTheControls()
        {
            // Four stored values are loaded at connect: inputs 4 and 6 must light up in the two
            // lists, transition mode 1 must read as Swap, and PIP type 3 must select
            // kTogProgPicSplit.
            using (App app = new App("PREVIEW_INPUT 4", "PROGRAM_INPUT 6", "TRANSITION_MODE 1", "PROGRAM_PIP_TYPE 3"))
            {
                // Before connecting, the group of controls is disabled; Connect itself waits for
                // it to become enabled.
                Assert.False(app.OnUi(() => app.Field<GroupBox>("groupBox1").Enabled));
                app.Connect();
                app.WaitUntil(() => Highlighted(app.Field<KPushLabelList>("kPushLblLstPrevInputs"), 4)
                    && Highlighted(app.Field<KPushLabelList>("kPushLblLstProgInputs"), 6));
                Assert.Equal("Swap", app.Setup.transitionMode);
                Assert.True(app.OnUi(() => app.Field<KToggle>("kTogProgPicSplit").Selected));
                Assert.True(app.OnUi(() => app.Field<KButton>("kBtnTake").Enabled));
            }
        }

        [Fact]
        public void APreviewInputSelectedReachesTheDeviceAndATakePutsItOnProgram()
        {
            using (App app = new App())
            {
                app.Connect();
                ClickInput(app, "kPushLblLstPrevInputs", 2);
                app.WaitForAnswer("PREVIEW_INPUT 2");
                Assert.True(app.OnUi(() => Highlighted(app.Field<KPushLabelList>("kPushLblLstPrevInputs"), 2)));

                // Take is posted rather than invoked, because a handler may open a modal dialog;
                // preview input 2 must then show highlighted in the program list and be kept as
                // Program.Input.
                app.Post("kBtnTake_Click", null, null);
                app.WaitUntil(() => Highlighted(app.Field<KPushLabelList>("kPushLblLstProgInputs"), 2));
                Assert.Equal(2, app.Setup.Program.Input);
            }
        }

        [Fact]
        public void ASetupMemoryStoredChangedAndRecalledBringsBackItsValues()
        {
            using (App app = new App())
            {
                app.Connect();
                ClickInput(app, "kPushLblLstPrevInputs", 5);
                app.WaitForAnswer("PREVIEW_INPUT 5");
                // Memory item 3 of the list is sent as SETUP_STORE 4, one more than the radio
                // button's index.
                ChooseMemory(app, "storeToolStripMenuItem_Click", 3);
                app.WaitForAnswer("SETUP_STORE 4");

                // Selecting preview input 1 changes the state after the store, so only the recall
                // can bring input 5 back.
                ClickInput(app, "kPushLblLstPrevInputs", 1);
                app.WaitForAnswer("PREVIEW_INPUT 1");
                ChooseMemory(app, "recallToolStripMenuItem_Click", 3);
                // The recall is confirmed when both the list highlight and the setup copy show 5
                // again.
                app.WaitUntil(() => Highlighted(app.Field<KPushLabelList>("kPushLblLstPrevInputs"), 5));
                Assert.Equal(5, app.Setup.Preview.Input);
            }
        }

        private static void ChooseMemory(App app, string handler, int index)
        {
            // The handler is posted because it opens a modal KListDlg, whose items are radio
            // buttons named item followed by the index.
            app.Post(handler, null, null);
            KListDlg dlg = app.WaitFor(() => app.Field<Form>("currOpenedDlg") as KListDlg);
            app.OnUi(() =>
            {
                App.Find<RadioButton>(dlg, "item" + index).Checked = true;
                App.Find<Button>(dlg, "okButton").PerformClick();
            });
        }

        [Fact]
        public void FreezeBlankAndPipTypeReachTheDeviceAndShowOnTheView()
        {
            using (App app = new App())
            {
                app.Connect();
                // Each of the three handlers receives its toggle as its only argument, the sender
                // a click would give. They are posted back to back, and their answers can be
                // awaited in any order because WaitForAnswer only looks for a line's presence in
                // Answers.
                app.Post("kTogSelectAction_selectedClick", app.Field<KToggle>("kTogPrevFreeze"));
                app.Post("kTogSelectAction_selectedClick", app.Field<KToggle>("kTogProgBlank"));
                app.Post("kTogPipType_selectedClick", app.Field<KToggle>("kTogPrevPIP"));
                app.WaitForAnswer("PREVIEW_FREEZE 1");
                app.WaitForAnswer("PROGRAM_BLANK 1");
                app.WaitForAnswer("PREVIEW_PIP_TYPE 1");
                app.WaitUntil(() => app.Field<KToggle>("kTogPrevPIP").Selected && !app.Field<KToggle>("kTogPrevNoPIP").Selected);
                // Windows[0] is the first window of each side, and PIP type 1 makes the second
                // preview window, CH 2, visible on the view.
                Assert.Equal(DeviceSetup.BoolState.YES, app.Setup.Preview.Windows[0].Freeze);
                Assert.Equal(DeviceSetup.BoolState.YES, app.Setup.Program.Windows[0].Blank);
                Assert.True(app.OnUi(() => app.Field<WindowsManager.WindowManager>("windowManagerPrev").Controls["CH 2"].Visible));
            }
        }

        [Fact]
        public void APipWindowTheUserMovesGoesToTheDevice()
        {
            using (App app = new App())
            {
                app.Connect();
                // PIP type 1 is set first so that window CH 2 is visible on the preview view.
                app.Post("kTogPipType_selectedClick", app.Field<KToggle>("kTogPrevPIP"));
                app.WaitForAnswer("PREVIEW_PIP_TYPE 1");
                WindowsManager.WindowManager view = app.Field<WindowsManager.WindowManager>("windowManagerPrev");
                Panel pip = app.OnUi(() => (Panel)view.Controls["CH 2"]);
                // OnMouseDown and OnMouseUp are protected, so they are invoked by reflection to
                // play a left click at (5, 5) inside the PIP window without moving it.
                MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo onMouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
                app.OnUi(() =>
                {
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                    onMouseDown.Invoke(pip, new object[] { click });
                    onMouseUp.Invoke(pip, new object[] { click });
                });
                // Position and size are read from the view after the click, and they must match
                // the two commands sent and the setup's Windows[1].Position.
                Point position = app.OnUi(() => view.getWindowsLocation(1));
                Size size = app.OnUi(() => view.getWindowsSize(1));
                app.WaitForAnswer("PREVIEW_PIP_POSITION " + position.X + " " + position.Y);
                app.WaitForAnswer("PREVIEW_PIP_SIZE " + size.Width + " " + size.Height);
                Assert.Equal(position, app.Setup.Preview.Windows[1].Position);
            }
        }

        [Fact]
        public void ThePipFrameColorAndSwitchReachTheDevice()
        {
            using (App app = new App())
            {
                app.Connect();
                // The menu items go as the sender, so each handler takes the side and the choice
                // from the item: the red program item must send colour 2, and the preview On item
                // must send PREVIEW_PIP_FRAME 1.
                app.Post("pipFrameColorToolStripMenuItem_Click", app.Field<object>("programPIPFrameRedToolStripMenuItem"), null);
                app.Post("pipFrameOffOnToolStripMenuItem_Click", app.Field<object>("previewPIPFrameOnToolStripMenuItem"), null);
                app.WaitForAnswer("PROGRAM_PIP_FRAME_COLOR 2");
                app.WaitForAnswer("PREVIEW_PIP_FRAME 1");
            }
        }

        [Fact]
        public void TheDisplayMenusChoicesReachTheDevice()
        {
            using (App app = new App())
            {
                app.Connect();
                // Six display menu choices are posted at once, each with its clicked item as
                // sender, and each must send the value listed among the awaited answers.
                app.Post("modeset1_Click", app.Field<object>("modeset11"), null);
                app.Post("modeset2_Click", app.Field<object>("modeset20"), null);
                app.Post("modeset3_Click", app.Field<object>("modeset31"), null);
                app.Post("AutoImageToolStripMenuItem_Click", app.Field<object>("AutoImgAutoToolStripMenuItem"), null);
                app.Post("hdcpToolStripMenuItem_Click", app.Field<object>("hdcpFollowInputToolStripMenuItem"), null);
                app.Post("lowLatencyToolStripMenuItem_Click", app.Field<object>("lowLatencyOnToolStripMenuItem"), null);
                app.WaitForAnswer("SELECT_MODE1 1");
                app.WaitForAnswer("SELECT_MODE2 0");
                app.WaitForAnswer("SELECT_MODE3 1");
                app.WaitForAnswer("AUTO_IMAGE_MODE 1");
                app.WaitForAnswer("SETTING_HDCP 1");
                app.WaitForAnswer("LOW_LATENCY_MODE 1");
            }
        }

        [Fact]
        public void ThePanelLockChoicesReachTheDevice()
        {
            using (App app = new App())
            {
                app.Connect();
                // These menu items are clicked directly with PerformClick, each inside one UI
                // call, since they open no dialog.
                app.OnUi(() => app.Field<ToolStripMenuItem>("panelLockOnToolStripMenuItem").PerformClick());
                app.WaitForAnswer("PANEL_LOCK 1");
                app.OnUi(() => app.Field<ToolStripMenuItem>("panelLockOffToolStripMenuItem").PerformClick());
                app.WaitForAnswer("PANEL_LOCK 0");
            }
        }

        [Fact]
        public void TheAboutBoxShowsTheVersionAndTheReleaseDate()
        {
            using (App app = new App())
            {
                // The about box needs no connection. The second and third lines of its label hold
                // the version and the release date, trimmed of surrounding spaces.
                About about = app.OpenDialog<About>("aboutToolStripMenuItem_Click", "aboutToolStripMenuItem");
                string[] lines = app.OnUi(() => App.Find<Label>(about, "aboutLabel").Text).Split('\n');
                Assert.Equal("Version 4.0.4401.24526", lines[1].Trim());
                Assert.Equal("Release date 19/01/2012", lines[2].Trim());
                app.OnUi(() => about.Close());
            }
        }

        [Fact]
        public void AnInputLabelIsKeptAcrossARestart()
        {
            using (App app = new App())
            {
                // A right click on the program list's third input.
                Button input = app.OnUi(() => App.Find<Button>(app.Field<KPushLabelList>("kPushLblLstProgInputs"), "input2"));
                // A right-button OnMouseUp is what opens the input properties dialog. It is posted
                // with BeginInvoke because the dialog is modal, and a blocking Invoke would not
                // return until the dialog closed.
                MethodInfo onMouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
                input.BeginInvoke((MethodInvoker)delegate { onMouseUp.Invoke(input, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) }); });
                InputPropertiesForm dlg = app.WaitFor(() => app.Field<Form>("currOpenedDlg") as InputPropertiesForm);
                app.OnUi(() =>
                {
                    App.Find<TextBox>(dlg, "labelTextBox").Text = "Camera";
                    App.Find<Button>(dlg, "okButton").PerformClick();
                });
                app.WaitUntil(() => app.Field<KPushLabelList>("kPushLblLstProgInputs").getLabel(2) == "Camera");

                // The window is closed and a new FrmMain is started on the same UI thread, so the
                // label must come back from the user data file in the fresh folder set by App's
                // static constructor.
                app.CloseForm();
                app.StartForm();
                Assert.Equal("Camera", app.OnUi(() => app.Field<KPushLabelList>("kPushLblLstProgInputs").getLabel(2)));
                // Only the program list's input keeps the new label; the preview list's third
                // input keeps its default, numbered from one, so index 2 reads Label 3.
                Assert.Equal("Label 3", app.OnUi(() => app.Field<KPushLabelList>("kPushLblLstPrevInputs").getLabel(2)));
            }
        }
    }
}
