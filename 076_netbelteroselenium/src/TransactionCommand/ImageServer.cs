using System;
using System.Drawing;
using net.beltero.bsl.utils;
using ScenarioEditorInfo;

namespace net.beltero.selenium.TransactionCommand
{
    /// <summary>The scenario's compare images: read from the local image folder, fetched from the file server when missing.</summary>
    public class ImageServer : IDisposable
    {
        private LoadCompareImageFromServer loader;
        private bool isHttps;

        public ImageServer(bool isHttps = false)
        {
            this.isHttps = isHttps;
        }

        public Bitmap ReadCompareImage(string fileName)
        {
            if (loader == null) loader = new LoadCompareImageFromServer(isHttps);
            Bitmap image = loader.ReadCompareImage(fileName);
            if (image == null && !string.IsNullOrEmpty(fileName))
            {
                try
                {
                    loader.LoadImage(fileName);
                    image = loader.ReadCompareImage(fileName);
                }
                catch (Exception ex)
                {
                    Logger.Info("ReadCompareImage {0} : {1}", fileName, ex.Message);
                }
            }
            return image;
        }

        public void Dispose()
        {
            if (loader != null) loader.Dispose();
            loader = null;
        }
    }
}
