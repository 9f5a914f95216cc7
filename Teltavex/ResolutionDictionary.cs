/*
 * Maps the device's output resolution index to a display name and a pixel size, using two parallel
 * tables whose order and length must stay the same.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Teltavex
{
    /// <summary>
    /// The output resolutions of the device; a resolution's index in the table is the device's value.
    /// </summary>
    public static class ResolutionDictionary
    {
        private static readonly string[] names =
        {
            "640x480", "800x600", "1024x768", "1280x768", "1280x800", "1280x1024",
            "1360x768", "1366x768", "1400x1050", "1600x1200", "1680x1050", "1920x1200",
            "480p", "576p", "720p", "1080i", "1080p"
        };

        /// <summary>
        /// The named video standards use their frame size: 480p is 720x480, and 1080i and 1080p are
        /// both 1920x1080.
        /// </summary>
        private static readonly Size[] sizes =
        {
            new Size(640, 480), new Size(800, 600), new Size(1024, 768), new Size(1280, 768), new Size(1280, 800), new Size(1280, 1024),
            new Size(1360, 768), new Size(1366, 768), new Size(1400, 1050), new Size(1600, 1200), new Size(1680, 1050), new Size(1920, 1200),
            new Size(720, 480), new Size(720, 576), new Size(1280, 720), new Size(1920, 1080), new Size(1920, 1080)
        };

        /// <summary>
        /// The names are appended in table order, so an item's position in the list is the index to
        /// send.
        /// </summary>
        public static void GetListOfResolutions(ref List<string> list)
        {
            list.AddRange(names);
        }

        public static Size GetResolutionSize(int index)
        {
            // An out-of-range index such as -1 or 17 returns the first size, 640x480, rather than
            // throwing. Index 14 gives 1280x720.
            if (index < 0 || index >= sizes.Length)
            {
                return sizes[0];
            }
            return sizes[index];
        }
    }
}
