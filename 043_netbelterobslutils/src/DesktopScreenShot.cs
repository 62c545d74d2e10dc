/*
 * Captures screen pixels through GDI calls on the WinApis wrapper and turns them into
 * System.Drawing bitmaps, which can be shrunk and saved as JPEG files. Each capture method gets a
 * source device context, creates a compatible memory DC and bitmap, and selects the bitmap into
 * the memory DC. It then copies the pixels with a raster copy, restores the old selection, wraps
 * the handle with Image.FromHbitmap and releases its GDI objects in a finally block. The
 * Save*Capture methods pass a fresh capture to SaveThumnail, which deletes any existing file
 * before writing. Exceptions thrown inside the capture try blocks are swallowed, and those methods
 * return null.
 */
using net.beltero.bsl.win32.classes;
using net.beltero.bsl.win32.enums;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;

namespace net.beltero.bsl.utils
{
    using WinApis = net.beltero.bsl.win32.classes.WinApis;
	public class DesktopScreenShot
	{
        /// <summary>
        /// Width (cx) and height (cy) pair, filled by GetDesktopImage from the primary screen
        /// metrics.
        /// </summary>
        public struct SIZE
        {
            public int cx;
            public int cy;
        }
        /// <summary>
        /// Ternary raster operation that copies the source rectangle to the destination unchanged;
        /// passed directly to BitBlt and, after a cast, to StretchBlt.
        /// </summary>
        public const int SRCCOPY = 0x00CC0020;
        /// <summary>
        /// Indices passed to GetSystemMetrics for the primary screen's width (0) and height (1).
        /// </summary>
        public const int SCREEN_X = 0;
        public const int SCREEN_Y = 1;

        /// <summary>
        /// GDI bitmap handle shared by both GetScreenShot overloads; each call overwrites it, and
        /// each call's finally block deletes whatever handle it holds at that point.
        /// </summary>
        protected static IntPtr newBMP;

		/// <summary>
		/// Abort callback that GetThumbnailImage requires; ThumnailImageAbort always returns false,
		/// so the thumbnail is never cancelled through it.
		/// </summary>
		private static Image.GetThumbnailImageAbort ThumnailFailCallback = new Image.GetThumbnailImageAbort(ThumnailImageAbort);

		private static bool ThumnailImageAbort()
		{
			return false;
		}

		/// <summary>
		/// If the capture returns null, using skips disposal and SaveThumnail returns without
		/// writing or deleting anything.
		/// </summary>
		public static void SaveDesktopDisplayCapture(string fileName, double thumnailRatio)
		{
			using (Bitmap bmp = GetDesktopImage())
			{
				SaveThumnail(fileName, bmp, thumnailRatio);
			}
		}

        /// <summary>
        /// hWnd is the window whose DC is read; hMainWnd is only moved to the screen origin by
        /// GetScreenShot before the copy.
        /// </summary>
        public static void SaveClientDisplayCapture(string fileName, IntPtr hWnd, IntPtr hMainWnd, int width, int height, double thumnailRatio)
        {
            using (Bitmap bmp = GetScreenShot(hWnd, hMainWnd, width, height))
            {
                SaveThumnail(fileName, bmp, thumnailRatio);
            }
        }

        public static void SaveClientDisplayCapture(string fileName, IntPtr hMainWnd, int left, int top, int width, int height, double thumnailRatio)
        {
            using (Bitmap bmp = GetScreenShot(hMainWnd, left, top, width, height))
            {
                SaveThumnail(fileName, bmp, thumnailRatio);
            }
        }

        /// <summary>
        /// Scales both sides by themnailRatio and truncates. A 1920x1080 bitmap at 0.25 gives
        /// 480x270, and 1001 pixels at 0.3 gives 300.3, stored as 300. An existing target file is
        /// removed first, while a null bitmap leaves it untouched.
        /// </summary>
        public static void SaveThumnail(string fileName, Bitmap bmp, double themnailRatio)
		{
			if (bmp == null)
			{
				return;
			}

			if (System.IO.File.Exists(fileName))
			{
				System.IO.File.Delete(fileName);
			}

			using (Image resultImage = bmp.GetThumbnailImage
                                                (
                                                (int)(bmp.Width * themnailRatio),
                                                (int)(bmp.Height * themnailRatio),
                                                ThumnailFailCallback,
                                                IntPtr.Zero)
												)
			{
				resultImage.Save(fileName, ImageFormat.Jpeg);
			}
		}

		/// <summary>
		/// Uses the same scaling as SaveThumnail but returns the new Image, which the caller must
		/// dispose; the source bitmap stays with the caller.
		/// </summary>
		public static Image GetThumnail(Bitmap bmp, double themnailRatio)
		{
			if (bmp == null)
			{
				return null;
			}

			return bmp.GetThumbnailImage(
                                        (int)(bmp.Width * themnailRatio),
                                        (int)(bmp.Height * themnailRatio),
                                        ThumnailFailCallback,
                                        IntPtr.Zero);
		}

		/// <summary>
		/// Marks the scanned area in dotted blue and the found area in dotted pink, both 5 pixels
		/// wide, then saves as JPEG. The pens draw onto the caller's bitmap itself, so bmp keeps
		/// the marks after the call.
		/// </summary>
		public static void SaveImageDrawMatchResult(string fileName, Bitmap bmp, Rectangle scanRt, Rectangle findRt)
		{
			if (bmp == null)
			{
				return;
			}

			if (System.IO.File.Exists(fileName))
			{
				System.IO.File.Delete(fileName);
			}

			// A findRt with zero or negative height counts as no match, and the bitmap is saved
			// without either rectangle.
			if (findRt.Height > 0)
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					using (Pen scanPen = new Pen(Color.DeepSkyBlue, 5))
					{
						scanPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

						using (Pen findPen = new Pen(Color.DeepPink, 5))
						{
							findPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
							g.DrawRectangle(scanPen, scanRt);
							g.DrawRectangle(findPen, findRt);
						}
					}
				}
            }

            bmp.Save(fileName, ImageFormat.Jpeg);
		}

        /// <summary>
        /// Copies width x height from the window DC at (left, top) into the memory bitmap at (0,0).
        /// </summary>
        public static Bitmap GetScreenShot(IntPtr hMainWnd, int left, int top, int width, int height)
        {
            IntPtr hDesktopDC = IntPtr.Zero;
            IntPtr hSrcDC = IntPtr.Zero;
            Bitmap img1 = null;

            try
            {
                // Source DC of hMainWnd, so (left, top) are measured from that window's client
                // area, not from the screen.
                hDesktopDC = WinApis.GetDC(hMainWnd);

                hSrcDC = WinApis.CreateCompatibleDC(hDesktopDC);

                // The bitmap is made compatible with the window DC rather than the fresh memory
                // DC, so it gets the window's color format.
                newBMP = WinApis.CreateCompatibleBitmap(hDesktopDC, width, height);
                if (newBMP != IntPtr.Zero)
                {
                    IntPtr hOldBMP = WinApis.SelectObject(hSrcDC, newBMP);

                    WinApis.BitBlt(hSrcDC, 0, 0, width, height, hDesktopDC, left, top, SRCCOPY);

                    // The original bitmap is put back before FromHbitmap and DeleteDC, so newBMP
                    // is no longer selected into the memory DC when it is wrapped and deleted.
                    WinApis.SelectObject(hSrcDC, hOldBMP);

                    img1 = System.Drawing.Image.FromHbitmap(newBMP);

                    // The finally block still runs after this return, deleting the memory DC,
                    // releasing the window DC and deleting newBMP, so callers receive only the
                    // Bitmap, never the GDI handle.
                    return img1;
                }
                // A zero handle from CreateCompatibleBitmap yields null without copying anything.
                return null;
            }
            catch (Exception e1)
            {
                // mfc의 try-catch와 유사함
                if (img1 != null)
                {
                    img1.Dispose();
                }
            }
            finally
            {
                if (hSrcDC != IntPtr.Zero)
                    WinApis.DeleteDC(hSrcDC);

                if (hDesktopDC != IntPtr.Zero)
                    WinApis.ReleaseDC(hMainWnd, hDesktopDC);

                if (newBMP != IntPtr.Zero)
                    WinApis.DeleteObject(newBMP);
            }
            // Reached only after an exception was caught in the try block.
            return null;
        }

        public static Bitmap GetScreenShot(IntPtr hWnd, IntPtr hMainWnd, int width, int height)
        {
            IntPtr hDesktopDC = IntPtr.Zero;
            IntPtr hSrcDC = IntPtr.Zero;
            Bitmap img1 = null;

            // Before capturing, hMainWnd is shown at the top of the Z order at screen position (0,
            // 0), keeping its current size because of SWP_NOSIZE.
            WinApis.SetWindowPos(hMainWnd, 0, 0, 0, 0, (uint)(SetWindowPosFlags.SWP_SHOWWINDOW | SetWindowPosFlags.SWP_NOSIZE));

            try
            {
                hDesktopDC = WinApis.GetDC(hWnd);

                hSrcDC = WinApis.CreateCompatibleDC(hDesktopDC);

                newBMP = WinApis.CreateCompatibleBitmap(hDesktopDC, width, height);
                if (newBMP != IntPtr.Zero)
                {
                    IntPtr hOldBMP = WinApis.SelectObject(hSrcDC, newBMP);

                    // Copies from the source DC origin, so only the top-left width x height of
                    // hWnd's client area is captured.
                    WinApis.BitBlt(hSrcDC, 0, 0, width, height, hDesktopDC, 0, 0, SRCCOPY);

                    WinApis.SelectObject(hSrcDC, hOldBMP);

                    img1 = System.Drawing.Image.FromHbitmap(newBMP);

                    return img1;
                }
                return null;
            }
            catch (Exception e1)
            {
                // mfc의 try-catch와 유사함
                if (img1 != null)
                {
                    img1.Dispose();
                }
            }
            finally
            {
                if (hSrcDC != IntPtr.Zero)
                    WinApis.DeleteDC(hSrcDC);

                if (hDesktopDC != IntPtr.Zero)
                    WinApis.ReleaseDC(hWnd, hDesktopDC);

                if (newBMP != IntPtr.Zero)
                    WinApis.DeleteObject(newBMP);
            }
            return null;
        }

        public static Bitmap GetDesktopImage()
        {
            IntPtr hBitmap = IntPtr.Zero;
            Bitmap img1 = null;

            // The stopwatch and the n1 counter only feed the Debug log lines, numbering each step
            // with its elapsed milliseconds; the outer finally exists just to stop it.
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                int n1 = 0;

                Logger.Debug($"Start - {n1++}, {sw.ElapsedMilliseconds}");
                SIZE size = new SIZE();
                IntPtr hdcSrc = IntPtr.Zero;
                IntPtr hdcDest = IntPtr.Zero;

                try
                {
                    hdcSrc = WinApis.GetDC(WinApis.GetDesktopWindow());
                    Logger.Debug($"Start - {n1++}, {sw.ElapsedMilliseconds}");

                    hdcDest = WinApis.CreateCompatibleDC(hdcSrc);
                    Logger.Debug($"Start - {n1++}, {sw.ElapsedMilliseconds}");

                    // Primary screen size in pixels, for example 1920 and 1080 on a 1080p display,
                    // so the whole screen fits the memory bitmap.
                    size.cx = WinApis.GetSystemMetrics(SCREEN_X);
                    size.cy = WinApis.GetSystemMetrics(SCREEN_Y);
                    Logger.Debug($"Start - {n1++}, {sw.ElapsedMilliseconds}");

                    // 이 함수는 Device Context에 하드웨어 Video card, Display driver, Memory를 이용한다.                    
                    hBitmap = WinApis.CreateCompatibleBitmap(hdcSrc, size.cx, size.cy);
                    Logger.Debug($"HDC[{hdcSrc}] MEMDC[{hdcDest}] CX[{size.cx}] XY[{size.cy}]");
                    Logger.Debug($"Start - {n1++}, {sw.ElapsedMilliseconds}");

                    if (hBitmap != IntPtr.Zero)
                    {
                        IntPtr hOldBMP = WinApis.SelectObject(hdcDest, hBitmap);
                        Logger.Debug($"Start - {n1++}, {sw.ElapsedMilliseconds}");

                        // With equal source and destination sizes, StretchBlt copies 1:1 from the
                        // desktop DC into the memory bitmap.
                        WinApis.StretchBlt(hdcDest, 0, 0, size.cx, size.cy, hdcSrc, 0, 0, size.cx, size.cy, (TernaryRasterOperations)SRCCOPY);
                        Logger.Debug($"Start - {n1++}, {sw.ElapsedMilliseconds}");

                        WinApis.SelectObject(hdcDest, hOldBMP);
                        Logger.Debug($"Start - {n1++}, {sw.ElapsedMilliseconds}");

                        img1 = System.Drawing.Image.FromHbitmap(hBitmap);
                        Logger.Debug($"Start - {n1++}, {sw.ElapsedMilliseconds}");

                        return img1;
                    }
                    return null;
                }
                catch (Exception e1)
                {
                    // mfc의 try-catch와 유사함
                    if (img1 != null)
                    {
                        img1.Dispose();
                    }
                }
                finally
                {
                    if (hdcDest != IntPtr.Zero)
                        WinApis.DeleteDC(hdcDest);

                    // The desktop window handle is fetched again here so the DC is released
                    // against the window it came from.
                    if (hdcSrc != IntPtr.Zero)
                        WinApis.ReleaseDC(WinApis.GetDesktopWindow(), hdcSrc);

                    if (hBitmap != IntPtr.Zero)
                        WinApis.DeleteObject(hBitmap);
                }
                // Reached only when an exception was caught above.
                return null;
            }
            finally
            {
                sw.Stop();
            }
        }
    }
}
