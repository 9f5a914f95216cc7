namespace Teltavex
{
    public enum OutputType
    {
        PREVIEW,
        PROGRAM
    }

    public enum PIPType
    {
        NOTHING = -600,
        NoPIP = 0,
        PIP = 1,
        PicPlusPic = 2,
        Split = 3
    }
}
