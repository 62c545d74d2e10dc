/*
 * Runs text detection on images through the Cloud Vision client and returns the recognized words
 * as one string, while recording the box of each kept word. Every public entry point turns its
 * input (file path, stream, bytes, URI or Bitmap) into a Vision image. Both detection paths open a
 * new gRPC channel from GetCredentialChannel, whose JSON credentials come either from the file
 * given to SetCredential or from an embedded resource. Both detection paths clear and refill the
 * shared searchResult list, so getSearchArea reflects only the most recent call. SetCredential
 * must be called before detection for file credentials to take effect.
 */
using Google.Api.Gax;
using Google.Api.Gax.Grpc;
using Google.Cloud.Vision.V1;
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Grpc.Core;
using Google.Apis.Auth.OAuth2;
using Grpc.Auth;

namespace GoogleCloudVision
{
    public class GoogleOCR
    {
        /// <summary>
        /// Minimum box height in pixels; words shorter than this are skipped and neither recorded
        /// nor added to the text. The default 0 keeps every box whose height is not negative.
        /// </summary>
        private int minSize;
        private string googleCredentialPath = string.Empty;
        /// <summary>
        /// Set only by SetCredential; makes GetCredentialChannel read the credential file instead
        /// of the embedded resource.
        /// </summary>
        private bool isNewGoogleOcr = false;

        /// <summary>
        /// Boxes of the words kept by the last detection call, written by both detection methods.
        /// </summary>
        List<Rectangle> searchResult = new List<Rectangle>();

        public List<string> languageHints = null;
        public GoogleOCR(int minSize = 0)
        {
            this.minSize = minSize;
        }
        public void setLanguageHint (List<string> languageHints)
        {
            this.languageHints = languageHints;
        }
        public string GetTextAtImageByFilePath(string imageFilePath)
        {
            Google.Cloud.Vision.V1.Image image = Google.Cloud.Vision.V1.Image.FromFile(imageFilePath);
            return GetTextAtImage(image);

        }
        public string GetTextAtImageByStream(Stream imageStream)
        {

            Google.Cloud.Vision.V1.Image image = Google.Cloud.Vision.V1.Image.FromStream(imageStream);
            return GetTextAtImage(image);
        }
        public string GetTextAtImageByByte(byte[] imageBYte)
        {
            Google.Cloud.Vision.V1.Image image = Google.Cloud.Vision.V1.Image.FromBytes(imageBYte);
            return GetTextAtImage(image);
        }
        public string GetTextAtImageByUri(string imageUri)
        {
            Google.Cloud.Vision.V1.Image image = Google.Cloud.Vision.V1.Image.FromUri(imageUri);
            return GetTextAtImage(image);
        }
        public string GetTextAtImageByBitmap(Bitmap bitmapImage)
        {
            Byte[] bytes = ImageToByte(bitmapImage);            
            return GetTextAtImageByByte(bytes);
        }
        /// <summary>
        /// Encodes the image to bytes with ImageConverter so it can be sent as Vision image
        /// content.
        /// </summary>
        public byte[] ImageToByte(System.Drawing.Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
        
        private string GetTextAtImage(Google.Cloud.Vision.V1.Image image)
        {
            string resultString = "";
            ImageAnnotatorClient client = ImageAnnotatorClient.Create(GetCredentialChannel());
            ImageContext context = null;
            // A context is built only when at least one hint exists; otherwise a null context is
            // sent with the request.
            if (languageHints != null && languageHints.Count > 0)
            {
                context = new ImageContext();
                foreach (string s in languageHints)
                {
                    context.LanguageHints.Add(s);
                }
            }
            // Each request gets a 10-second deadline.
            CallSettings settings = CallSettings.FromCallTiming(CallTiming.FromExpiration(Expiration.FromTimeout(TimeSpan.FromSeconds(10))));
            var textAnnotations = client.DetectText(image, context, 0, settings);
            searchResult.Clear();
            // Starts at 1 because the first text annotation covers the whole detected text; the
            // rest are individual words.
            for (int i = 1; i < textAnnotations.Count; i++)
            {
                // Height and width come from vertex 0 (top-left) and vertex 2 (bottom-right);
                // vertices (10,20) and (60,44) give a 50x24 box.
                var height = textAnnotations[i].BoundingPoly.Vertices[2].Y - textAnnotations[i].BoundingPoly.Vertices[0].Y;
                if (height < minSize)
                    continue;
                var width = textAnnotations[i].BoundingPoly.Vertices[2].X - textAnnotations[i].BoundingPoly.Vertices[0].X;
                var point = new Point(textAnnotations[i].BoundingPoly.Vertices[0].X, textAnnotations[i].BoundingPoly.Vertices[0].Y);
                var size = new Size(width, height);
                Rectangle rectangle = new Rectangle(point, size);
                searchResult.Add(rectangle);

                // Words are joined with no separator, so "Hello" and "World" come back as
                // "HelloWorld".
                resultString = resultString + textAnnotations[i].Description;
            }

            return resultString;

        }
        private Google.Cloud.Vision.V1.Image GetImage(Bitmap bitmapImage)
        {
            Byte[] bytes = ImageToByte(bitmapImage);
            Google.Cloud.Vision.V1.Image image = Google.Cloud.Vision.V1.Image.FromBytes(bytes);
            return image;
        }
        /// <summary>
        /// Returns true at the first word exactly equal to findText, with resultLocation set to
        /// that box's center; language hints are not applied here. On a match, searchResult holds
        /// only the boxes up to that word.
        /// </summary>
        public bool GetTextLocationAtImage(Bitmap bitmapImage, string findText, out Point resultLocation, out string resultString)
        {
            resultString = "";
            resultLocation = new Point();
            Google.Cloud.Vision.V1.Image image = GetImage(bitmapImage);
            ImageAnnotatorClient client = ImageAnnotatorClient.Create(GetCredentialChannel ());
            CallSettings settings = CallSettings.FromCallTiming(CallTiming.FromExpiration(Expiration.FromTimeout(TimeSpan.FromSeconds(10))));
            var textAnnotations = client.DetectText(image, null, 0, settings);
            searchResult.Clear();
            
            for (int i = 1; i < textAnnotations.Count; i++)
            {
                var height = textAnnotations[i].BoundingPoly.Vertices[2].Y - textAnnotations[i].BoundingPoly.Vertices[0].Y;
                if (height < minSize)
                    continue;
                var width = textAnnotations[i].BoundingPoly.Vertices[2].X - textAnnotations[i].BoundingPoly.Vertices[0].X;
                var point = new Point(textAnnotations[i].BoundingPoly.Vertices[0].X, textAnnotations[i].BoundingPoly.Vertices[0].Y);
                var size = new Size(width, height);
                Rectangle rectangle = new Rectangle(point, size);
                searchResult.Add(rectangle);

                // Each kept word is followed by ", ", so resultString lists words up to and
                // including a match.
                resultString = resultString + textAnnotations[i].Description + ", ";
                if (findText.Equals (textAnnotations[i].Description))
                {
                    // Integer division gives the center: a box at (10,20) sized 50x24 yields
                    // (35,32).
                    resultLocation.X = point.X + width / 2;
                    resultLocation.Y = point.Y + height / 2;
                    return true;
                }
            }            
            return false;
        }
        public List<Rectangle> getSearchArea()
        { 
           
            // Returns the live list itself, which the next detection call clears.
            return searchResult;
        }
        private Channel GetCredentialChannel()
        {
            string jsonFile = string.Empty;
            if (isNewGoogleOcr == true)
            {
                jsonFile = System.IO.File.ReadAllText(googleCredentialPath);
            }
            else
            {
                jsonFile = Resource.GoogleOCRCredentials;
            }
            // Credentials are scoped to the Vision default scopes, and the channel targets the
            // client's default endpoint.
            GoogleCredential credential = GoogleCredential.FromJson(jsonFile).CreateScoped(ImageAnnotatorClient.DefaultScopes);
            return new Channel(ImageAnnotatorClient.DefaultEndpoint.ToString(), credential.ToChannelCredentials());
        }

        public void SetCredential (string path)
        {
            isNewGoogleOcr = true;
            googleCredentialPath = path;
            
        }
       
    }
}
