/*
 * Checks the window manager library's views without a device. Form1 must show its four controls,
 * and a 320 by 192 view of a 1920 by 1080 output with two windows is laid out, frozen, blanked,
 * zoomed and painted. Sizes and locations are read back in output pixels, while hatches, grids and
 * images are checked by drawing controls to bitmaps and reading their pixels. PixelsOffBackColor
 * counts drawn pixels inside a window that differ from its back colour, leaving out a margin for
 * the frame and the name.
 */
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
                // DoEvents processes the pending window messages after Show, before the Visible
                // checks run.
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
        // A 320x192 view of a 1920x1080 output with two windows, "CH 1" and "CH 2", and no event handler.
        private static WindowsManager.WindowManager TwoWindows()
        {
            var manager = new WindowsManager.WindowManager();
            manager.Size = new Size(320, 192);
            // The layouts and getWindowsSize work in this output resolution, not in the 320 by 192
            // pixels of the control.
            manager.setOutputSize(1920, 1080);
            // The two windows are named CH 1 and CH 2, the names the tests use to look them up.
            manager.addPanel();
            manager.addPanel();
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
            // With a 1920 by 1080 output, the first window takes three quarters of the width,
            // 1440, at full height. The second takes a quarter of each side, 480 by 270, and sits
            // at x 1440, centred vertically at y (1080 - 270) / 2 = 405.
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
            // Half of 1920 is 960, so the second window starts where the first one ends.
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
            // A frozen window is drawn with a hatch, so some pixels inside the margins differ from
            // the back colour; once it is unfrozen, every one of them must match again.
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
            // Blanking sets BackColor itself to black, and unblanking must restore the colour
            // saved before.
            manager.setPanelBlank(0, true);
            Assert.Equal(Color.Black, window.BackColor);
            manager.setPanelBlank(0, false);
            Assert.Equal(colour, window.BackColor);
        }

        [Fact]
        public void TheZoomPanelEnlargesAndPaintsWithTwoWindowsAndNoZoomHandler()
        {
            var manager = TwoWindows();
            manager.addZoomPanel();
            manager.ShowZoomPanel(true);
            manager.ShowEnlargedZoomPanel();
            Assert.True(manager.IsZoomed());
            // The enlarged zoom panel is the only panel as large as the whole view. It is drawn
            // with no zoom event handler set, and the test passes if painting throws nothing.
            Control enlarged = manager.Controls.OfType<Panel>().Single(panel => panel.Size == manager.Size);
            using (var bitmap = new Bitmap(enlarged.Width, enlarged.Height))
            {
                enlarged.DrawToBitmap(bitmap, new Rectangle(0, 0, enlarged.Width, enlarged.Height));
            }
        }

        [Fact]
        public void AZoomLevelAtTheMaximumDrawsTheZoomGrid()
        {
            var manager = TwoWindows();
            manager.full();
            // The zoom level set equals the maximum of 2 in single window mode, the case that
            // draws the grid over CH 1.
            manager.MaxWindowZoomLevel = 2;
            manager.SingleWindowZoomMode = true;
            manager.SetZoomLevel(0, 2);
            Assert.True(PixelsOffBackColor(manager.Controls["CH 1"]) > 0);
        }

        [Fact]
        public void MoreThanTenWindowsAreAddedOnceTheMaximumIsRaised()
        {
            var manager = TwoWindows();
            // The maximum is raised before adding, and ten more windows then make twelve, the last
            // named CH 12. LayerManager needs its own maximum raised too, and it gets twelve 20 by
            // 20 panels placed 20 pixels apart.
            manager.MaxNumOfPanels = 12;
            for (int i = 2; i < 12; i++)
            {
                manager.addPanel();
            }
            Assert.NotNull(manager.Controls["CH 12"]);
            var layers = new LayerManager();
            layers.MaxNumOfPanels = 12;
            for (int i = 0; i < 12; i++)
            {
                layers.addPanel(new Size(20, 20), new Point(20 * i, 0));
            }
            Assert.NotNull(layers.Controls["CH 12"]);
        }

        [Fact]
        public void FullyOrderedWindowsReorderedKeepTheLoadingAndZoomPanels()
        {
            var manager = TwoWindows();
            manager.addZoomPanel();
            manager.FullyOrdered = true;
            // After reordering with FullyOrdered on, the loading panel pn_loading must still be a
            // child and the view must hold five controls.
            manager.OrderPanels(0);
            Assert.NotNull(manager.Controls["pn_loading"]);
            Assert.Equal(5, manager.Controls.Count);
        }

        [Fact]
        public void AWindowWithAnImageShowsTheImageAlone()
        {
            var manager = TwoWindows();
            manager.split();
            using (var red = new Bitmap(4, 4))
            {
                using (Graphics graphics = Graphics.FromImage(red))
                {
                    graphics.Clear(Color.Red);
                }
                // The first window gets a 4 by 4 red bitmap, and freeze(false, "") is called
                // before anything is drawn.
                manager.setImage(0, red);
                manager.freeze(false, "");
                Control second = manager.Controls["CH 2"];
                // The second window is drawn first and then the first; the first window's pixel at
                // (40, 40) must be the image's red, with no back colour or hatch over it.
                second.DrawToBitmap(new Bitmap(second.Width, second.Height), new Rectangle(0, 0, second.Width, second.Height));
                Control first = manager.Controls["CH 1"];
                using (var bitmap = new Bitmap(first.Width, first.Height))
                {
                    first.DrawToBitmap(bitmap, new Rectangle(0, 0, first.Width, first.Height));
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(40, 40).ToArgb());
                }
            }
        }

        [Fact]
        public void ViewsGrownAfterTheirFirstPaintAreDrawnWhole()
        {
            var manager = TwoWindows();
            manager.full();
            Control window = manager.Controls["CH 1"];
            // The first drawing happens at the original size. The view is then doubled to 640 by
            // 384, and the second drawing must reach the new right edge, where the white frame
            // sits two pixels in.
            window.DrawToBitmap(new Bitmap(window.Width, window.Height), new Rectangle(0, 0, window.Width, window.Height));
            manager.Size = new Size(640, 384);
            using (var bitmap = new Bitmap(window.Width, window.Height))
            {
                window.DrawToBitmap(bitmap, new Rectangle(0, 0, window.Width, window.Height));
                // The window's frame at its right edge.
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(window.Width - 2, window.Height / 2).ToArgb());
            }
            // ZoomManager is checked the same way, going from 100 by 100 to 300 by 200, and the
            // pixel at (290, 190), outside the original size, must be dark green.
            var zoom = new ZoomManager();
            zoom.Size = new Size(100, 100);
            zoom.DrawToBitmap(new Bitmap(100, 100), new Rectangle(0, 0, 100, 100));
            zoom.Size = new Size(300, 200);
            using (var bitmap = new Bitmap(300, 200))
            {
                zoom.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 200));
                Assert.Equal(Color.DarkGreen.ToArgb(), bitmap.GetPixel(290, 190).ToArgb());
            }
        }

        // Pixels of the window as drawn, away from its frame and name, that are not its back colour.
        private static int PixelsOffBackColor(Control window)
        {
            // The bitmap is the window's own size. x runs from 60 to 25 pixels short of the right
            // edge and y from 30 to 25 pixels short of the bottom, so a window narrower than 86 or
            // lower than 56 pixels gives 0.
            using (var bitmap = new Bitmap(window.Width, window.Height))
            {
                window.DrawToBitmap(bitmap, new Rectangle(0, 0, window.Width, window.Height));
                int count = 0;
                for (int x = 60; x < window.Width - 25; x++)
                {
                    for (int y = 30; y < window.Height - 25; y++)
                    {
                        // Colours are compared by ToArgb because Color equality also compares
                        // names.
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
