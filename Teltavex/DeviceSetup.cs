using System;
using System.Collections.Generic;
using System.Drawing;

namespace Teltavex
{
    public class DeviceSetup
    {
        private const int NOTHING_SELECTED = -1;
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
        public OutputType currentlySelectedOutput = OutputType.PREVIEW;

        public OutputParameters Program = new OutputParameters();
        public OutputParameters Preview = new OutputParameters();

        public int TransitionSpeed = -600;
        public int TransitionDamping = -600;
        public int TransitionDiagonalOption = -600;
        public int TransitionWipeOption = -600;
        public int TransitionCircleOption = -600;
        public int TransitionSquareOption = -600;
        public int TransitionCornerOption = -600;
        public int TransitionChessboardOption = -600;
        public int TransitionTBarOptimizationOption = -600;

        public string TCPIP_IpAddress;
        public string TCPIP_SubnetMask;
        public string TCPIP_GateWay;
        public bool? TCPIP_DHCP = null;
        public int ComBaudRate = -600;


        public DeviceSetup()
        {
            for (int i = 0; i < 2; i++)
            {
                Preview.Windows.Add(new Window(i + 1, i, "Label " + (i + 1).ToString(), new Size(50, 50), new Point(0, 0), i));
            }

            for (int i = 0; i < 8; i++)
            {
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

            public int OutputResolutionIndex;

            public int Input = NOTHING_SELECTED;
            public Size OutputResolution = new Size(640, 480);
            
            public int Image_Brightness = -600;
            public int Image_Contrast = -600;
            public int Image_Color = -600;
            public int Image_Hue = -600;
            public int Image_Sharp = -600;
            public int Image_NR_Mosquito = -600;
            public int Image_NR_Temporal = -600;
            public int Image_NR_Block = -600;
            public int Image_FilmMode = -600;
            public int Image_Gamma = -600;
            public int Image_DetailEnhance = -600;
            public int Image_LumaEnhance = -600;
            public int Image_ChromaEnhance = -600;

            public List<Window> Windows = new List<Window>();
            public List<Input> Inputs = new List<Input>();
            public int ActiveWindow = -600;
            public int Overscan = -600;
            public PIPType PipType = PIPType.NOTHING;
            public Point PipPosition = new Point();
            public Size PipSize = new Size();

            public int Aspect_Ratio = -600;
            public int HPan = -600;
            public int VPan = -600;
            public int HZoom = -600;
            public int VZoom = -600;
            public int CustomZoom = -600;
            public int Zoom = -600;

            public int Scale_CustomZoom = -600;
            public int Scale_Zoom = -600;
            public int Scale_VZoom = -600;
            public int Scale_HZoom = -600;
            public int Scale_VPan = -600;
            public int Scale_HPan = -600;
            public int Scale_AspectRatio = -600;

            public int Input_VideoStandard = -600;
            public int Input_HPosition = -600;
            public int Input_VPosition = -600;
            public int Input_Frequency = -600;
            public int Input_Phase = -600;
            public int Input_Type = -600;

            public int Projector_Type = -600;
            public int Projector_HKeystone = -600;
            public int Projector_VKeystone = -600;
            public int Projector_Pincushion = -600;
            public int Projector_Rotation = -600;
            public int Projector_Location = -600;
            public int Projector_Diagonal_TLX = -600;
            public int Projector_Diagonal_TLY = -600;
            public int Projector_Diagonal_TRX = -600;
            public int Projector_Diagonal_TRY = -600;
            public int Projector_Diagonal_BLX = -600;
            public int Projector_Diagonal_BLY = -600;
            public int Projector_Diagonal_BRX = -600;
            public int Projector_Diagonal_BRY = -600;
            public bool Projector_Reset;
            
            public int HQV_redSaturation = -600;
            public int HQV_greenSaturation;
            public int HQV_blueSaturation;
            public int HQV_cyanSaturation;
            public int HQV_magentaSaturation;
            public int HQV_yellowSaturation;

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
            public BoolState Freeze = BoolState.NOTHING;
            public BoolState Blank = BoolState.NOTHING;
            public int ZoomLevel = 10;
            public Point ZoomPosition;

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

            public Input(int index, string label, string iconFileName)
            {
                Index = index;
                Label = label;
                IconFileName = iconFileName;
            }
        }
    }
}
