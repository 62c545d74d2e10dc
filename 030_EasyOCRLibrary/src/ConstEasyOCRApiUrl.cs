using System.Threading.Tasks;

namespace EasyOCRLibrary
{
    /// <summary>
    /// Relative API paths appended to the host given to the client constructor.
    /// </summary>
    public class ConstEasyOCRApiUrl
    {
        // GET: Task Result
        public const string GetTaskOCR = "/tasks/";

        // POST : EasyOCR 이미지 OCR 요청하기
        public const string PostRequestOCR = "/ocr?api_token=";

    }
}
