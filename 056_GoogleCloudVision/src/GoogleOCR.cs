/*
 * Runs Google Cloud Vision text detection on an image given as a file path, stream, byte array,
 * URI or Bitmap, and every input form ends in one private method. That method builds a credential,
 * either from a JSON file set through setGoogleCredentialInfo or from an embedded resource. It
 * then opens a gRPC channel and client and sends a text-detection request with optional language
 * hints and a ten-second timeout. Each word whose box is at least minSize tall is appended to the
 * returned string, stored in a shared rectangle list and raised through the textFound event. The
 * rectangle list is cleared on every call, so getSearchArea reflects only the latest detection.
 */
using Google.Api.Gax;
using Google.Api.Gax.Grpc;
using Google.Apis.Auth.OAuth2;
using Google.Cloud.Vision.V1;
using Grpc.Auth;
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace GoogleCloudVision
{
    public class GoogleOCR
    {
        /// <summary>
        /// Receives each accepted word's text and its bounding box in image pixels.
        /// </summary>
        public delegate void TextFound(String text, Rectangle rect);

        public event TextFound textFound;

        private String googleCredentialPath = string.Empty;
        /// <summary>
        /// Minimum box height in pixels that a word needs to be reported; the default of 0 accepts
        /// every box of non-negative height.
        /// </summary>
        private int minSize;
        /// <summary>
        /// Once true, credentials come from the file at googleCredentialPath instead of the
        /// embedded resource string.
        /// </summary>
        private bool isNewGoogleOcr = false;
        public List<String> languageHints;
        public GoogleOCR(int minSize = 0)
        {
            this.minSize = minSize;

        }

        public void setLanguageHint(List<string> languageHints)
        {
            this.languageHints = languageHints;
        }

        public String GetTextAtImageByFilePath(String imageFilePath)
        {
            var image = Google.Cloud.Vision.V1.Image.FromFile(imageFilePath);
            return GetTextAtImage(image);
        }

        public String GetTextAtImageByStream(Stream imageStream)
        {
            var image = Google.Cloud.Vision.V1.Image.FromStream(imageStream);
            return GetTextAtImage(image);
        }

        public String GetTextAtImageByByte(Byte[] imageBYte)
        {
            var image = Google.Cloud.Vision.V1.Image.FromBytes(imageBYte);
            return GetTextAtImage(image);
        }

        public String GetTextAtImageByUri(String imageUri)
        {
            var image = Google.Cloud.Vision.V1.Image.FromUri(imageUri);
            return GetTextAtImage(image);
        }

        public String GetTextAtImageByBitmap(Bitmap bitmapImage)
        {
            var convertTobyte = ImageToByte(bitmapImage);
            return GetTextAtImageByByte(convertTobyte);
        }


        /// <summary>
        /// Encodes the image through ImageConverter so it can be sent as a byte array.
        /// </summary>
        public Byte[] ImageToByte(System.Drawing.Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (Byte[])converter.ConvertTo(img, typeof(Byte[]));
        }

        /// <summary>
        /// Call this before any detection method to use a file credential; the file is read again
        /// on every request.
        /// </summary>
        public void setGoogleCredentialInfo(string path)
        {
            isNewGoogleOcr = true;
            this.googleCredentialPath = path;
        }

        private String GetTextAtImage(Google.Cloud.Vision.V1.Image image)
        {

            String resultText = "";

            GoogleCredential credential;
            if (isNewGoogleOcr)
            {

                credential = GoogleCredential.FromJson(File.ReadAllText(googleCredentialPath)).CreateScoped(Google.Cloud.Vision.V1.ImageAnnotatorClient.DefaultScopes);
            }
            else
            {

                credential = GoogleCredential.FromJson(Resource1.GoogleOCRCredentials).CreateScoped(Google.Cloud.Vision.V1.ImageAnnotatorClient.DefaultScopes);
            }
            var channel = new Channel(Google.Cloud.Vision.V1.ImageAnnotatorClient.DefaultEndpoint.ToString(), credential.ToChannelCredentials());
            var client = Google.Cloud.Vision.V1.ImageAnnotatorClient.Create(channel);
            ImageContext imageContext = null;
            // A null context sends no language hints, which leaves the language to the service.
            if (languageHints != null && languageHints.Count > 0)
            {
                imageContext = new ImageContext();
                foreach (var hint in languageHints)
                {
                    imageContext.LanguageHints.Add(hint);

                }


            }
            // A request that runs past ten seconds is abandoned by the client.
            var timeout = CallSettings.FromCallTiming(CallTiming.FromExpiration(Expiration.FromTimeout(new TimeSpan(0, 0, 10))));
            var textAnnotation = client.DetectText(image, imageContext, 0, timeout);

            if (textAnnotation.Count > 0)//전체 결과
            {
                Console.WriteLine(textAnnotation[0].Description);
            }


            searchResult.Clear();

            // Index 0 holds the whole detected text, so the loop starts at 1 to visit only the
            // individual words.
            for (int i = 1; i < textAnnotation.Count; i++)
            {
                // Vertices 0 and 2 are treated as the top-left and bottom-right corners; for
                // (10,20) and (50,35) the height is 15 and the width is 40.
                var height = textAnnotation[i].BoundingPoly.Vertices[2].Y - textAnnotation[i].BoundingPoly.Vertices[0].Y;

                if (height >= minSize)
                {
                    var width = textAnnotation[i].BoundingPoly.Vertices[2].X - textAnnotation[i].BoundingPoly.Vertices[0].X;
                    Point point = new Point(textAnnotation[i].BoundingPoly.Vertices[0].X, textAnnotation[i].BoundingPoly.Vertices[0].Y);
                    Size size = new Size(width, height);
                    Rectangle rect = new Rectangle(point, size);
                    searchResult.Add(rect);
                    // Words are joined with no separator between them.
                    resultText += textAnnotation[i].Description;
                    if (textFound != null)
                    {
                        textFound(textAnnotation[i].Description, rect);
                    }
                }



            }
            return resultText;
        }

        private List<Rectangle> searchResult = new List<Rectangle>();

        /// <summary>
        /// Returns the live list, which the next detection call clears and refills.
        /// </summary>
        public List<Rectangle> getSearchArea()
        {
            return searchResult;
        }

    }
}
