/*
 * Names the two outputs and the PIP layouts, using the device's numbers.
 */
namespace Teltavex
{
    public enum OutputType
    {
        PREVIEW,
        PROGRAM
    }

    public enum PIPType
    {
        NOTHING = (int)DeviceSetup.BoolState.NOTHING,
        NoPIP = 0,
        PIP = 1,
        PicPlusPic = 2,
        Split = 3
    }
}
