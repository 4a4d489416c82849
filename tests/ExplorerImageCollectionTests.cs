/*
 * Tests icon lookup in a resources folder next to the assembly that holds ExplorerImageCollection.
 * Each test writes a tiny PNG there, then checks the resolved path, the loaded image and the
 * handle's memory. It also checks that a missing file yields null or zero.
 */
using com.ibm.team.foundation.ui.explorer.utils;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public class ExplorerImageCollectionTests
{
    private static string SaveIcon(string name)
    {
        string folder = Path.Combine(Path.GetDirectoryName(typeof(ExplorerImageCollection).Assembly.Location), "resources");
        Directory.CreateDirectory(folder);
        string path = Path.Combine(folder, name);
        // GetImage's result is checked against this 3 by 2 size. The bitmap is disposed once
        // saved.
        using (Bitmap bitmap = new Bitmap(3, 2))
        {
            bitmap.Save(path, ImageFormat.Png);
        }
        return path;
    }

    [Fact]
    public void GetImageLoadsAnIconFromTheResourcesFolderBesideTheAssembly()
    {
        string path = SaveIcon("test-icon.png");
        Assert.Equal(path, ExplorerImageCollection.GetImagePath("test-icon.png"));
        using (Image image = ExplorerImageCollection.GetImage("test-icon.png"))
        {
            Assert.Equal(new Size(3, 2), image.Size);
        }
        Assert.Null(ExplorerImageCollection.GetImage("missing-icon.png"));
    }

    [Fact]
    public void GetHBitmapReturnsAHandleToTheImageOrZero()
    {
        string path = SaveIcon("test-bitmap.png");
        byte[] bytes = File.ReadAllBytes(path);
        nint handle = ExplorerImageCollection.GetHBitmap(path);
        Assert.NotEqual(IntPtr.Zero, (IntPtr)handle);
        byte[] read = new byte[bytes.Length];
        // Copying exactly the file's length from the handle and comparing it shows that the handle
        // points at memory holding the PNG file's stored bytes, not decoded pixels.
        Marshal.Copy(handle, read, 0, read.Length);
        Assert.Equal(bytes, read);

        Assert.Equal(IntPtr.Zero, (IntPtr)ExplorerImageCollection.GetHBitmap(path + ".missing"));
    }
}
