/*
 * Holds a device's settings as plain mutable fields: transition options, network and serial
 * settings, and two OutputParameters sets named Program and Preview. Each set has its own image,
 * scaling, input, projector and colour settings, plus lists of Window and Input records. Most
 * integer settings start at BoolState.NOTHING (-600) to mean "not set yet", while selection fields
 * start at -1. The constructor gives both outputs the same defaults, two windows and eight inputs,
 * built in separate loops so Program and Preview hold distinct objects. The only member with logic
 * is setDiagonalValue, which routes a corner and axis pair to one of eight fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Teltavex
{
    public class DeviceSetup
    {
        /// <summary>
        /// Means "nothing selected" for selection fields, and is kept apart from BoolState.NOTHING,
        /// which marks settings that were never set.
        /// </summary>
        private const int NOTHING_SELECTED = -1;
        /// <summary>
        /// These values serve as a real enum (Window.Freeze and Window.Blank) and also, cast to
        /// int, as markers in int fields, so an int setting can be told apart as never set (-600),
        /// error (-500), or an ordinary value.
        /// </summary>
        public enum BoolState
        {
            NOTHING = -600,
            ERROR = -500,
            NO = 0,
            YES = 1
        };

        public int transitionEffect = NOTHING_SELECTED;
        public string transitionMode;
        public int tbarVal = NOTHING_SELECTED;
        /// <summary>
        /// New setups start with Preview as the selected output.
        /// </summary>
        public OutputType currentlySelectedOutput = OutputType.PREVIEW;

        /// <summary>
        /// Field initializers run before the constructor body, so both Windows and Inputs lists
        /// already exist when the constructor adds to them.
        /// </summary>
        public OutputParameters Program = new OutputParameters();
        public OutputParameters Preview = new OutputParameters();

        public int TransitionSpeed = (int)BoolState.NOTHING;
        public int TransitionDamping = (int)BoolState.NOTHING;
        public int TransitionDiagonalOption = (int)BoolState.NOTHING;
        public int TransitionWipeOption = (int)BoolState.NOTHING;
        public int TransitionCircleOption = (int)BoolState.NOTHING;
        public int TransitionSquareOption = (int)BoolState.NOTHING;
        public int TransitionCornerOption = (int)BoolState.NOTHING;
        public int TransitionChessboardOption = (int)BoolState.NOTHING;
        public int TransitionTBarOptimizationOption = (int)BoolState.NOTHING;

        public string TCPIP_IpAddress;
        public string TCPIP_SubnetMask;
        public string TCPIP_GateWay;
        /// <summary>
        /// Null means the DHCP state is unknown, giving a third state beside true and false.
        /// </summary>
        public bool? TCPIP_DHCP = null;
        public int ComBaudRate = (int)BoolState.NOTHING;


        public DeviceSetup()
        {
            // The first window gets Index 1, Layer 0, Label "Label 1" and Input 0, and the second
            // gets Index 2, Layer 1, "Label 2" and Input 1. Index is 1-based while layer and input
            // are 0-based.
            for (int i = 0; i < 2; i++)
            {
                Preview.Windows.Add(new Window(i + 1, i, "Label " + (i + 1).ToString(), new Size(50, 50), new Point(0, 0), i));
            }

            for (int i = 0; i < 8; i++)
            {
                // Inputs get Index 1 to 8 and all share the same icon file name.
                Preview.Inputs.Add(new Input(i + 1, "Label " + (i + 1).ToString(), "telvilorLogo.rsc"));
            }

            for (int i = 0; i < 2; i++)
            {
                Program.Windows.Add(new Window(i + 1, i, "Label " + (i + 1).ToString(), new Size(50, 50), new Point(0, 0), i));
            }

            for (int i = 0; i < 8; i++)
            {
                Program.Inputs.Add(new Input(i + 1, "Label " + (i + 1).ToString(), "telvilorLogo.rsc"));
            }
            
        }

        public class OutputParameters
        {
            private const int NOTHING_SELECTED = -1;

            /// <summary>
            /// Starts at 0, the int default. OutputResolution defaults to 640x480 separately, and
            /// no code here keeps the index and the size in step.
            /// </summary>
            public int OutputResolutionIndex;

            /// <summary>
            /// -1 means no input is selected for this output.
            /// </summary>
            public int Input = NOTHING_SELECTED;
            public Size OutputResolution = new Size(640, 480);
            
            public int Image_Brightness = (int)BoolState.NOTHING;
            public int Image_Contrast = (int)BoolState.NOTHING;
            public int Image_Color = (int)BoolState.NOTHING;
            public int Image_Hue = (int)BoolState.NOTHING;
            public int Image_Sharp = (int)BoolState.NOTHING;
            public int Image_NR_Mosquito = (int)BoolState.NOTHING;
            public int Image_NR_Temporal = (int)BoolState.NOTHING;
            public int Image_NR_Block = (int)BoolState.NOTHING;
            public int Image_FilmMode = (int)BoolState.NOTHING;
            public int Image_Gamma = (int)BoolState.NOTHING;
            public int Image_DetailEnhance = (int)BoolState.NOTHING;
            public int Image_LumaEnhance = (int)BoolState.NOTHING;
            public int Image_ChromaEnhance = (int)BoolState.NOTHING;

            public List<Window> Windows = new List<Window>();
            public List<Input> Inputs = new List<Input>();
            /// <summary>
            /// This field uses the -600 marker, not -1, for "no active window".
            /// </summary>
            public int ActiveWindow = (int)BoolState.NOTHING;
            public int Overscan = (int)BoolState.NOTHING;
            public PIPType PipType = PIPType.NOTHING;
            /// <summary>
            /// Both start at zero, the default Point and Size.
            /// </summary>
            public Point PipPosition = new Point();
            public Size PipSize = new Size();

            public int Aspect_Ratio = (int)BoolState.NOTHING;
            public int HPan = (int)BoolState.NOTHING;
            public int VPan = (int)BoolState.NOTHING;
            public int HZoom = (int)BoolState.NOTHING;
            public int VZoom = (int)BoolState.NOTHING;
            public int CustomZoom = (int)BoolState.NOTHING;
            public int Zoom = (int)BoolState.NOTHING;

            public int Scale_CustomZoom = (int)BoolState.NOTHING;
            public int Scale_Zoom = (int)BoolState.NOTHING;
            public int Scale_VZoom = (int)BoolState.NOTHING;
            public int Scale_HZoom = (int)BoolState.NOTHING;
            public int Scale_VPan = (int)BoolState.NOTHING;
            public int Scale_HPan = (int)BoolState.NOTHING;
            public int Scale_AspectRatio = (int)BoolState.NOTHING;

            public int Input_VideoStandard = (int)BoolState.NOTHING;
            public int Input_HPosition = (int)BoolState.NOTHING;
            public int Input_VPosition = (int)BoolState.NOTHING;
            public int Input_Frequency = (int)BoolState.NOTHING;
            public int Input_Phase = (int)BoolState.NOTHING;
            public int Input_Type = (int)BoolState.NOTHING;

            public int Projector_Type = (int)BoolState.NOTHING;
            public int Projector_HKeystone = (int)BoolState.NOTHING;
            public int Projector_VKeystone = (int)BoolState.NOTHING;
            public int Projector_Pincushion = (int)BoolState.NOTHING;
            public int Projector_Rotation = (int)BoolState.NOTHING;
            public int Projector_Location = (int)BoolState.NOTHING;
            public int Projector_Diagonal_TLX = (int)BoolState.NOTHING;
            public int Projector_Diagonal_TLY = (int)BoolState.NOTHING;
            public int Projector_Diagonal_TRX = (int)BoolState.NOTHING;
            public int Projector_Diagonal_TRY = (int)BoolState.NOTHING;
            public int Projector_Diagonal_BLX = (int)BoolState.NOTHING;
            public int Projector_Diagonal_BLY = (int)BoolState.NOTHING;
            public int Projector_Diagonal_BRX = (int)BoolState.NOTHING;
            public int Projector_Diagonal_BRY = (int)BoolState.NOTHING;
            /// <summary>
            /// Starts false. It is the only projector setting without the -600 marker.
            /// </summary>
            public bool Projector_Reset;
            
            /// <summary>
            /// Only the red value starts at -600. The other five saturations start at 0, the int
            /// default.
            /// </summary>
            public int HQV_redSaturation = (int)BoolState.NOTHING;
            public int HQV_greenSaturation;
            public int HQV_blueSaturation;
            public int HQV_cyanSaturation;
            public int HQV_magentaSaturation;
            public int HQV_yellowSaturation;

            /// <summary>
            /// corner 0 to 3 selects top-left, top-right, bottom-left or bottom-right, and xy 0
            /// selects X while 1 selects Y. For example, corner 2 with xy 1 sets
            /// Projector_Diagonal_BLY. Any other pair, such as corner 4 or xy 2, changes nothing
            /// and throws no exception.
            /// </summary>
            public void setDiagonalValue(int corner, int xy, int value)
            {
                if (corner == 0 && xy == 0)
                    Projector_Diagonal_TLX = value;
                else if (corner == 0 && xy == 1)
                    Projector_Diagonal_TLY = value;
                else if (corner == 1 && xy == 0)
                    Projector_Diagonal_TRX = value;
                else if (corner == 1 && xy == 1)
                    Projector_Diagonal_TRY = value;
                else if (corner == 2 && xy == 0)
                    Projector_Diagonal_BLX = value;
                else if (corner == 2 && xy == 1)
                    Projector_Diagonal_BLY = value;
                else if (corner == 3 && xy == 0)
                    Projector_Diagonal_BRX = value;
                else if (corner == 3 && xy == 1)
                    Projector_Diagonal_BRY = value;
            }
        }

        public class Window
        {
            public int Index;
            public int Layer;
            public string Label;
            public Size Size;
            public Point Position;
            public int Input;
            /// <summary>
            /// These use the BoolState enum type directly, unlike the int fields that store its
            /// value.
            /// </summary>
            public BoolState Freeze = BoolState.NOTHING;
            public BoolState Blank = BoolState.NOTHING;
            /// <summary>
            /// Neither constructor sets the zoom fields, so every window starts at level 10 with
            /// ZoomPosition at (0,0).
            /// </summary>
            public int ZoomLevel = 10;
            public Point ZoomPosition;

            /// <summary>
            /// Leaves Label null and Size and Position empty. Input's parameterless constructor, by
            /// contrast, leaves its strings empty rather than null.
            /// </summary>
            public Window() { }

            public Window(int index, int layer, string label, Size size, Point position, int input)
            {
                Index = index;
                Layer = layer;
                Label = label;
                Size = size;
                Position = position;
                Input = input;
            }
           
        }

        public class Input
        {
            public int Index;
            public string Label = string.Empty;
            public string Info = string.Empty;
            public string IconFileName = string.Empty;

            public Input() { }

            /// <summary>
            /// Info is not set here, so it stays an empty string.
            /// </summary>
            public Input(int index, string label, string iconFileName)
            {
                Index = index;
                Label = label;
                IconFileName = iconFileName;
            }
        }
    }
}
