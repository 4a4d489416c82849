/*
 * Declares the native CreateBitMap entry point, called with the Cdecl convention. It writes a
 * bitmap handle through bitMap, and callers treat a return of -1 as failure.
 */
namespace com.ibm.team.foundation.ui.explorer.utils.interop
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    // use this class for performing native 
    // operations on bitmaps/icons



    public class BitmapUtils
    {
      [DllImport("RTCExtensionUtils_Cpp.dll", EntryPoint = "CreateBitMap", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
       public static extern int  CreateBitMap(string icon_name, ref nint bitMap);
    }
}
