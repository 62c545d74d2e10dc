/*
 * Collects a support request (name, email, description and attachments) and mails it from the
 * form's submit button. Submitting first checks the required fields, then zips attached
 * directories into the temp folder and attaches plain files directly. It asks for confirmation and
 * sends over authenticated SMTP. Two lists track files on disk: tempFileList holds files the form
 * itself created (pasted screenshots, zips), which it deletes or moves, and addFileList holds user
 * files, which it only copies. If sending fails, the user can gather both kinds into a timestamped
 * temp folder. MessageBoxEx centres each dialog on the form through a one-shot Win32 hook that the
 * Show overloads install just before showing the box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace com.jalbevio.rpa.utils.reporting
{
    public partial class SupportRequest : Form
    {
        #region MessageBoxEx Class
        /// <summary>
        /// Wraps MessageBox.Show so the box is centred over its owner. State is static, so only one
        /// box at a time can be centred on this thread.
        /// </summary>
        public class MessageBoxEx
        {
            public enum CbtHookAction : int
            {
                HCBT_MOVESIZE = 0,
                HCBT_MINMAX = 1,
                HCBT_QS = 2,
                HCBT_CREATEWND = 3,
                HCBT_DESTROYWND = 4,
                HCBT_ACTIVATE = 5,
                HCBT_CLICKSKIPPED = 6,
                HCBT_KEYSKIPPED = 7,
                HCBT_SYSCOMMAND = 8,
                HCBT_SETFOCUS = 9
            }

            /// <summary>
            /// Mirrors the native CWPRETSTRUCT field order so Marshal.PtrToStructure can read the
            /// pointer the hook receives in lParam.
            /// </summary>
            public struct CWPRETSTRUCT
            {
                public IntPtr lResult;
                public IntPtr lParam;
                public IntPtr wParam;
                public uint message;
                public IntPtr hwnd;
            };

            public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

            private static IWin32Window _owner;
            /// <summary>
            /// The delegate is held in a static field so it stays alive while native code holds the
            /// function pointer passed to SetWindowsHookEx.
            /// </summary>
            private static HookProc hookProc;
            private static IntPtr hHook;

            /// <summary>
            /// Builds the hook delegate once; hHook is IntPtr.Zero whenever no hook is installed.
            /// </summary>
            static MessageBoxEx()
            {
                hookProc = new HookProc(MessageBoxHookProc);
                hHook = IntPtr.Zero;
            }

            [DllImport("user32.dll")]
            private static extern bool GetWindowRect(IntPtr hWnd, ref Rectangle lpRect);

            [DllImport("user32.dll")]
            private static extern int MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

            [DllImport("user32.dll")]
            public static extern int UnhookWindowsHookEx(IntPtr idHook);

            [DllImport("user32.dll")]
            public static extern IntPtr CallNextHookEx(IntPtr idHook, int nCode, IntPtr wParam, IntPtr lParam);

            [DllImport("user32.dll")]
            public static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);
            /// <summary>
            /// Hook type that reports each message after the window procedure has handled it.
            /// </summary>
            public const int WH_CALLWNDPROCRET = 12;

            /// <summary>
            /// Installs the hook only when an owner is set and the platform is Win32NT. With a null
            /// owner no hook is installed, so the box appears at its default position. The hook is
            /// bound to the calling thread's id, which is the thread that then runs the modal box.
            /// </summary>
            private static void Init()
            {
                if (_owner != null && Environment.OSVersion.Platform == PlatformID.Win32NT) // Mono's MessageBox is a managed form: no user32 hook
                    //Initialize the MessageBox analizer
                    hHook = SetWindowsHookEx(MessageBoxEx.WH_CALLWNDPROCRET, MessageBoxEx.hookProc, IntPtr.Zero, AppDomain.GetCurrentThreadId());
            }

            /// <summary>
            /// Show a MessageBox with a style depending on the owner.
            /// </summary>
            /// <param name="owner"></param>
            /// <param name="text"></param>
            /// <returns></returns>
            public static DialogResult Show(IWin32Window owner, string text)
            {
                // The owner must be stored before Init runs, because both Init and CenterWindow
                // read _owner.
                _owner = owner;
                Init();
                return MessageBox.Show(owner, text);
            }

            /// <summary>
            /// Show a MessageBox with a style depending on the owner.
            /// </summary>
            /// <param name="owner"></param>
            /// <param name="text"></param>
            /// <param name="caption"></param>
            /// <param name="buttons"></param>
            /// <returns></returns>
            public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
            {
                _owner = owner;
                Init();
                return MessageBox.Show(owner, text, caption, buttons);
            }

            /// <summary>
            /// Runs for each message processed on the hooked thread while the box is open. It
            /// centres the window on the first message whose number equals the HCBT_ACTIVATE value,
            /// then removes itself.
            /// </summary>
            private static IntPtr MessageBoxHookProc(int nCode, IntPtr wParam, IntPtr lParam)
            {
                // A negative code must be passed on without processing.
                if (nCode < 0)
                {
                    return MessageBoxEx.CallNextHookEx(hHook, nCode, wParam, lParam);
                }

                CWPRETSTRUCT msg = (CWPRETSTRUCT)Marshal.PtrToStructure(lParam, typeof(CWPRETSTRUCT));
                // The handle is copied first because the finally block clears hHook, and the chain
                // call below still needs the original handle.
                IntPtr hook = hHook;

                // The finally block unhooks even if centring throws, so the hook cannot stay on
                // the thread after the first match.
                if (msg.message == (int)MessageBoxEx.CbtHookAction.HCBT_ACTIVATE)
                {
                    try
                    {
                        CenterWindow(msg.hwnd);
                    }
                    finally
                    {
                        MessageBoxEx.UnhookWindowsHookEx(hHook);
                        hHook = IntPtr.Zero;
                    }
                }
                return MessageBoxEx.CallNextHookEx(hook, nCode, wParam, lParam);
            }

            /// <summary>
            /// Moves the box so its centre matches the owner's centre, clamped to the screen's
            /// top-left corner.
            /// </summary>
            private static void CenterWindow(IntPtr hChildWnd)
            {
                Rectangle recChild = new Rectangle(0, 0, 0, 0);
                bool success = GetWindowRect(hChildWnd, ref recChild);

                // GetWindowRect writes left, top, right, bottom into the Rectangle's X, Y, Width
                // and Height slots in that order. Width therefore holds the right edge, and
                // subtracting X gives the real width.
                int width = recChild.Width - recChild.X;
                int height = recChild.Height - recChild.Y;

                Rectangle recParent = new Rectangle(0, 0, 0, 0);
                success = GetWindowRect(_owner.Handle, ref recParent);

                Point ptCenterParent = new Point(0, 0);
                // Example: owner left 100, right 900 gives a centre X of 100 + 800/2 = 500. A box
                // 300 wide then starts at 500 - 150 = 350.
                ptCenterParent.X = (int)(recParent.X) + (((int)(recParent.Width - recParent.X)) / 2);
                ptCenterParent.Y = (int)(recParent.Y) + (((int)(recParent.Height - recParent.Y)) / 2);

                Point ptStart = new Point(0, 0);
                ptStart.X = (int)(ptCenterParent.X - width / 2);
                ptStart.Y = (int)(ptCenterParent.Y - height / 2);

                // Negative starts are clamped to 0 so the box never begins above or left of the
                // screen origin. There is no clamp on the right or bottom.
                ptStart.X = (ptStart.X < 0) ? 0 : ptStart.X;
                ptStart.Y = (ptStart.Y < 0) ? 0 : ptStart.Y;

                int result = MoveWindow(hChildWnd, ptStart.X, ptStart.Y, width, height, false);
            }
        }
        #endregion

        #region DiskFullException 클래스
        /// <summary>
        /// Thrown by the submit pre-check and by CompressionDirectory, so the submit handler can
        /// tell a full disk apart from other failures.
        /// </summary>
        public class DiskFullException : Exception
        {
            // Disk full exception handling when compression fails
            public DiskFullException()
            {
            }
        }
        #endregion

        /// <summary>
        /// Paths of files this form created in the temp folder: pasted screenshots first, then zips
        /// added during a submit. The submit handler's cleanup depends on that order.
        /// </summary>
        private List<string> tempFileList;
        /// <summary>
        /// Paths of user files attached as they are. They are never deleted, only copied when
        /// saving, and the list is cleared only by MakeAttachmentFileFolder.
        /// </summary>
        private List<string> addFileList;

        /// <summary>
        /// The other constructor chains here, so both lists exist before any handler runs.
        /// </summary>
        public SupportRequest()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            tempFileList = new List<string>();
            addFileList = new List<string>();
        }

        /// <summary>
        /// Example: ["a", "b.log"] becomes "a;b.log;", which the box splits on ';' into the Items
        /// the submit handler reads. A null or empty list leaves the box empty.
        /// </summary>
        public SupportRequest(List<string> logPathList, string emailAddress = "") : this()
        {
            if (logPathList != null && logPathList.Count > 0)
            {
                acb_DefaultAttachment.Text = String.Join(";", logPathList) + ";";
            }

            if (!String.IsNullOrWhiteSpace(emailAddress))
            {
                meb_Email.Text = emailAddress;
            }
        }

        /// <summary>
        /// Stays Color.Empty until the first submit captures the real border colour. Until then,
        /// the TextChanged handler does nothing.
        /// </summary>
        private Color defaultBorderColor = Color.Empty;

        /// <summary>
        /// Each empty required field gets a red border, and all four are checked before any
        /// attachment is built. Whitespace-only text also counts as empty.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            bool isValid = true;

            // The first name box's border colour is used as the default for all four fields.
            if (defaultBorderColor == Color.Empty)
            {
                defaultBorderColor = txt_FirstName.TextBoxElement.Border.ForeColor;
            }

            // First, validate that all required input fields are filled
            if (String.IsNullOrWhiteSpace(meb_Email.Text))
            {
                meb_Email.MaskedEditBoxElement.Border.ForeColor = Color.Red;
                isValid = false;
            }

            if (String.IsNullOrWhiteSpace(txt_FirstName.Text))
            {
                txt_FirstName.TextBoxElement.Border.ForeColor = Color.Red;
                isValid = false;
            }

            if (String.IsNullOrWhiteSpace(txt_LastName.Text))
            {
                txt_LastName.TextBoxElement.Border.ForeColor = Color.Red;
                isValid = false;
            }

            if (String.IsNullOrWhiteSpace(tbc_Descr.Text))
            {
                tbc_Descr.TextBoxElement.BorderColor = Color.Red;
                isValid = false;
            }

            // Order matters: the pre-check and zipping run before the confirmation prompt, so the
            // zips exist whether or not the user proceeds.
            if (isValid)
            {
                var attachmentList = new List<Attachment>();
                // Before this submit zips anything, the temp files listed are pasted screenshots.
                int pastedCount = tempFileList.Count;

                // First compress the file to be attached
                try
                {

                    // Refuses to start unless more than 1 GB is free on the drive that holds the
                    // temp folder.
                    if (!IsFreeSpaceDisk(Path.GetTempPath()))
                    {
                        // 1 GB on the disk 
                        throw new DiskFullException();
                    }

                    // Default attachments come from the constructor's log paths. Directories are
                    // zipped using only files from the last 7 days.
                    foreach (var item in acb_DefaultAttachment.Items)
                    {
                        FileInfo finfo = new FileInfo(item.Text);

                        // A directory's FileInfo reports Exists as false, so a directory is zipped
                        // here and is not attached again by the check below.
                        if (finfo.Attributes.HasFlag(FileAttributes.Directory))
                        {
                            // If the item is a directory, first compress it and add it to the attachment list.
                            string zipFilePath = CompressionDirectory(item.Text);
                            if (!String.IsNullOrWhiteSpace(zipFilePath))
                            {
                                attachmentList.Add(new Attachment(zipFilePath));
                                tempFileList.Add(zipFilePath);
                            }
                        }

                        // Existing files are attached as they are and recorded in addFileList so
                        // they can be copied if the user saves the attachments later.
                        if (finfo.Exists)
                        {
                            //if the item is a file, attach it directly to the attachment list.
                            attachmentList.Add(new Attachment(finfo.FullName));
                            addFileList.Add(finfo.FullName);
                        }
                    }

                    // The only difference with the code above is the last parameter of the CompressionDirectory method called.
                    foreach (var item in acb_OtherAttachment.Items)
                    {
                        FileInfo finfo = new FileInfo(item.Text);

                        if (finfo.Attributes.HasFlag(FileAttributes.Directory))
                        {
                            // maxDays 0 makes CompressionDirectory include every file in the
                            // directory, however old.
                            string zipFilePath = CompressionDirectory(item.Text, 0);

                            if (!String.IsNullOrWhiteSpace(zipFilePath))
                            {
                                attachmentList.Add(new Attachment(zipFilePath));
                                tempFileList.Add(zipFilePath);
                            }
                        }

                        if (finfo.Exists)
                        {
                            attachmentList.Add(new Attachment(finfo.FullName));
                            addFileList.Add(finfo.FullName);
                        }
                    }
                }
                catch (DiskFullException)
                {
                    // Attachments built so far are disposed, and all temp files are deleted,
                    // including pasted screenshots. The handler then returns without sending.
                    SupportRequest.MessageBoxEx.Show(this, "There is not enough free space on the disk.\nFree up space after disk cleanup.");

                    foreach (Attachment attachment in attachmentList)
                    {
                        attachment.Dispose();
                    }

                    DeleteTempFile();
                    return;
                }

                // isSent decides whether pasted screenshots are deleted in the finally block;
                // isSaveAttachment decides whether temp files are moved rather than deleted.
                bool isSaveAttachment = false;
                bool isSent = false;

                // Third, if compression is complete, send e-mail.
                try
                {
                    // On Cancel nothing is sent, and the finally block still deletes the zips
                    // built for this attempt; the pasted screenshots stay for the next submit.
                    if (SupportRequest.MessageBoxEx.Show(this, "Would you like to proceed?", "Request Support", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // A send failure, or a malformed sender address, skips the lines below and
                        // goes to the catch block.
                        email_send(attachmentList);
                        isSent = true;
                        SupportRequest.MessageBoxEx.Show(this, "Request Support succeeded");
                        // Close returns before the finally block runs, so cleanup still happens
                        // after the form closes.
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Reports the failure, then offers to collect the files for sending manually.
                    SupportRequest.MessageBoxEx.Show(this, string.Format("Request Support failed : {0}", ex.Message) );
                    if (SupportRequest.MessageBoxEx.Show(this, "Do you want to save attachment list to temporary folder?\nPlease send an email to support@helpdesk.example with this file attached.", "Request Support", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        isSaveAttachment = true;
                    }
                }
                finally
                {
                    // Delete the temporarily created compressed file.
                    foreach (Attachment attachment in attachmentList)
                    {
                        attachment.Dispose();
                    }

                    // Temp files are kept only when sending failed and the user chose OK.
                    // Otherwise the zips are deleted, and the pasted screenshots too once sent.
                    if (isSaveAttachment)
                    {
                        // Moves the temp files and copies the user files into one folder. Both
                        // lists are emptied, so nothing is deleted afterwards.
                        string folderPath = MakeAttachmentFileFolder();
                        if (!String.IsNullOrWhiteSpace(folderPath))
                        {
                            // The folder path is handed to the shell to open, and only when at
                            // least one file landed in it.
                            Process.Start(folderPath);
                        }
                    }
                    else
                    {
                        // Until the mail is sent, the pasted screenshots stay on disk and listed,
                        // so a later submit attaches them again.
                        List<string> pastedFiles = tempFileList.GetRange(0, isSent ? 0 : pastedCount);
                        // Example: 2 screenshots and 1 zip, not sent. The first 2 entries are set
                        // aside, the zip is deleted, and the 2 screenshots are listed again. If
                        // the mail was sent, the range is empty and all three files are deleted.
                        tempFileList.RemoveRange(0, pastedFiles.Count);
                        DeleteTempFile();
                        tempFileList.AddRange(pastedFiles);
                    }
                }
            }
        }

        /// <summary>
        /// Appends the dropped file paths to the box. The Copy effect set in DragEnter is the only
        /// case accepted.
        /// </summary>
        private void acb_OtherAttachment_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Effect == DragDropEffects.Copy)
            {
                String[] files = (String[])e.Data.GetData(DataFormats.FileDrop, false);
                int fileCount = files.Length;

                if (fileCount > 0)
                {
                    // Adds a ';' only when the existing text lacks one. Example: "a.log" plus
                    // dropped b and c becomes "a.log;b;c;".
                    acb_OtherAttachment.Text += (acb_OtherAttachment.Text.Length > 0 && !acb_OtherAttachment.Text.EndsWith(";") ? ";" : "") + String.Join(";", files) + ";";
                }
            }
        }

        /// <summary>
        /// Shows the copy cursor only for file drops, which makes the DragDrop check on Copy pass.
        /// </summary>
        private void acb_OtherAttachment_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        // Process keyboard input
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Capture screenshots when copied to the basket and pasted
            if (keyData == (Keys.Control | Keys.V))
            {
                // Get the image from the clipboard
                Image image = Clipboard.GetImage();

                // If the clipboard has an image
                if (image != null)
                {
                    // Create a new file name, save the image to a temporary folder
                    String filename = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                    // The GUID name keeps each screenshot's path unique in the shared temp folder.
                    image.Save(filename);
                    // Registered as a temp file so it is deleted once the mail is sent, or moved
                    // into the save folder when sending fails.
                    tempFileList.Add(filename);

                    // Connect the file to the TextBox, separated by ';'
                    acb_OtherAttachment.Text += (acb_OtherAttachment.Text.Length > 0 && !acb_OtherAttachment.Text.EndsWith(";") ? ";" : "") + filename + ";";

                    // Return false if you don't need to process this keyboard
                    return false;
                }
            }

            // For other keyboard inputs, process them as before.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds and sends the mail synchronously. Exceptions go to the caller, and the caller
        /// disposes the attachments.
        /// </summary>
        public void email_send(List<Attachment> pathList)
        {
            MailMessage mail = new MailMessage();
            // MailAddress throws for text that is not a valid address. The caller shows that as a
            // failed request.
            mail.From = new MailAddress(meb_Email.Text);
            mail.To.Add("support@helpdesk.example");
            mail.Subject = "Support request";
            // The body starts with the name in angle brackets, followed by a blank line and then
            // the description.
            mail.Body = "<" + txt_FirstName.Text + " " + txt_LastName.Text + ">" + Environment.NewLine + Environment.NewLine + tbc_Descr.Text;

            if (pathList != null && pathList.Count > 0)
            {
                foreach (var item in pathList)
                {
                    mail.Attachments.Add(item);
                }
            }

            // On port 587 with EnableSsl set, SmtpClient upgrades the connection with STARTTLS
            // before sending the credentials.
            SmtpClient smtp = new SmtpClient("smtp.mail.example", 587);
            smtp.Credentials = new NetworkCredential("<SMTP_USER>", "<SMTP_PASSWORD>");
            smtp.EnableSsl = true;
            smtp.Send(mail);
        }

        //When the input value changes, return the color of the Border to the default
        private void meb_Email_TextChanged(object sender, EventArgs e)
        {
            // Before the first submit there is no saved colour to restore, so changes are ignored.
            if (defaultBorderColor == Color.Empty)
            {
                return;
            }

            // This handler is shared by four fields, so the sender's type decides which border
            // property to reset. RadTextBoxControl exposes BorderColor directly instead of
            // Border.ForeColor.
            if (sender is Telerik.WinControls.UI.RadTextBox)
            {
                ((Telerik.WinControls.UI.RadTextBox)sender).TextBoxElement.Border.ForeColor = defaultBorderColor;
            }
            else if (sender is Telerik.WinControls.UI.RadMaskedEditBox)
            {
                ((Telerik.WinControls.UI.RadMaskedEditBox)sender).MaskedEditBoxElement.Border.ForeColor = defaultBorderColor;
            }
            else if (sender is Telerik.WinControls.UI.RadTextBoxControl)
            {
                ((Telerik.WinControls.UI.RadTextBoxControl)sender).TextBoxElement.BorderColor = defaultBorderColor;
            }
        }

        /// <summary>
        /// Makes both attachment boxes read-only from the keyboard.
        /// </summary>
        private void Disable_Attachment_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is swallowed except Ctrl+V (which lets the screenshot paste through) and
            // Ctrl+Delete.
            if (e.Control == false || (e.KeyValue != (char)Keys.V && e.KeyValue != (char)Keys.Delete))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Copies the chosen top-level files into a fresh GUID folder, then zips it. Returns the
        /// zip path, or "" when the directory is missing, no file qualified or zipping failed.
        /// Subdirectories are not included.
        /// </summary>
        private string CompressionDirectory(string directoryPath, int maxDays = 7)
        {
            // Create a. zip file with the same name as the target directory and return the file path of the comp
            DirectoryInfo targetPath = new DirectoryInfo(directoryPath);

            if (!targetPath.Exists)
            {
                return "";
            }

            // maxDays 0 means every file; any other value keeps files newer than the cut-off.
            bool isAllFiles = (maxDays == 0);
            // The cut-off counts back from the directory's own last write time, not from now.
            // Example: with 7, only files written in the 7 days before the folder last changed are
            // copied.
            DateTime lastTime = targetPath.LastWriteTime.AddDays(-1 * maxDays);

            string tempPath = Path.GetTempPath() + Guid.NewGuid().ToString();

            // 임시 폴더 생성
            Directory.CreateDirectory(tempPath);

            // 임시폴더 복사
            bool isExist = false;

            foreach (FileInfo finfo in targetPath.GetFiles())
            {
                // Copy errors other than a full disk are swallowed, so that file is simply left
                // out.
                if (isAllFiles || finfo.LastWriteTime > lastTime)
                {
                    try
                    {
                        File.Copy(finfo.FullName, tempPath + @"\" + finfo.Name, true);
                        isExist = true;
                    }
                    catch (Exception ex)
                    {
                        // A full disk removes the partial copy and aborts the whole submit through
                        // DiskFullException.
                        if (CheckDiskFullException(ex))
                        {
                            // If there is an error in copying on the disk, the temporary folder is deleted and a DiskFullException is thrown.
                            Directory.Delete(tempPath, true);
                            throw new DiskFullException();
                        }
                    }
                }
            }

            // If no file was copied, no zip is made and "" is returned.
            if (!isExist)
            {
                return "";
            }

            // 압축파일 이름 조정
            string zipName = targetPath.Name;
            // A folder named "Logs" takes its parent's name. Example: …\MyApp\Logs produces
            // MyApp_<ticks>.zip.
            if (zipName == "Logs")
            {
                zipName = targetPath.Parent.Name;
            }

            // 압축파일 생성
            try
            {
                // The UTC tick count keeps repeated zips of the same folder from colliding in the
                // temp folder.
                string zipPath = Path.GetTempPath() + zipName + "_" + DateTime.UtcNow.Ticks.ToString() + ".zip";
                ZipFile.CreateFromDirectory(tempPath, zipPath);

                // 임시폴더 삭제
                Directory.Delete(tempPath, true);
                return zipPath;
            }
            catch (Exception ex)
            {
                if (CheckDiskFullException(ex))
                {
                    // When there is an error exception on the disk, the temporary folder is deleted and a DiskFullException is thrown.
                    Directory.Delete(tempPath, true);
                    throw new DiskFullException();
                }
            }

            // Reached only when zipping failed for a reason other than a full disk.
            return "";
        }

        /// <summary>
        /// Deletion errors are ignored, and the list is cleared anyway, so any file that could not
        /// be deleted is no longer tracked.
        /// </summary>
        private void DeleteTempFile()
        {
            if (tempFileList != null && tempFileList.Count > 0)
            {
                foreach (string filePath in tempFileList)
                {
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch
                        {

                        }
                    }
                }

                // Clearing is what lets the submit handler re-add only the screenshots after this
                // call.
                tempFileList.Clear();
            }
        }

        /// <summary>
        /// Gathers the temp files and user files into one new folder for manual sending. Returns
        /// its path, or "" when nothing was placed in it.
        /// </summary>
        private string MakeAttachmentFileFolder()
        {
            // Temporary folder path = system temporary folder + "RequestSupport_Attachment" + Time
            string rootFolderPath = Path.GetTempPath();
            string subFolderName = "RequestSupport_Attachment_";
            // The name uses local time down to the second, so two saves within the same second
            // share one folder.
            string tempPath = rootFolderPath + subFolderName + DateTime.Now.ToString("yyyyMMdd_HHmmss");

            // Create a temporary folder
            Directory.CreateDirectory(tempPath);

            bool isExist = false;

            // 임시폴더에 파일 이동
            if (tempFileList != null && tempFileList.Count > 0)
            {
                foreach (string filePath in tempFileList)
                {
                    FileInfo finfo = new FileInfo(filePath);
                    if (finfo.Exists)
                    {
                        try
                        {
                            string newFilePath = tempPath + @"\" + finfo.Name;
                            // Temp files are moved rather than copied, so they leave the temp
                            // folder and cannot be deleted later.
                            File.Move(filePath, newFilePath);
                            isExist = true;
                        }
                        catch
                        {

                        }
                    }
                }

                tempFileList.Clear();
            }

            if (addFileList != null && addFileList.Count > 0)
            {
                foreach (string filePath in addFileList)
                {
                    FileInfo finfo = new FileInfo(filePath);
                    if (finfo.Exists)
                    {
                        try
                        {
                            string newFilePath = tempPath + @"\" + finfo.Name;
                            // Copy does not overwrite, so a second file with the same name fails
                            // into the empty catch and only the first is kept.
                            File.Copy(filePath, newFilePath);
                            isExist = true;
                        }
                        catch
                        {

                        }
                    }
                }

                // Both lists end up empty, so a later submit starts with no tracked files.
                addFileList.Clear();
            }

            if (isExist)
            {
                return tempPath;
            }

            return "";
        }

        /// <summary>
        /// Matches only the two disk-space HResults, so other I/O errors fall through to each
        /// caller's own handling.
        /// </summary>
        private bool CheckDiskFullException(Exception e)
        {
            return (
                e.HResult == unchecked((int)0x80070027) //0x80070027 System.IO.IOException: There is insufficient disk space.
                || e.HResult == unchecked((int)0x80070070) //0x80070070 System.IO.IOException: There is not enough space on the disk.
                );
        }

        /// <summary>
        /// Checks the drive that holds directoryPath, found through its root such as "C:\".
        /// </summary>
        private bool IsFreeSpaceDisk(string directoryPath, long minGigabyte = 1)
        {
            // The long operand keeps the product from overflowing: 1 becomes 1,073,741,824 bytes.
            long minDiskSpace = minGigabyte * 1024 * 1024 * 1024;
            DirectoryInfo finfo = new DirectoryInfo(directoryPath);
            DriveInfo driveInfo = new DriveInfo(finfo.Root.Name);

            // The test is strictly greater, so exactly 1 GB free counts as not enough.
            return (driveInfo.AvailableFreeSpace > minDiskSpace);
        }
    }
}
