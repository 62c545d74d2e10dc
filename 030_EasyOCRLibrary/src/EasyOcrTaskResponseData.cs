namespace EasyOCRLibrary
{
    // EasyOCR 서버 OCR 요청 결과 post : /ocr?api_token={api_token}(32자)
    public class EasyOcrTaskResponseData
    {
        /// <summary>
        /// Null or empty when the server omits it, which the client treats as a failed request.
        /// </summary>
        public string task_id;
    }
}
