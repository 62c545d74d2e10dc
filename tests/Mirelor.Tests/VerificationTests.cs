using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using net.beltero.selenium.command;
using net.beltero.selenium.TransactionCommand;
using net.beltero.Verification;
using OpenQA.Selenium;
using ScenarioEditorInfo;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>057's checks through VerifyManager on the Xvfb screen, a page served here and loaded in chromium, and a window.</summary>
    [Collection("WinForms")]
    public sealed class VerificationTests
    {
        public VerificationTests()
        {
            new TranCommandManager(true);
        }

        private static Bitmap Picture(Action<Graphics> draw)
        {
            var bmp = new Bitmap(400, 200);
            using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); draw(g); }
            return bmp;
        }

        [Fact]
        public void ImageMatchFindsTheTemplateOnlyWhereItIsShown()
        {
            var vm = new VerifyManager();
            string text = ""; long end = 0;
            using (var form = Bots.ShowOnScreen(Picture(g => { g.FillEllipse(Brushes.Red, 120, 60, 50, 30); g.FillRectangle(Brushes.Black, 135, 70, 20, 10); })))
            using (var screen = ScreenCaptureUtil.GetScreenCaptureDesktop())
            using (var template = screen.Clone(new Rectangle(115, 55, 60, 40), screen.PixelFormat))
            {
                Assert.True(vm.CheckCompareImageCompleted(new Rectangle(0, 0, 400, 200), template, 5000, "90", K_ScreenCaptureMode.Desktop, 1, 1, ref text, ref end), text);
                form.BackgroundImage = Picture(g => g.FillRectangle(Brushes.Green, 40, 120, 90, 30));
                form.Invalidate();
                Ui.Pump(500);
                Assert.False(vm.CheckCompareImageCompleted(new Rectangle(0, 0, 400, 200), template, 1500, "90", K_ScreenCaptureMode.Desktop, 1, 1, ref text, ref end));
            }
        }

        [Fact]
        public void TextMatchReadsTheTextBesideTheFoundImage()
        {
            Bots.TrainedData();
            var vm = new VerifyManager();
            string text = "";
            using (Bots.ShowOnScreen(Bots.MarkedPicture()))
            using (var screen = ScreenCaptureUtil.GetScreenCaptureDesktop())
            {
                var option = new OcrOption { ocrLanguage = "eng", ocrLibrary = "Tesseract", ocrLocation = new Rectangle(45, -10, 300, 60), filterOption = "", findText = "HELLO*" };
                Assert.True(vm.CheckTextMatch(new Rectangle(0, 0, 400, 200), Bots.Marker(screen), 10000, "90", K_ScreenCaptureMode.Desktop, 1, 1, ref text, option, 1), text);
                option.findText = "GOODBYE*";
                Assert.False(vm.CheckTextMatch(new Rectangle(0, 0, 400, 200), Bots.Marker(screen), 3000, "90", K_ScreenCaptureMode.Desktop, 1, 1, ref text, option, 1));
            }
        }

        [Fact]
        public void PageChecksInChromium()
        {
            int port = Sandbox.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var ctx = listener.GetContext();
                        string body = ctx.Request.Url.AbsolutePath == "/second" ? "<html><head><title>Second</title></head><body>2</body></html>"
                            : "<html><head><title>Main</title></head><body><div id=\"ready\">Ready</div><a id=\"open\" href=\"/second\" target=\"_blank\">open</a></body></html>";
                        byte[] bytes = Encoding.UTF8.GetBytes(body);
                        ctx.Response.ContentType = "text/html";
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();

            var tran = new TranCommandManager(true);
            try
            {
                tran.TranBrowserRun("chrome", $"http://127.0.0.1:{port}/main");
                var vm = new VerifyManager();
                Assert.Equal(1, vm.CheckUrlCompleted($"127.0.0.1:{port}/main", 3000));
                Assert.True(vm.CheckDocumentDone(5000, tran.CheckDocumentCompleteByJS, "chrome"));
                string fail = "";
                Assert.True(tran.TranWaitingElement("", "div", "id", "ready", "visible", ref fail, true, "Ready", 3000), fail);
                Assert.False(tran.TranWaitingElement("", "div", "xpath", "//div[@id='missing']", "presence", ref fail, true, "", 500));
                TranCommandManager.driver.FindElement(By.Id("open")).Click();
                Assert.True(vm.CheckPopup(tran.TranWaitPopupWindow, "Second", "", 5000));
                tran.TranClosePopup();
                Assert.Single(TranCommandManager.driver.WindowHandles);
            }
            finally
            {
                tran.TranBrowserClose();
                listener.Stop();
            }
        }

        [Fact]
        public void PopupWindowIsFoundByTitleWhileItIsOpen()
        {
            var vm = new VerifyManager();
            using (var form = Bots.ShowOnScreen(new Bitmap(50, 50), Point.Empty, "Popup Check 123"))
            {
                Assert.True(vm.CheckActiveX("", "Popup Check", "", 5000));
                form.Close();
                Ui.Pump(500);
                Assert.False(vm.CheckActiveX("", "Popup Check", "", 1000));
            }
        }
    }

    /// <summary>The engine's own rules the runner rests on: CSV columns, branch decisions and the stop.</summary>
    [Collection("WinForms")]
    public sealed class TranCommandManagerTests
    {
        [Fact]
        public void CsvIsReadIntoColumns()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "name,city\nKim,\"Seoul, KR\"\nLee,Busan\n");
            var tran = new TranCommandManager(false);
            var columns = tran.TranCsvRead(file, true);
            Assert.Equal(new[] { "name", "city" }, new[] { columns[0].columnName, columns[1].columnName });
            Assert.Equal(new[] { "Seoul, KR", "Busan" }, columns[1].element);
            var raw = tran.TranCsvRead(file, false);
            Assert.Equal("Column1", raw[0].columnName);
            Assert.Equal(new[] { "name", "Kim", "Lee" }, raw[0].element);
            Assert.Equal(new List<string> { "name", "city" }, tran.TranCsvGetColumn(file));
            File.Delete(file);
            Assert.Null(tran.TranCsvRead(file, true));
        }

        [Fact]
        public void BranchFollowsTheHandlerOnceThenTheResult()
        {
            var tran = new TranCommandManager(true);
            string text;
            tran.SetBranchVerifyAction(new VerifyResultAction { failActionType = "Goto", failActionValue = 3 });
            tran.CalcBranchVerifyAction(false, 2, out text);
            Assert.Equal(3, tran.nBranchMoveItemIndex);
            Assert.Contains("Result handler", text);
            tran.CalcBranchVerifyAction(false, 2, out text);
            Assert.Equal(TranCommand.TranBranchAction.BranchEnd, tran.nBranchMoveItemIndex);
            tran.CalcBranchVerifyAction(true, 2, out text);
            Assert.Equal(TranCommand.TranBranchAction.Next, tran.nBranchMoveItemIndex);
            tran.SetBranchVerifyAction(new VerifyResultAction { successActionType = "StepJump", successActionValue = 4, successStepNum = 2 });
            tran.CalcBranchVerifyAction(true, 1, out text);
            Assert.Equal((TranCommand.TranBranchAction.StepJump, "2:4"), (tran.nBranchMoveItemIndex, tran.currBranchAction.moveStepInfo));

            tran.TranStopProcess("broken", 1, 2);
            Assert.True(tran.IsStop && TranCommandManager.IsFailed);
            Assert.Equal(("failure", "broken"), (net.beltero.CollectorManager.TestResult.Result, net.beltero.CollectorManager.TestResult.Content));
        }
    }
}
