/*
 * Keeps one DeviceSetup for the device, sends the main window's changes to the device and shows
 * the device's answers on the main window's views. Changes go out through PrevProg, which adds the
 * PREVIEW_ or PROGRAM_ prefix, or straight through the connection for shared commands. Answers
 * reach pTeltavex_dataReceived on the receiving thread. There they are written into the setup and
 * passed to the UI thread, where the show methods update the window managers and input lists and
 * raise this class's events. The layingOut flag stops layouts made here from going back to the
 * device as PIP moves. A timer polls the device so a silent or closed link raises connectionLost.
 * For stored labels and icons to show, loadUserData must run before Init.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using KComm.Connections;
using KMain.KControls;

namespace Teltavex
{
    /// <summary>
    /// Keeps the device's setup, sends the main window's changes to the device
    /// and shows the device's answers on the main window.
    /// </summary>
    public class DeviceController
    {
        /// <summary>
        /// UpdateProfileChange turns this into SETUP_STORE, SETUP_RECALL or SETUP_ERASE.
        /// </summary>
        public enum ProfileAction
        {
            SAVE,
            RECALL,
            ERASE
        }

        /// <summary>
        /// The member's number is the value sent with PIP_FRAME_COLOR (BLUE 0, GREEN 1, RED 2), so
        /// reordering the members changes what the device receives.
        /// </summary>
        public enum PIP_FRAME_COLORS
        {
            BLUE,
            GREEN,
            RED
        }

        /// <summary>
        /// Sent as the PIP_FRAME value, OFF as 0 and ON as 1.
        /// </summary>
        public enum OFF_ON
        {
            OFF,
            ON
        }

        public delegate void transitionEffectChangedHandler(int effectIndex);
        public delegate void transitionModeChangedHandler(string mode);
        public delegate void prevPIPInpSourceChangedHandler(int srcIndex);
        public delegate void progPIPInpSourceChangedHandler(int srcIndex);
        /// <summary>
        /// The option is picked by name in showBooleanOption, as the output name, an underscore and
        /// FREEZE or BLANK.
        /// </summary>
        public delegate void booleanOptionChangedHandler(FrmMain.BooleanOptions option, DeviceSetup.BoolState state);
        public delegate void PIPTypeChangeHandler(OutputType outType, PIPType pipType);
        public delegate void ConnectionLostHandler();

        /// <summary>
        /// Except connectionLost, these are raised from LoadSetup or from delegates queued by
        /// invokeOnView, so handlers run on the UI thread.
        /// </summary>
        public event transitionEffectChangedHandler transitionEffectChanged;
        public event transitionModeChangedHandler transitionModeChanged;
        public event prevPIPInpSourceChangedHandler prevPIPInpSourceChanged;
        public event progPIPInpSourceChangedHandler progPIPInpSourceChanged;
        public event booleanOptionChangedHandler booleanOptionChanged;
        public event PIPTypeChangeHandler pipTypeChange;
        public event ConnectionLostHandler connectionLost;

        /// <summary>
        /// ERROR is stored for a parameter that is not an integer. NOT_RECEIVED marks the values
        /// that RefreshView clears until the device answers again.
        /// </summary>
        private const int ERROR = (int)DeviceSetup.BoolState.ERROR;
        private const int NOT_RECEIVED = (int)DeviceSetup.BoolState.NOTHING;
        /// <summary>
        /// Each second the timer queries the device, and any answer resets lastAnswer; 5000 ms
        /// without an answer counts as a lost connection.
        /// </summary>
        private const int CONNECTION_CHECK_INTERVAL = 1000;
        private const int CONNECTION_TIMEOUT = 5000;
        /// <summary>
        /// The device's transition mode value is the index in this array: 0 is Follow and 1 is
        /// Swap.
        /// </summary>
        private static readonly string[] TRANSITION_MODES = { "Follow", "Swap" };

        /// <summary>
        /// Stored in the current user's application data folder, so each Windows user has their own
        /// labels and icons.
        /// </summary>
        private static readonly string userDataFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VP-747 Controller", "UserData.xml");
        /// <summary>
        /// The file holds a list of two input lists, preview first and program second; loadUserData
        /// and saveUserData both depend on that order.
        /// </summary>
        private static readonly XmlSerializer userDataSerializer = new XmlSerializer(typeof(List<List<DeviceSetup.Input>>));

        private Connection connection;
        private PrevProg prevProg;
        /// <summary>
        /// This same instance stays for the controller's life: every PrevProg built here and
        /// GetSetup share it, so answers stored here are visible to those holders.
        /// </summary>
        private DeviceSetup setup = new DeviceSetup();
        private WindowsManager.WindowManager windowManagerPrev;
        private WindowsManager.WindowManager windowManagerProg;
        private KPushLabelList progInputs;
        private KPushLabelList prevInputs;
        /// <summary>
        /// True only while layoutView changes the panels, so windowSettingsChanged can tell layout
        /// changes from the user's moves.
        /// </summary>
        private bool layingOut;
        private Timer connectionCheckTimer = new Timer();
        /// <summary>
        /// Written on the receiving thread by each answer and read by the timer tick on the UI
        /// thread.
        /// </summary>
        private DateTime lastAnswer;

        /// <summary>
        /// The ref parameters are only copied into fields. The timer is set up here but runs only
        /// after enableConnectionCheck(true).
        /// </summary>
        public DeviceController(Connection conn, ref WindowsManager.WindowManager prevManager, ref WindowsManager.WindowManager progManager,
            ref KPushLabelList progInputList, ref KPushLabelList prevInputList)
        {
            windowManagerPrev = prevManager;
            windowManagerProg = progManager;
            progInputs = progInputList;
            prevInputs = prevInputList;
            connectionCheckTimer.Interval = CONNECTION_CHECK_INTERVAL;
            connectionCheckTimer.Tick += new EventHandler(connectionCheckTimer_Tick);
            SetConnection(conn);
        }

        public DeviceSetup GetSetup()
        {
            return setup;
        }

        /// <summary>
        /// A new PrevProg is made for the new connection but keeps the same setup, so stored values
        /// survive a reconnect.
        /// </summary>
        public void SetConnection(Connection conn)
        {
            connection = conn;
            prevProg = new PrevProg(connection, setup);
        }

        #region User data

        /// <summary>
        /// With no file the setup keeps its own input lists. Otherwise the file must hold at least
        /// two lists; a malformed file makes Deserialize throw, and that is not caught here.
        /// </summary>
        public void loadUserData()
        {
            if (!File.Exists(userDataFile))
            {
                return;
            }
            using (StreamReader reader = new StreamReader(userDataFile))
            {
                List<List<DeviceSetup.Input>> inputs = (List<List<DeviceSetup.Input>>)userDataSerializer.Deserialize(reader);
                setup.Preview.Inputs = inputs[0];
                setup.Program.Inputs = inputs[1];
            }
        }

        public void saveUserData()
        {
            // CreateDirectory builds any missing folders and does nothing if they already exist;
            // the writer then replaces the file's contents.
            Directory.CreateDirectory(Path.GetDirectoryName(userDataFile));
            using (StreamWriter writer = new StreamWriter(userDataFile))
            {
                List<List<DeviceSetup.Input>> inputs = new List<List<DeviceSetup.Input>>() { setup.Preview.Inputs, setup.Program.Inputs };
                userDataSerializer.Serialize(writer, inputs);
            }
        }

        #endregion

        #region View

        /// <summary>
        /// Each view gets panel 0 for the main picture and panel 1 for the PIP window, starting in
        /// the full layout.
        /// </summary>
        public void Init()
        {
            initWindowManager(windowManagerPrev, OutputType.PREVIEW);
            initWindowManager(windowManagerProg, OutputType.PROGRAM);
            initInputList(prevInputs, setup.Preview.Inputs);
            initInputList(progInputs, setup.Program.Inputs);
        }

        private void initWindowManager(WindowsManager.WindowManager manager, OutputType outType)
        {
            manager.addPanel();
            manager.addPanel();
            // The anonymous handler captures outType, so one shared handler knows which output's
            // PIP window moved.
            manager.SettingsChanged += delegate { windowSettingsChanged(outType); };
            layoutView(outType, PIPType.NoPIP);
        }

        /// <summary>
        /// Labels go by position, so input i in the setup names button i. An icon is set only when
        /// its file exists; otherwise the button keeps whatever icon it had.
        /// </summary>
        private void initInputList(KPushLabelList inputList, List<DeviceSetup.Input> inputs)
        {
            for (int i = 0; i < inputs.Count; i++)
            {
                inputList.setLabel(i, inputs[i].Label);
                if (File.Exists(inputs[i].IconFileName))
                {
                    inputList.setIcon(i, new Bitmap(inputs[i].IconFileName));
                }
            }
        }

        /// <summary>
        /// Every value other than PREVIEW selects the program view.
        /// </summary>
        private WindowsManager.WindowManager getWindowManager(OutputType outType)
        {
            return outType == OutputType.PREVIEW ? windowManagerPrev : windowManagerProg;
        }

        /// <summary>
        /// Lays out the main and the PIP window of an output's view; the layouts raise SettingsChanged, which is not sent back.
        /// </summary>
        private void layoutView(OutputType outType, PIPType pipType)
        {
            WindowsManager.WindowManager manager = getWindowManager(outType);
            // The view is scaled to the stored resolution. An index not yet received or out of
            // range falls back to the first table size in ResolutionDictionary.
            DeviceSetup.OutputParameters outPar = prevProg.getOutputSetupByOutputType(outType);
            Size outputSize = ResolutionDictionary.GetResolutionSize(outPar.OutputResolutionIndex);
            manager.setOutputSize(outputSize.Width, outputSize.Height);
            layingOut = true;
            // A type that matches no branch, such as NOTHING, changes only the output size and
            // leaves the panels as they were.
            if (pipType == PIPType.NoPIP)
            {
                manager.setPanelIndex(0);
                manager.full();
            }
            else if (pipType == PIPType.PIP)
            {
                manager.split();
            }
            else if (pipType == PIPType.PicPlusPic)
            {
                manager.picturePlusPicture();
            }
            else if (pipType == PIPType.Split)
            {
                manager.splitEqually();
            }
            layingOut = false;
        }

        /// <summary>
        /// A PIP window that the user moved or resized goes to the device.
        /// </summary>
        private void windowSettingsChanged(OutputType outType)
        {
            WindowsManager.WindowManager manager = getWindowManager(outType);
            if (layingOut || connection == null || manager.getPanelIndex() != 1)
            {
                return;
            }
            Point position = manager.getWindowsLocation(1);
            Size size = manager.getWindowsSize(1);
            prevProg.sendCommandByOutputType(outType, "PIP_POSITION", new string[] { position.X.ToString(), position.Y.ToString() }, false);
            prevProg.sendCommandByOutputType(outType, "PIP_SIZE", new string[] { size.Width.ToString(), size.Height.ToString() }, false);
        }

        /// <summary>
        /// Both outputs marshal through the preview manager's handle. BeginInvoke queues the action
        /// and returns without waiting. Before the handle exists the answer stays in the setup
        /// only, and LoadSetup can show it later.
        /// </summary>
        private void invokeOnView(MethodInvoker action)
        {
            if (windowManagerPrev.IsHandleCreated)
            {
                windowManagerPrev.BeginInvoke(action);
            }
        }

        /// <summary>
        /// Shows the setup on the view: the values not yet received are left out.
        /// </summary>
        public void LoadSetup()
        {
            // A negative effect, for example NOT_RECEIVED after RefreshView, is not shown. A null
            // or empty mode is skipped the same way.
            if (setup.transitionEffect >= 0 && transitionEffectChanged != null)
            {
                transitionEffectChanged(setup.transitionEffect);
            }
            if (!string.IsNullOrEmpty(setup.transitionMode) && transitionModeChanged != null)
            {
                transitionModeChanged(setup.transitionMode);
            }
            showOutput(OutputType.PREVIEW);
            showOutput(OutputType.PROGRAM);
        }

        /// <summary>
        /// Windows[0] is the main picture and Windows[1] the PIP window. Each show method skips its
        /// own not-yet-received value, so a partly answered setup still shows what it has.
        /// </summary>
        private void showOutput(OutputType outType)
        {
            DeviceSetup.OutputParameters outPar = prevProg.getOutputSetupByOutputType(outType);
            showInput(outType, outPar.Input);
            showPIPType(outType, outPar.PipType);
            showPIPSource(outType, outPar.Windows[1].Input);
            showPIPWindow(outType);
            showBooleanOption(outType, "FREEZE", outPar.Windows[0].Freeze);
            showBooleanOption(outType, "BLANK", outPar.Windows[0].Blank);
        }

        private void showInput(OutputType outType, int input)
        {
            // Values below -1 are left off the input list; -1 itself is passed to selectInput.
            if (input >= -1)
            {
                (outType == OutputType.PREVIEW ? prevInputs : progInputs).selectInput(input);
            }
        }

        private void showPIPType(OutputType outType, PIPType pipType)
        {
            // Anything below NoPIP is not shown. The layout is changed before pipTypeChange is
            // raised, so handlers see the new panels.
            if (pipType < PIPType.NoPIP)
            {
                return;
            }
            layoutView(outType, pipType);
            if (pipTypeChange != null)
            {
                pipTypeChange(outType, pipType);
            }
        }

        private void showPIPSource(OutputType outType, int source)
        {
            // A negative source means no usable answer and is not shown.
            if (source < 0)
            {
                return;
            }
            if (outType == OutputType.PREVIEW && prevPIPInpSourceChanged != null)
            {
                prevPIPInpSourceChanged(source);
            }
            else if (outType == OutputType.PROGRAM && progPIPInpSourceChanged != null)
            {
                progPIPInpSourceChanged(source);
            }
        }

        private void showPIPWindow(OutputType outType)
        {
            DeviceSetup.Window pip = prevProg.getOutputSetupByOutputType(outType).Windows[1];
            WindowsManager.WindowManager manager = getWindowManager(outType);
            // Position and size are checked separately, so an answer for one moves or resizes the
            // PIP window without the other. A position of (0, 0) is accepted, but a zero size is
            // not.
            if (pip.Position.X >= 0 && pip.Position.Y >= 0)
            {
                manager.setWindowLocation(1, pip.Position.X, pip.Position.Y);
            }
            if (pip.Size.Width > 0 && pip.Size.Height > 0)
            {
                manager.setWindowSize(1, pip.Size.Width, pip.Size.Height);
            }
        }

        private void showBooleanOption(OutputType outType, string option, DeviceSetup.BoolState state)
        {
            // States below NO are not shown, and without a subscriber there is nothing to do.
            if (state < DeviceSetup.BoolState.NO || booleanOptionChanged == null)
            {
                return;
            }
            // For example PROGRAM and FREEZE give "PROGRAM_FREEZE". Enum.Parse throws
            // ArgumentException if FrmMain.BooleanOptions has no member with that name, so the
            // option strings must match its members.
            booleanOptionChanged((FrmMain.BooleanOptions)Enum.Parse(typeof(FrmMain.BooleanOptions), outType + "_" + option), state);
        }

        #endregion

        #region Device answers

        /// <summary>
        /// Sets back to "not received" every value that the main window waits for, and queries each from the device.
        /// </summary>
        public void RefreshView()
        {
            // Null is what LoadSetup and the IsNullOrEmpty test treat as "no mode received".
            setup.transitionMode = null;
            setup.transitionEffect = NOT_RECEIVED;
            foreach (DeviceSetup.OutputParameters outPar in new DeviceSetup.OutputParameters[] { setup.Preview, setup.Program })
            {
                outPar.OutputResolutionIndex = NOT_RECEIVED;
                outPar.PipType = PIPType.NOTHING;
                outPar.Input = NOT_RECEIVED;
                outPar.Windows[1].Position = new Point(NOT_RECEIVED, NOT_RECEIVED);
                outPar.Windows[0].Freeze = DeviceSetup.BoolState.NOTHING;
                outPar.Windows[0].Blank = DeviceSetup.BoolState.NOTHING;
            }
            // The queries go out after the reset, so each answer replaces a sentinel rather than
            // being cleared by it.
            queryView();
        }

        /// <summary>
        /// Sends 2 shared queries plus 8 per output, 18 in all. Output commands get their prefix,
        /// for example PROGRAM_PIP_TYPE. The answers come back through pTeltavex_dataReceived.
        /// </summary>
        private void queryView()
        {
            connection.SendCommand("TRANSITION_MODE", true);
            connection.SendCommand("TRANSITION_EFFECT", true);
            foreach (OutputType outType in new OutputType[] { OutputType.PREVIEW, OutputType.PROGRAM })
            {
                foreach (string command in new string[] { "OUTPUT_RESOUTION", "PIP_TYPE", "INPUT", "PIP_SOURCE", "PIP_POSITION", "PIP_SIZE", "FREEZE", "BLANK" })
                {
                    prevProg.sendCommandByOutputType(outType, command, null, true);
                }
            }
        }

        /// <summary>
        /// "12" gives 12; "ERR", an empty string or "1.5" gives ERROR.
        /// </summary>
        private static int toValue(string parameter)
        {
            int value;
            return int.TryParse(parameter, out value) ? value : ERROR;
        }

        /// <summary>
        /// Stores an answer of the device in the setup (ERR as -500) and shows it on the view.
        /// Called on the receiving thread: the view is changed on the UI thread.
        /// </summary>
        public void pTeltavex_dataReceived(string command, string[] parameters)
        {
            // The time is stamped before the parameter check, so even an answer without parameters
            // keeps the connection check satisfied.
            lastAnswer = DateTime.Now;
            if (parameters == null || parameters.Length == 0)
            {
                return;
            }
            // Most answers carry their value last. For PIP_POSITION 100 50 this gives 50, the y
            // value.
            int value = toValue(parameters[parameters.Length - 1]);

            if (command.StartsWith("PREVIEW_") || command.StartsWith("PROGRAM_"))
            {
                OutputType outType = command.StartsWith("PREVIEW_") ? OutputType.PREVIEW : OutputType.PROGRAM;
                // Both prefixes are 8 characters long, so "PREVIEW_INPUT" becomes "INPUT".
                // Commands that no case matches are ignored.
                outputDataReceived(outType, command.Substring(8), parameters, value);
                return;
            }

            switch (command)
            {
                case "TRANSITION_EFFECT":
                    setup.transitionEffect = value;
                    // The delegate captures the local value, so the UI shows this answer even if
                    // later answers change the setup before it runs.
                    invokeOnView(delegate
                    {
                        if (value >= 0 && transitionEffectChanged != null)
                        {
                            transitionEffectChanged(value);
                        }
                    });
                    break;
                case "TRANSITION_MODE":
                    // For example 1 gives "Swap". A value of 5 or ERROR gives an empty string,
                    // which is stored and then skipped by the view.
                    string mode = value >= 0 && value < TRANSITION_MODES.Length ? TRANSITION_MODES[value] : string.Empty;
                    setup.transitionMode = mode;
                    invokeOnView(delegate
                    {
                        if (mode.Length > 0 && transitionModeChanged != null)
                        {
                            transitionModeChanged(mode);
                        }
                    });
                    break;
                case "TRANSITION_SPEED": setup.TransitionSpeed = value; break;
                case "TRANSITION_DAMPING": setup.TransitionDamping = value; break;
                case "EFFECT_DIAGONAL_OPTION": setup.TransitionDiagonalOption = value; break;
                case "EFFECT_WIPE_OPTION": setup.TransitionWipeOption = value; break;
                case "EFFECT_CIRCLE_OPTION": setup.TransitionCircleOption = value; break;
                case "EFFECT_SQUARE_OPTION": setup.TransitionSquareOption = value; break;
                case "EFFECT_CORNER_OPTION": setup.TransitionCornerOption = value; break;
                case "EFFECT_CHESSBOARD_OPTION": setup.TransitionChessboardOption = value; break;
                case "TBAR_OPTIMIZATION": setup.TransitionTBarOptimizationOption = value; break;
                // Only the value 1 means DHCP is on; 0, ERROR and any other value mean off.
                case "TCPIP_DHCP": setup.TCPIP_DHCP = value == 1; break;
                case "TCPIP_IP_ADDRESS": setup.TCPIP_IpAddress = toAddress(parameters); break;
                case "TCPIP_SUBNET_MASK": setup.TCPIP_SubnetMask = toAddress(parameters); break;
                case "TCPIP_GATEWAY": setup.TCPIP_GateWay = toAddress(parameters); break;
                case "SETTING_BAUDRATE": setup.ComBaudRate = value; break;
            }
        }

        private static string toAddress(string[] parameters)
        {
            // Four parameters a, b, c, d give "a.b.c.d"; any other count gives null.
            return parameters.Length == 4 ? string.Join(".", parameters) : null;
        }

        private void outputDataReceived(OutputType outType, string command, string[] parameters, int value)
        {
            DeviceSetup.OutputParameters outPar = prevProg.getOutputSetupByOutputType(outType);
            switch (command)
            {
                case "INPUT":
                    outPar.Input = value;
                    invokeOnView(delegate { showInput(outType, value); });
                    break;
                case "PIP_TYPE":
                    // For example 2 gives PicPlusPic, while 7 or ERROR gives (PIPType)ERROR, which
                    // showPIPType then leaves out.
                    PIPType pipType = value >= (int)PIPType.NoPIP && value <= (int)PIPType.Split ? (PIPType)value : (PIPType)ERROR;
                    outPar.PipType = pipType;
                    invokeOnView(delegate { showPIPType(outType, pipType); });
                    break;
                case "PIP_SOURCE":
                    outPar.Windows[1].Input = value;
                    invokeOnView(delegate { showPIPSource(outType, value); });
                    break;
                case "PIP_POSITION":
                case "PIP_SIZE":
                    // x comes from the first parameter and y from the last, the same order in
                    // which windowSettingsChanged sends them.
                    int x = toValue(parameters[0]);
                    int y = value;
                    if (command == "PIP_POSITION")
                    {
                        outPar.Windows[1].Position = new Point(x, y);
                    }
                    else
                    {
                        outPar.Windows[1].Size = new Size(x, y);
                    }
                    invokeOnView(delegate { showPIPWindow(outType); });
                    break;
                case "FREEZE":
                case "BLANK":
                    // Only 0 and 1 map to states; anything else is stored as ERROR.
                    DeviceSetup.BoolState state = value == 0 || value == 1 ? (DeviceSetup.BoolState)value : DeviceSetup.BoolState.ERROR;
                    if (command == "FREEZE")
                    {
                        outPar.Windows[0].Freeze = state;
                    }
                    else
                    {
                        outPar.Windows[0].Blank = state;
                    }
                    invokeOnView(delegate { showBooleanOption(outType, command, state); });
                    break;
                case "OUTPUT_RESOUTION":
                    // Stored only. The view picks up the new size the next time layoutView runs or
                    // setOutputResolution is called.
                    outPar.OutputResolutionIndex = value;
                    break;
                case "BRIGHTNESS": outPar.Image_Brightness = value; break;
                case "CONTRAST": outPar.Image_Contrast = value; break;
                case "COLOR": outPar.Image_Color = value; break;
                case "HUE": outPar.Image_Hue = value; break;
                case "SHARPNESS": outPar.Image_Sharp = value; break;
                case "NR_MOSQUITO": outPar.Image_NR_Mosquito = value; break;
                case "NR_TEMPORAL": outPar.Image_NR_Temporal = value; break;
                case "NR_BLOCK": outPar.Image_NR_Block = value; break;
                case "FILM_MODE": outPar.Image_FilmMode = value; break;
                case "GAMMA": outPar.Image_Gamma = value; break;
                case "DETAIL_ENHANCE": outPar.Image_DetailEnhance = value; break;
                case "LUMA_TRANS_ENHANCE": outPar.Image_LumaEnhance = value; break;
                case "CHROMA_TRANS_ENHANCE": outPar.Image_ChromaEnhance = value; break;
                case "RED_SATURATION": outPar.HQV_redSaturation = value; break;
                case "GREEN_SATURATION": outPar.HQV_greenSaturation = value; break;
                case "BLUE_SATURATION": outPar.HQV_blueSaturation = value; break;
                case "CYAN_SATURATION": outPar.HQV_cyanSaturation = value; break;
                case "MAGENTA_SATURATION": outPar.HQV_magentaSaturation = value; break;
                case "YELLOW_SATURATION": outPar.HQV_yellowSaturation = value; break;
                case "ASPECT_RATIO": outPar.Scale_AspectRatio = value; break;
                case "H_PAN": outPar.Scale_HPan = value; break;
                case "V_PAN": outPar.Scale_VPan = value; break;
                case "H_ZOOM": outPar.Scale_HZoom = value; break;
                case "V_ZOOM": outPar.Scale_VZoom = value; break;
                case "ZOOM": outPar.Scale_Zoom = value; break;
                case "CUSTOM_ZOOM": outPar.Scale_CustomZoom = value; break;
                case "GEOMETRY_APPLICATION": outPar.Projector_Type = value; break;
                case "GEOMETRY_LOCATION": outPar.Projector_Location = value; break;
                case "GEOMETRY_H_KEYSTONE": outPar.Projector_HKeystone = value; break;
                case "GEOMETRY_V_KEYSTONE": outPar.Projector_VKeystone = value; break;
                case "GEOMETRY_DIAGONAL_PINCUSHION_BARREL": outPar.Projector_Pincushion = value; break;
                case "GEOMETRY_ROTATION": outPar.Projector_Rotation = value; break;
                case "GEOMETRY_DIAGONAL_PROJECTION":
                    // Only an answer with exactly three parameters is stored: two integers that
                    // pick the value, and the value last.
                    if (parameters.Length == 3)
                    {
                        outPar.setDiagonalValue(toValue(parameters[0]), toValue(parameters[1]), value);
                    }
                    break;
                case "GEOMETRY_DIAGONAL_PROJECTION_RESET":
                    // Only a positive answer sets the flag; this code never clears it.
                    if (value > 0)
                    {
                        outPar.Projector_Reset = true;
                    }
                    break;
                case "INPUT_TYPE": outPar.Input_Type = value; break;
                case "INPUT_VIDEO_STANDARD": outPar.Input_VideoStandard = value; break;
                case "INPUT_H_POSITION": outPar.Input_HPosition = value; break;
                case "INPUT_V_POSITION": outPar.Input_VPosition = value; break;
                case "INPUT_FREQUENCY": outPar.Input_Frequency = value; break;
                case "INPUT_PHASE": outPar.Input_Phase = value; break;
            }
        }

        #endregion

        #region Changes sent to the device

        /// <summary>
        /// Sends a single integer parameter as a set command, not a query, with the output's prefix
        /// added.
        /// </summary>
        private void sendValue(OutputType outType, string command, int value)
        {
            prevProg.sendCommandByOutputType(outType, command, new string[] { value.ToString() }, false);
        }

        public void UpdateInputChange(OutputType outType, int index)
        {
            sendValue(outType, "INPUT", index);
        }

        public void UpdatePIPInputChange(OutputType outType, int index)
        {
            sendValue(outType, "PIP_SOURCE", index);
        }

        public void UpdateFreezeChange(OutputType outType, bool freeze)
        {
            sendValue(outType, "FREEZE", freeze ? 1 : 0);
        }

        public void UpdateBlankChange(OutputType outType, bool blank)
        {
            sendValue(outType, "BLANK", blank ? 1 : 0);
        }

        public void UpdateOverScan(OutputType outType, bool overscan)
        {
            sendValue(outType, "OVERSCAN", overscan ? 1 : 0);
        }

        /// <summary>
        /// The view is resized at once with the chosen size; the stored OutputResolutionIndex
        /// changes only when the device answers.
        /// </summary>
        public void setOutputResolution(OutputType outType, int index)
        {
            sendValue(outType, "OUTPUT_RESOUTION", index);
            Size outputSize = ResolutionDictionary.GetResolutionSize(index);
            getWindowManager(outType).setOutputSize(outputSize.Width, outputSize.Height);
        }

        public void updatePIPFrameColor(OutputType outType, PIP_FRAME_COLORS color)
        {
            sendValue(outType, "PIP_FRAME_COLOR", (int)color);
        }

        public void updatePIPFrameOffOn(OutputType outType, OFF_ON offOn)
        {
            sendValue(outType, "PIP_FRAME", (int)offOn);
        }

        /// <summary>
        /// The local layout changes right away; setup.PipType is updated only by the device's
        /// PIP_TYPE answer.
        /// </summary>
        private void updatePIPType(OutputType outType, PIPType pipType)
        {
            sendValue(outType, "PIP_TYPE", (int)pipType);
            layoutView(outType, pipType);
        }

        public void FullWindow(OutputType outType)
        {
            updatePIPType(outType, PIPType.NoPIP);
        }

        public void PictureInPicture(OutputType outType)
        {
            updatePIPType(outType, PIPType.PIP);
        }

        public void PicturePlusPicture(OutputType outType)
        {
            updatePIPType(outType, PIPType.PicPlusPic);
        }

        public void SplitEqually(OutputType outType)
        {
            updatePIPType(outType, PIPType.Split);
        }

        public void UpdateEffectChange(int effectIndex)
        {
            connection.SendCommand("TRANSITION_EFFECT", new string[] { effectIndex.ToString() });
        }

        public void UpdateTransitionModeChange(string mode)
        {
            // A mode not in TRANSITION_MODES is sent as -1.
            connection.SendCommand("TRANSITION_MODE", new string[] { Array.IndexOf(TRANSITION_MODES, mode).ToString() });
        }

        public void UpdateTbarChange(int position)
        {
            connection.SendCommand("TBAR_POSITION", new string[] { position.ToString() });
        }

        public void UpdateTakeChange()
        {
            // A take changes which inputs are on preview and program, so both are queried again
            // and their answers reselect the input lists.
            connection.SendCommand("TAKE");
            connection.SendCommand("PREVIEW_INPUT", true);
            connection.SendCommand("PROGRAM_INPUT", true);
        }

        /// <summary>
        /// Stores, recalls or erases setup memory index + 1 (1 to 8); after a recall the view shows the device's values.
        /// </summary>
        public void UpdateProfileChange(ProfileAction action, int index)
        {
            // The index is zero-based, so index 0 addresses setup memory 1.
            string command = action == ProfileAction.SAVE ? "SETUP_STORE" : action == ProfileAction.RECALL ? "SETUP_RECALL" : "SETUP_ERASE";
            connection.SendCommand(command, new string[] { (index + 1).ToString() });
            if (action == ProfileAction.RECALL)
            {
                // Unlike RefreshView, the setup is not cleared first, so the old values stay shown
                // until the device's answers replace them.
                queryView();
            }
        }

        #endregion

        #region Connection check

        /// <summary>
        /// While enabled, raises connectionLost once when the link closes or the device stops answering.
        /// </summary>
        public void enableConnectionCheck(bool enable)
        {
            // Resetting the stamp keeps the time the check was off from counting as silence.
            lastAnswer = DateTime.Now;
            connectionCheckTimer.Enabled = enable;
        }

        private void connectionCheckTimer_Tick(object sender, EventArgs e)
        {
            // For example, a last answer 4.5 s ago passes and sends another baud rate query, whose
            // answer moves lastAnswer forward. At 5 s or more, or with the link closed or null,
            // the check fails.
            if (connection != null && connection.isConnected() && (DateTime.Now - lastAnswer).TotalMilliseconds < CONNECTION_TIMEOUT)
            {
                connection.SendCommand("SETTING_BAUDRATE", true);
                return;
            }
            // The timer is stopped before the event is raised, so connectionLost fires once until
            // enableConnectionCheck turns the check on again.
            connectionCheckTimer.Enabled = false;
            if (connectionLost != null)
            {
                connectionLost();
            }
        }

        #endregion
    }
}
