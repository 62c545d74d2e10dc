using System;
using System.Diagnostics;
using System.Drawing;
using net.beltero.bsl.win32.classes;
using net.beltero.bsl.win32.enums;

namespace net.beltero.bsl.utils
{
	/// <summary>
	/// Desktop Screenshooter
	/// </summary>
	public static class DesktopScreenShot
	{
		/// <summary>
		/// 원하는 곳에 복사
		/// </summary>
		public const int Srccopy = 0xCC0020;

		/// <summary>
		/// 화면의 x 좌표
		/// </summary>
		public const int ScreenX = 0;

		/// <summary>
		/// 화면의 y 좌표
		/// </summary>
		public const int ScreenY = 1;
		


		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		public struct SIZE
		{
			public int cx;
			public int cy;
		}
		 

		/// <summary>
		/// Thumnail Image Abort
		/// </summary>
		/// <returns></returns>
		private static bool ThumnailImageAbort()
		{
			return false;
		}
		
		/// <summary>
		/// SaveDesktopDisplayCapture
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="thumnailRatio"></param>
		public static void SaveDesktopDisplayCapture(string fileName, double thumnailRatio)
		{
			using (System.Drawing.Bitmap capture = GetDesktopImage())
			{
				SaveThumnail(fileName, capture, thumnailRatio);
			}
		}

		/// <summary>
		/// SaveClientDisplayCapture
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="hWnd"></param>
		/// <param name="hMainWnd"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="thumnailRatio"></param>
		public static void SaveClientDisplayCapture(string fileName, IntPtr hWnd, IntPtr hMainWnd, int width, int height, double thumnailRatio)
		{
			using (System.Drawing.Bitmap capture = GetScreenShot(hWnd, hMainWnd, width, height))
			{
				SaveThumnail(fileName, capture, thumnailRatio);
			}
		}

		/// <summary>
		/// Save Thumnail
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="bmp"></param>
		/// <param name="themnailRatio"></param>
		public static void SaveThumnail(string fileName, System.Drawing.Image bmp, double themnailRatio)
		{
			if (bmp == null)
			{
				return;
			}
			
			if (System.IO.File.Exists(fileName))
			{
				System.IO.File.Delete(fileName);
			}

			using (System.Drawing.Image image = bmp.GetThumbnailImage((int)(bmp.Width * themnailRatio), (int)(bmp.Height * themnailRatio), ThumnailFailCallback, IntPtr.Zero))
			{
				image.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
		}

		private static System.Drawing.Image.GetThumbnailImageAbort ThumnailFailCallback = new System.Drawing.Image.GetThumbnailImageAbort(DesktopScreenShot.ThumnailImageAbort);
		static IntPtr newBMP;
		static object screenshotLock = new object();

		/// <summary>
		/// ScreenShot
		/// 클라이언트 윈도우 핸들과 윈도우 핸들을 이용하는 방식이다. 무조건 이 방식으로 캡쳐해야함
		/// </summary>
		/// <param name="hWnd"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		public static System.Drawing.Bitmap GetScreenShot(IntPtr hWnd, IntPtr hMainWnd, int width, int height)
		{
			IntPtr hDC = WinApis.GetDC(hWnd);
			lock (screenshotLock)
			{
				IntPtr hMemDC = WinApis.CreateCompatibleDC(hDC); 
				newBMP = WinApis.CreateCompatibleBitmap(hDC, width, height);

				if (newBMP != IntPtr.Zero)
				{
                    IntPtr oldBMP = WinApis.SelectObject(hMemDC, newBMP);
					WinApis.BitBlt(hMemDC, 0, 0, width, height, hDC, 0, 0, DesktopScreenShot.Srccopy);
					WinApis.SelectObject(hMemDC, oldBMP);
					WinApis.DeleteDC(hMemDC);
					WinApis.ReleaseDC(hWnd, hDC);

					System.Drawing.Bitmap retImage = System.Drawing.Image.FromHbitmap(newBMP);
					WinApis.DeleteObject(newBMP);
					return retImage;
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// 전체 화면을 캡쳐한 이미지를 Bitmap 객체로 반환한다.
		/// </summary>
		/// <returns></returns>
		public static System.Drawing.Bitmap GetDesktopImage()
		{
			IntPtr newBMP = IntPtr.Zero;
			Stopwatch sw = new Stopwatch();
			sw.Start();
			try
			{
				IntPtr hDC = WinApis.GetDC(WinApis.GetDesktopWindow());
				IntPtr hMemDC = WinApis.CreateCompatibleDC(hDC);
				SIZE size;
				size.cx = WinApis.GetSystemMetrics(ScreenX);
				size.cy = WinApis.GetSystemMetrics(ScreenY);
				newBMP = WinApis.CreateCompatibleBitmap(hDC, size.cx, size.cy);
				if (newBMP != IntPtr.Zero)
				{
					IntPtr oldBMP = WinApis.SelectObject(hMemDC, newBMP);
					WinApis.StretchBlt(hMemDC, 0, 0, size.cx, size.cy, hDC, 0, 0, size.cx, size.cy, (TernaryRasterOperations)Srccopy);
					WinApis.SelectObject(hMemDC, oldBMP);
					WinApis.DeleteDC(hMemDC);
					WinApis.ReleaseDC(WinApis.GetDesktopWindow(), hDC);

					System.Drawing.Bitmap retImage = System.Drawing.Image.FromHbitmap(newBMP);
					WinApis.DeleteObject(newBMP);
					return retImage;
				}
				else
				{
					return null;
				}
			}
			finally
			{
				sw.Stop();
			}
		}
	}
}
