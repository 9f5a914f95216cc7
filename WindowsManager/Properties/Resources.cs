// Strongly typed access to Properties/Resources.resx (written by hand; the images are blank placeholders).
using System.Drawing;
using System.Resources;

namespace WindowManager.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Created once and shared by all three properties; it looks resources up under the base
        /// name WindowManager.Properties.Resources in this assembly.
        /// </summary>
        private static readonly ResourceManager resourceManager =
            new ResourceManager("WindowManager.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap reziseIcon
        {
            // Each read asks the manager again and casts the result, so a stored object that is
            // not a Bitmap throws InvalidCastException.
            get { return (Bitmap)resourceManager.GetObject("reziseIcon"); }
        }

        internal static Bitmap reziseIconH
        {
            get { return (Bitmap)resourceManager.GetObject("reziseIconH"); }
        }

        internal static Bitmap reziseIconV
        {
            get { return (Bitmap)resourceManager.GetObject("reziseIconV"); }
        }
    }
}
