/*
 * Shapes that Json.NET fills from the task poll reply: a task status wrapping a result whose
 * ocr_results each carry text, a confidence string and corner points.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EasyOCRLibrary
{
    // Easy Task Result
    // EasyOCR 서버 OCR 요청 결과 : get : /tasks/{task_id}
    public class EasyOcrTaskResultResponseData
    {
        public class TaskResponse
        {
            public string task_id;
            /// <summary>
            /// The client compares this with "SUCCESS"; any other value counts as unfinished.
            /// </summary>
            public string task_status;
            public TaskResult task_result;
        }

        public class TaskResult
        {
            public EasyOcrResult results;
            public string text;
            public bool use_cache;
            public string processing_time;
            public string error;
            public string traceback;
        }

        public class EasyOcrResult
        {
            public EasyOcrResultDetail[] ocr_results;
        }

        public class EasyOcrResultDetail
        {
            /// <summary>
            /// Each element is an [x, y] pair; the client reads elements 0 and 2, so every box
            /// needs at least three points.
            /// </summary>
            public List<int>[] points;
            public string text;
            public string confidence;
        }

    }
}
