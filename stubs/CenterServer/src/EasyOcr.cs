// EasyOCR API of the center stand-in (030 EasyOCRClient): POST /ocr?api_token=<token> with the image in the
// multipart field "file" answers {"task_id"}; GET /tasks/<task_id> answers the task with the words read, each with
// its four corner points. The OCR is done by the Tesseract stand-in (Debian's tesseract command, English).
// Also the Tesseract trained data that 026 OCRTrainedDataUtil downloads (TessdataUrl http://127.0.0.1:<port>/data/file/tessdata):
// GET /data/file/tessdata/<file> answers the file of that name in <data folder>/tessdata/ (present when the server starts).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Tesseract;

namespace CenterServer
{
    static partial class Program
    {
        static void AddEasyOcrRoutes()
        {
            Routes["POST /ocr"] = EasyOcrRequest;
            if (Directory.Exists(PathOf("tessdata")))
                foreach (string file in Directory.GetFiles(PathOf("tessdata")))
                    Routes["GET /data/file/tessdata/" + Path.GetFileName(file)] = _ => new RawAnswer { ContentType = "application/octet-stream", Body = File.ReadAllBytes(file) };
        }

        static object EasyOcrRequest(Request r)
        {
            if (string.IsNullOrEmpty(r.Context.Request.QueryString["api_token"]))
                throw new ApiError(401, "unauthorized", "api_token is required");
            if (!r.Parts().TryGetValue("file", out var file))
                throw new ApiError(400, "invalid_request", "file part is required");
            string taskId = Guid.NewGuid().ToString("N");
            var started = DateTime.UtcNow;
            var results = new List<object>();
            string text = "";
            using (var stream = new MemoryStream(file))
            using (var image = new Bitmap(stream))
            using (var engine = new TesseractEngine(null, "eng", EngineMode.Default))
            using (var page = engine.Process(image, PageSegMode.SparseText))
            using (var words = page.GetIterator())
            {
                words.Begin();
                do
                {
                    if (string.IsNullOrWhiteSpace(words.GetText(PageIteratorLevel.Word)) || !words.TryGetBoundingBox(PageIteratorLevel.Word, out var b))
                        continue;
                    var points = new[] { new[] { b.X1, b.Y1 }, new[] { b.X1 + b.Width, b.Y1 }, new[] { b.X1 + b.Width, b.Y1 + b.Height }, new[] { b.X1, b.Y1 + b.Height } };
                    results.Add(new { points, text = words.GetText(PageIteratorLevel.Word) });
                } while (words.Next(PageIteratorLevel.Word));
                text = page.GetText().Trim();
            }
            var task = new
            {
                task_id = taskId,
                task_status = "SUCCESS",
                task_result = new
                {
                    use_cache = false,
                    processing_time = string.Format("Time : {0:0.0000}", (DateTime.UtcNow - started).TotalSeconds),
                    error = "NONE",
                    traceback = "NONE",
                    text,
                    results = new { ocr_results = results },
                },
            };
            Routes["GET /tasks/" + taskId] = _ => task;
            return new { task_id = taskId };
        }
    }
}
