/*
 * Image helpers for the editor. They keep a single temporary PNG whose folder and name come from
 * Options, and load images from files without keeping the file locked. They convert between
 * images, bytes and Base64, compute MD5 checksums, copy files, resize and grey images. The
 * temp-image and file-loading methods return null on failure; the byte, Base64 and copy helpers
 * let IO and decoding exceptions propagate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace net.beltero.pc.scenarioeditorUtils
{
    public static class ImageUtilities
    {
        public static string saveTempImageFile(Image image) {

            DirectoryInfo tempDir =  null;
            string fullFilePath = null;

            try
            {
                tempDir = new DirectoryInfo(Options.tempImagePath);

                if (!tempDir.Exists)
                {
                    tempDir.Create();
                }

                // Every call overwrites the same temp file. The return value is the bare file
                // name, not the full path; null means the save failed.
                fullFilePath = tempDir.FullName + "\\" + Options.TEMP_IMAGE_FILE_NAME;
                
                image.Save(fullFilePath, System.Drawing.Imaging.ImageFormat.Png);
            }
            catch (Exception e)
            {
                Console.WriteLine("saveImageFile error => {0}",e.ToString());
                return null;

            }

            return Options.TEMP_IMAGE_FILE_NAME;

        }
        public static Image loadImageFromFile(string path, string fileName)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            // Path and name are joined with a backslash; a null or empty part returns null without
            // touching the disk.
            return loadImageFromFile(path + "\\" + fileName);
        }
        public static Image loadImageFromFile(string filePath)
        {


            Image image = null;
            if (!File.Exists(filePath) || string.IsNullOrEmpty(filePath))
            {
                return null;
            }

            try
            {
                // ReadWrite sharing lets the file open even while other handles have it open for
                // reading or writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Image.FromStream needs its stream alive for the image's lifetime; the file
                    // stream is closed on leaving the using block, so a memory copy backs the image.
                    MemoryStream ms = new MemoryStream();
                    fs.CopyTo(ms);
                    ms.Position = 0;
                    image = Image.FromStream(ms);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("loadImageFromFile filePath : {0} error => {1} ", filePath, e.ToString());
                return null;
            }


            return image;
        }

        public static Image loadImageFromTempImageFile()
        {
            return loadImageFromFile(Options.tempImagePath, Options.TEMP_IMAGE_FILE_NAME);
        }

        public static void deleteTempDirectory()
        {
           
            // Removes the temp folder with everything in it, including the saved temp image; a
            // missing folder is ignored.
            DirectoryInfo tempPath = new DirectoryInfo(Options.tempImagePath);
            if ( tempPath.Exists)
            { 
                tempPath.Delete(true);
            }
        }

        public static byte[] ImageToByte(String filePath)
        {
            byte[] retData = null;
            FileStream fs = null;
            BinaryReader br = null;
            try
            {

                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);
                // The whole file is read in one call; the Int32 cast caps this at files under 2
                // GB.
                retData = br.ReadBytes((Int32)fs.Length);

            }
            finally
            {
                if (br != null) { br.Close(); }
                if (fs != null) { fs.Close(); }
            }
            return retData;
        }

        public static byte[] ImageToByte(Image image)
        {
            byte[] retData = null;
            MemoryStream memoryStream = new MemoryStream();
            BinaryReader br = null;
            try
            {
                // Always encodes as PNG, so the bytes can differ from the file the image was
                // loaded from.
                image.Save(memoryStream, ImageFormat.Png);
                memoryStream.Position = 0;
                br = new BinaryReader(memoryStream);
                retData = br.ReadBytes((Int32)memoryStream.Length);

            }
            finally
            {
                if (br != null) { br.Close(); }
                if (memoryStream != null) { memoryStream.Close(); }
            }
            return retData;
        }
        public static Image byteToImage(byte[] bytes)
        {
            MemoryStream ms = null;
            Image image = null;
            try
            {
                ms = new MemoryStream(bytes);
                // The stream stays open after decoding, since later use of the image may need
                // data it still reads from it.
                image = Image.FromStream(ms);
            }
            finally
            {
                // The stream is closed here only when decoding failed.
                if (ms != null && image == null) { ms.Close(); }
            }
            return image;
        }

        public static String GetChecksum(String sPathFile)
        {
            if (!File.Exists(sPathFile))
            {
                return null;
            }

            using (var oFstream = File.OpenRead(sPathFile))
            {
                var oCsp = new MD5CryptoServiceProvider();
                // The hash becomes uppercase hex without dashes; e.g. bytes 0xAB 0x01 give "AB01",
                // and a full MD5 gives 32 characters.
                return BitConverter.ToString(oCsp.ComputeHash(oFstream)).Replace("-", string.Empty);
            }
        }

        public static String GetChecksum(Image bitmap)
        {
            if (bitmap == null)
            {
                return "";
            }
            using (var oFooStream = new MemoryStream())
            {
                // Hashing the PNG encoding means two images match only when their PNG output is
                // identical.
                bitmap.Save(oFooStream, ImageFormat.Png);
                byte[] pngBytes = oFooStream.ToArray();
                var oCsp = new MD5CryptoServiceProvider();

                var oFoo2 = BitConverter.ToString(oCsp.ComputeHash(pngBytes)).Replace("-", "");
                return oFoo2;
            }
        }

        public static void CopyFiles(string sourcePath, string targetPath)
        {
            if (Directory.Exists(sourcePath))
            {
                // Only files directly in sourcePath are copied, overwriting same-named ones;
                // targetPath must already exist. A missing source does nothing.
                string[] files = Directory.GetFiles(sourcePath);
                foreach (string file in files)
                {
                    string fileName = Path.GetFileName(file);
                    string destFile = Path.Combine(targetPath, fileName);
                    File.Copy(file, destFile, true);
                }
            }
        }
        public static void CopyFile(string sourceFilePath, string targetFilePath)
        {
            if (File.Exists(sourceFilePath))
            {
                // Missing target folders are created first; a missing source file does nothing.
                string targetPath = Path.GetDirectoryName(targetFilePath);

                if (!Directory.Exists(targetPath))
                {
                    Directory.CreateDirectory(targetPath);
                }
                File.Copy(sourceFilePath, targetFilePath, true);
            }
        }

        public static Image resizeImage(Image imgToResize, Size size)
        {
            // Stretches to exactly the given size with no aspect-ratio correction, keeping the
            // source resolution.
            Rectangle destRect = new Rectangle(0, 0, size.Width, size.Height);
            Bitmap destImage = new Bitmap(size.Width, size.Height);

            destImage.SetResolution(imgToResize.HorizontalResolution, imgToResize.VerticalResolution);

            using (Graphics g = Graphics.FromImage(destImage))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.None;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    // TileFlipXY mirrors the source at its edges, so bicubic sampling near the
                    // border reads real pixels rather than transparent ones.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    g.DrawImage(
                        imgToResize,
                        destRect,
                        0, 0,
                        imgToResize.Width, imgToResize.Height,
                        GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        public static Image convertGray(Bitmap icon)
        {
            // Works on a copy. Each pixel becomes the integer mean of its channels, e.g. (30, 60,
            // 91) gives 60. FromArgb with three values makes every pixel opaque, so transparency
            // is lost.
            Bitmap CloneIcon = (Bitmap)icon.Clone();
            Color c;
            for (int i = 0; i < CloneIcon.Width; i++)
            {
                for (int j = 0; j < CloneIcon.Height; j++)
                {
                    c = CloneIcon.GetPixel(i, j);
                    int gray = (c.R + c.G + c.B) / 3;
                    c = Color.FromArgb(gray, gray, gray);
                    CloneIcon.SetPixel(i, j, c);
                }
            }

            return CloneIcon;
        }

        public static string ImageToBase64(Image image,System.Drawing.Imaging.ImageFormat format)
        {

            using (MemoryStream m = new MemoryStream())
            {
                image.Save(m, format);
                return Convert.ToBase64String(m.ToArray());
            }
        }


        public static Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            // Passing true applies the image's embedded colour management data; invalid Base64 has
            // already thrown FormatException.
            Image image = Image.FromStream(ms, true);
            return image;
        }

    }
}
