/*
 * Resolves icon file names against a resources folder beside this assembly and loads them as
 * managed images or as native bitmap handles. Both loaders log failures at Error level and return
 * null or a zero handle instead of throwing.
 */
using com.ibm.team.foundation.ui.explorer.utils.interop;
using System;
using System.Linq;
using com.ibm.team.RTC.NET.diagnostic;
using System.IO;
using System.Drawing;


namespace com.ibm.team.foundation.ui.explorer.utils
{
    public class ExplorerImageCollection
    {
        private static ExplorerImageCollection DefaultInstance;

        static ExplorerImageCollection()
        {
            // The instance serves only to reach this assembly through GetType.
            DefaultInstance = new ExplorerImageCollection();
        }

        protected ExplorerImageCollection() { }

        /// <summary>
        /// Example: an assembly at C:\app\UiUtils.dll and the icon a.png give
        /// C:\app\resources\a.png.
        /// </summary>
        public static string GetImagePath(string icon)
        {
            // get path to the common resources file
            string assembly_path = DefaultInstance.GetType().Assembly.Location;

            // strip assembly name from path
            string RTC_Home = assembly_path.Substring(0, assembly_path.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

            // add  resource folder path to it
            string RTC_Resources = RTC_Home + System.IO.Path.DirectorySeparatorChar + "resources";

            // add the icon name to it to get the complete file name
            return RTC_Resources + System.IO.Path.DirectorySeparatorChar + icon;
        }

        public static Image GetImage(string icon)
        {
            try
            {
                string iconPath = GetImagePath(icon);
                // Image.FromFile keeps the file open until the image is disposed. A missing or
                // unreadable file lands in the catch and yields null.
                Image img = Image.FromFile(iconPath);
                return img;
            }
            catch (Exception ex)
            {
                RTCTrace.Msg(System.Diagnostics.TraceLevel.Error, ex.ToString());
                return null;
            }
        }

        public static nint GetHBitmap(string iconPath)
        {
            nint bitmapPtr = IntPtr.Zero;
            try
            {
                // The path goes to native code as given, not through GetImagePath. A -1 result, or
                // an exception such as a missing DLL, yields a zero handle.
                int result = BitmapUtils.CreateBitMap(iconPath, ref bitmapPtr);
                if (result == -1)
                {
                    bitmapPtr = IntPtr.Zero;
                }

            }
            catch (Exception ex)
            {
                RTCTrace.Msg(System.Diagnostics.TraceLevel.Error, ex.ToString());
            }
            return bitmapPtr;
        }
    }
}
