using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindowsManager;
using Xunit;

// WinForms under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowManagerTests
{
    public class Form1Tests
    {
        [Fact]
        public void Form1ShowsItsZoomSizeWindowAndLayerControls()
        {
            using (var form = new WindowManager.Form1())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Controls.OfType<ZoomManager>().Single().Visible);
                Assert.True(form.Controls.OfType<ShowSize>().Single().Visible);
                Assert.True(form.Controls.OfType<WindowsManager.WindowManager>().Single().Visible);
                Assert.True(form.Controls.OfType<LayerManager>().Single().Visible);
            }
        }
    }

    public class WindowManagerTests
    {
        // A 320x192 view of a 1920x1080 output with two windows, "CH 1" and "CH 2".
        private static WindowsManager.WindowManager TwoWindows()
        {
            var manager = new WindowsManager.WindowManager();
            manager.Size = new Size(320, 192);
            manager.setOutputSize(1920, 1080);
            manager.addPanel();
            manager.addPanel();
            manager.SettingsChanged += () => { };
            return manager;
        }

        [Fact]
        public void FullGivesTheFirstWindowTheWholeOutputAndHidesTheSecond()
        {
            var manager = TwoWindows();
            manager.full();
            Assert.Equal(new Size(1920, 1080), manager.getWindowsSize(0));
            Assert.Equal(new Point(0, 0), manager.getWindowsLocation(0));
            Assert.False(manager.Controls["CH 2"].Visible);
        }

        [Fact]
        public void PicturePlusPictureGivesAThreeQuarterWindowAndAQuarterWindowAtTheRight()
        {
            var manager = TwoWindows();
            manager.picturePlusPicture();
            Assert.Equal(new Size(1440, 1080), manager.getWindowsSize(0));
            Assert.Equal(new Point(0, 0), manager.getWindowsLocation(0));
            Assert.Equal(new Size(480, 270), manager.getWindowsSize(1));
            Assert.Equal(new Point(1440, 405), manager.getWindowsLocation(1));
        }

        [Fact]
        public void SplitEquallyPutsTwoHalfWidthWindowsSideBySide()
        {
            var manager = TwoWindows();
            manager.splitEqually();
            Assert.Equal(new Size(960, 1080), manager.getWindowsSize(0));
            Assert.Equal(new Point(0, 0), manager.getWindowsLocation(0));
            Assert.Equal(new Size(960, 1080), manager.getWindowsSize(1));
            Assert.Equal(new Point(960, 0), manager.getWindowsLocation(1));
        }

        [Fact]
        public void FreezingAWindowHatchesItAndUnfreezingClearsTheHatch()
        {
            var manager = TwoWindows();
            manager.full();
            Control window = manager.Controls["CH 1"];
            manager.freezeWindow(0, true);
            Assert.True(PixelsOffBackColor(window) > 0);
            manager.freezeWindow(0, false);
            Assert.Equal(0, PixelsOffBackColor(window));
        }

        [Fact]
        public void BlankingAWindowBlackensItAndUnblankingRestoresItsColour()
        {
            var manager = TwoWindows();
            Control window = manager.Controls["CH 1"];
            Color colour = window.BackColor;
            manager.setPanelBlank(0, true);
            Assert.Equal(Color.Black, window.BackColor);
            manager.setPanelBlank(0, false);
            Assert.Equal(colour, window.BackColor);
        }

        // Pixels of the window as drawn, away from its frame and name, that are not its back colour.
        private static int PixelsOffBackColor(Control window)
        {
            using (var bitmap = new Bitmap(window.Width, window.Height))
            {
                window.DrawToBitmap(bitmap, new Rectangle(0, 0, window.Width, window.Height));
                int count = 0;
                for (int x = 60; x < window.Width - 25; x++)
                {
                    for (int y = 30; y < window.Height - 25; y++)
                    {
                        if (bitmap.GetPixel(x, y).ToArgb() != window.BackColor.ToArgb())
                        {
                            count++;
                        }
                    }
                }
                return count;
            }
        }
    }
}
