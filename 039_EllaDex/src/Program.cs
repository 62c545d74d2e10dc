/*
 * Entry point: exits without arguments, otherwise passes them to UploadManager and runs its
 * upload-or-delete command.
 */
using net.beltero.bsl.utils;

namespace EllaDex
{
    public class Program
    {
        static void Main(string[] args)
        {
            if(args.Length == 0)
            {
                return;
            }

            UploadManager uploadManager = new UploadManager(args);
            uploadManager.StartImageUploader();
        }
    }
}
