/*
 * Re-encodes a JPEG or PNG through WPF imaging codecs to set its Title, Subject and Comment
 * metadata, and returns the result as a new MemoryStream positioned at its start. The format comes
 * from the suffix of the imageFormat argument, not from the file's contents. An unrecognized
 * format gets no decoder, so the input comes back unchanged. Only the first frame is kept.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace net.beltero.bsl.utils
{
    public class ImageUtil
    {
        #region Stream을 파일로 열기
        /// <summary>
        /// Opens for reading and writing with FileShare.None, so no other handle can open the file
        /// while it is being read.
        /// </summary>
        private Stream FileOpen(string path)
        {
            return File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
        }
        #endregion

        #region 이미지 타입 매핑
        /// <summary>
        /// Case-insensitive suffix test: "jpg" and "photo.JPEG" give JPG, "png" gives PNG, and
        /// "gif" gives UNDEFINED.
        /// </summary>
        private K_ImageType GetImageType(string imageFormat)
         {
            //확장자를 통해 이미지 타입 찾아냄 (대소문자 구분 X)
            if( imageFormat.EndsWith("jpg", System.StringComparison.InvariantCultureIgnoreCase)
                || imageFormat.EndsWith("jpeg", System.StringComparison.InvariantCultureIgnoreCase))
            {
                return K_ImageType.JPG;
            }
            else if(imageFormat.EndsWith("png", System.StringComparison.InvariantCultureIgnoreCase))
            {
                return K_ImageType.PNG;
            }

            return K_ImageType.UNDEFINED;
        }
        #endregion

        #region Decoder 변환
        // 이미지 타입에 맞는 Decoder 반환
        private BitmapDecoder GetBitmapDecoder(Stream input, K_ImageType type)
        {
            if (type == K_ImageType.JPG)
            {
                // OnLoad decodes the whole image right away, so the frame stays usable after the
                // path overload closes the source stream.
                return new JpegBitmapDecoder(input, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            }
            else if (type == K_ImageType.PNG)
            {
                return new PngBitmapDecoder(input, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Encoder 변환
        // 이미지 타입에 맞는 Encoder 반환
        private BitmapEncoder GetBitmapEncoder(K_ImageType type)
        {
            if (type == K_ImageType.JPG)
            {
                return new JpegBitmapEncoder();
            }
            else if (type == K_ImageType.PNG)
            {
                return new PngBitmapEncoder();
            }
            else
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// The caller owns the returned stream and must dispose it; the source file on disk is not
        /// rewritten.
        /// </summary>
        public Stream AddMetaInfo(string imagePath , string metaTitle, string metaSubject = "", string metaComment = "", string imageFormat = "jpg" )
        {
            Stream result = null;
            using (Stream input = FileOpen(imagePath))
            {
                result = AddMetaInfo(input, metaTitle, metaSubject, metaComment, imageFormat);
                if (result == input)
                {
                    // An unknown format comes back unchanged: its bytes are copied before the file closes.
                    result = new MemoryStream();
                    input.Seek(0, SeekOrigin.Begin);
                    input.CopyTo(result);
                    result.Seek(0, SeekOrigin.Begin);
                }
            }
            return result;
        }   
        
        // Metadata 추가하기
        public Stream AddMetaInfo(Stream input , string metaTitle, string metaSubject = "", string metaComment = "", string imageFormat = "jpg" )
        {
            //이미지 타입 구하기
            K_ImageType imageType = GetImageType(imageFormat);

            //디코더 구하기 (image sharing 을 이용한 벤치마킹과 동일하게 PreservePixelFormat 사용 )
            BitmapDecoder decoder = GetBitmapDecoder(input, imageType);

            // For unknown formats the input is returned unchanged; the path overload then returns
            // a copy of it.
            if (decoder == null) return input;

            //bitmapFrame 구하기
            BitmapFrame bitmapFrame = decoder.Frames[0];

            //metadata 구하기            
            BitmapMetadata bitmapMetadata = (BitmapMetadata)bitmapFrame.Metadata.Clone();
            // The edits go to a clone of the decoded frame's metadata, which is then attached to
            // the new frame. Even the empty-string defaults overwrite any existing subject or
            // comment.
            bitmapMetadata.Title = metaTitle;
            bitmapMetadata.Subject = metaSubject;
            bitmapMetadata.Comment = metaComment;

            //인코더 구하기
            BitmapEncoder encoder = GetBitmapEncoder(imageType);
            if (encoder == null) return input;


            //인코더 frame 추가하기
            encoder.Frames.Add(BitmapFrame.Create(bitmapFrame, bitmapFrame.Thumbnail, bitmapMetadata, bitmapFrame.ColorContexts));

            //result
            Stream result = new MemoryStream();
            // Seek back to 0 so the caller reads the encoded image from its first byte.
            encoder.Save(result);
            result.Seek(0, SeekOrigin.Begin);
            return result;
        }
    }
}
