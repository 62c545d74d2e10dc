/*
 * Sends an image to an OCR HTTP service and turns the returned text boxes into a string,
 * rectangles and events. Each public image entry point turns its input into a byte array and hands
 * it to GetTextAtImage, while GetTextLocationAtImage runs the same steps to search for one text.
 * Both post the bytes through RequestEasyOCR to get a task id (three tries at most, 1 s apart),
 * then poll ResultEasyOCR up to five times, 1 s apart, until the status is SUCCESS. Boxes tall
 * enough for minSize go into the shared searchResult list, which each run clears first, so
 * getSearchArea reflects only the latest call. All waits block the calling thread.
 */
using net.beltero.bsl.utils;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Security;

namespace EasyOCRLibrary
{
    public class EasyOCRClient
    {
        private string apiHost = "";
        private string apiToken = "";

        /// <summary>
        /// Filled by the latest GetTextAtImage or GetTextLocationAtImage run and handed out as the
        /// same list by getSearchArea, so a caller holding it sees it cleared and refilled by the
        /// next run.
        /// </summary>
        List<Rectangle> searchResult = new List<Rectangle>();
        /// <summary>
        /// Minimum box height in pixels; with the default 0 every box with a non-negative height is
        /// kept.
        /// </summary>
        private int minSize;

        /// <summary>
        /// Built once from apiHost; the paths in ConstEasyOCRApiUrl are resolved relative to this
        /// base.
        /// </summary>
        private RestClient client;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="host"></param>
        /// <param name="token"></param>
        /// <param name="minSize"></param>
        public EasyOCRClient(string host = "", string token = "", int minSize = 0)
        {
            apiHost = host;
            apiToken = token;
            this.minSize = minSize;

            // The check is a case-sensitive substring match on the host string, and only such
            // hosts change the ServicePointManager settings.
            if(!string.IsNullOrWhiteSpace(host) && host.Contains("https") )
            {
                SetEnabledSSLValidationFail();
            }

            
            // apiHost is the base address only; the token is added to each POST path in
            // RequestEasyOCR.
            client = new RestClient(apiHost);
        }

        /// <summary>
        /// Sets static ServicePointManager state that affects every HttpWebRequest in the
        /// application domain, not just this client: the callback accepts a server certificate only
        /// when SslPolicyErrors is None, and TLS 1.2 becomes the only enabled protocol.
        /// </summary>
        public void SetEnabledSSLValidationFail()
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.ServerCertificateValidationCallback = (e, f, g, h) => { return h == SslPolicyErrors.None; };
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="imageFilePath"></param>
        /// <returns></returns>
        public string GetTextAtImageByFilePath(string imageFilePath)
        {
            // Image.FromFile keeps the file locked until the image is disposed; the using block
            // releases it once the bytes exist.
            using (var image = Image.FromFile(imageFilePath))
            {
                return GetTextAtImage(ImageToByte(image));
            }   
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="imageStream"></param>
        /// <returns></returns>
        public string GetTextAtImageByStream(Stream imageStream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Copies from the stream's current position, so a stream already read to its end
                // gives an empty array.
                imageStream.CopyTo(ms);
                return GetTextAtImage(ms.ToArray());
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="imageByte"></param>
        /// <returns></returns>
        public string GetTextAtImageByByte(byte[] imageByte)
        {
            return GetTextAtImage(imageByte);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bitmapImage"></param>
        /// <returns></returns>
        public string GetTextAtImageByBitmap(Bitmap bitmapImage)
        {
            byte[] imageBytes = ImageToByte(bitmapImage);
            return GetTextAtImageByByte(imageBytes);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public byte[] ImageToByte(Image img)
        {
            // ImageConverter encodes the image into bytes whose format depends on the image, while
            // RequestEasyOCR always declares them as image/jpeg.
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

        // EasyOCR 서버로 OCR 요청
        /// <summary>
        /// 
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        private string RequestEasyOCR(byte[] imageBytes)
        {
            // With apiToken "abc" the path is "/ocr?api_token=abc"; the token is concatenated as
            // is, without URL encoding.
            var request = new RestRequest(ConstEasyOCRApiUrl.PostRequestOCR + apiToken, Method.POST);

            request.RequestFormat = DataFormat.Json;

            request.AddFileBytes("file", imageBytes, "imageFileName", "image/jpeg");


            // OCR 요청 : Post 방식
            try
            {
                IRestResponse response = client.Execute(request);

                // Any status other than 200, including other 2xx codes, counts as failure; the
                // empty string is what the callers retry on.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    var message = response.Content;
                    Logger.Info("RequestEasyOCR Failure : {0}, {1}, {2}", response.ErrorMessage,
                        response.StatusCode,
                        JsonConvert.SerializeObject(message));
                    return "";
                }

                // EasyOcr request responses
                EasyOcrTaskResponseData data = JsonConvert.DeserializeObject<EasyOcrTaskResponseData>(response.Content);

                // A body without task_id gives null, which the callers' IsNullOrWhiteSpace check
                // treats like a failure.
                return data.task_id;
            }
            catch (Exception e)
            {
                // Network and JSON errors are logged and turned into an empty id, so callers never
                // see the exception.
                Logger.Info("RequestEasyOCR Exception : {0}", e.ToString());

                return "";
            }

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public EasyOcrTaskResultResponseData.TaskResponse ResultEasyOCR(string taskId)
        {
            // OCR 결과 반환 (get 방식)
            var subUrl = ConstEasyOCRApiUrl.GetTaskOCR + taskId;//"/tasks/"

            // taskId is appended unescaped: "/tasks/" plus "42" gives "/tasks/42".
            var request = new RestRequest(subUrl, Method.GET);

            request.RequestFormat = DataFormat.Json;

            try
            {
                IRestResponse response = client.Execute(request);

                // A non-200 reply gives null, which the polling loops treat like a task still
                // pending and poll again.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    var message = response.Content;
                    Logger.Info("ResultEasyOCR Failure : {0}, {1}, {2}", response.ErrorMessage,
                        response.StatusCode,
                         JsonConvert.SerializeObject(message));
                    return null;
                }

                /*
                 * OCR 결과 반환 명세
                 * {
                    task_id: "둥게",
                    task_status: "SUCCESS",
                    task_result: {
                        use_cache: true,
                        processing_time: "Time : 0.8809 / 0.0011",
                        error: "NONE",
                        traceback: "NONE",
                        text: "검색결과",
                        results: {
                            ocr_results: [
                                text:
                            ]
                        }
                    }
                }
                */
                var data = JsonConvert.DeserializeObject<EasyOcrTaskResultResponseData.TaskResponse>(response.Content);

                // Returned even when task_status is not yet SUCCESS; the caller decides whether to
                // keep polling.
                return data;
            }
            catch (Exception e)
            {
                Logger.Info("ResultEasyOCR Exception : {0}", e.ToString());

                return null;
            }

        }


        /// <summary>
        /// Raised synchronously once per kept box, only from GetTextAtImage, with the box's text
        /// and rectangle; GetTextLocationAtImage never raises it.
        /// </summary>
        public delegate void TextFound(string text, Rectangle rect);
        public event TextFound textFound;


        /// <summary>
        /// 
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        private string GetTextAtImage(byte[] imageBytes)
        {
            var taskId = "";

            // request : 최대 3회 요청
            for (int t = 3; t > 0; --t)
            {
                // After each failed try, including the third, the thread sleeps 1 s, so a total
                // failure costs about 3 s plus request time.
                taskId = RequestEasyOCR(imageBytes);

                if (!string.IsNullOrWhiteSpace(taskId))
                    break;

                // OCR 요청 전송 오류시, 1sec 대기 후, 재시도
                System.Threading.Thread.Sleep(1000);
            }

            if (string.IsNullOrWhiteSpace(taskId))
                return "";


            // 결과 반환 받아오기 (최대 채크 회수 : 5 다시 시도시 5초 대기 : 요청 후 최소 5초 이상은 소요)

            // /Results/OCR/ 파일에 에이전트가 채크하여 결과값 처리해야 하므로 
            // 결과값이 없어도 5초 까지 반환함.

            EasyOcrTaskResultResponseData.TaskResponse ocrResultResponseData = null;

            bool bCompleted = false;

            // The 1 s sleep also follows the fifth unfinished poll, so a task that never reaches
            // SUCCESS returns "" after about 5 s plus request time.
            for (int i = 5; 0 < i; --i)
            {
                ocrResultResponseData = ResultEasyOCR(taskId);

                // Exact, case-sensitive comparison; a null response short-circuits before
                // task_status is read.
                if ((ocrResultResponseData != null) && (ocrResultResponseData.task_status.Equals("SUCCESS"))) { 
                    bCompleted = true;
                    break;
                }

                System.Threading.Thread.Sleep(1000);
            }

            // 결과 반환 요청은 없었지만? 상태확인 번호는 생성되었으므로.
            // 화면 인식 팝업이 떴을수 있으니 체크되면 바로 에이전트로 체크하여야 함.
            if (!bCompleted)
                return "";

            int width = 0;
            int height = 0;

            Rectangle searchArea = new Rectangle();
            Point resultPoint = new Point();

            String str = "";

            searchResult.Clear();

            // After SUCCESS, task_result, results and ocr_results must all be present; each box is
            // read with corner 0 as top-left and corner 2 as bottom-right.
            foreach (var ocrresult in ocrResultResponseData.task_result.results.ocr_results)
            {
                // Example: points [[10,20],[90,20],[90,44],[10,44]] give height 44-20=24 and width
                // 90-10=80, so with minSize 20 the box becomes Rectangle(10,20,80,24).
                height = ocrresult.points[2][1] - ocrresult.points[0][1];

                // Shorter boxes are skipped entirely: no rectangle, no text and no event.
                if (height >= minSize)
                {
                    width = ocrresult.points[2][0] - ocrresult.points[0][0];

                    resultPoint = new Point(ocrresult.points[0][0], ocrresult.points[0][1]);
                    Size size = new Size(width, height);

                    searchArea = new Rectangle(resultPoint, size);

                    searchResult.Add(searchArea);

                    // Texts are joined with no separator, so "AB" then "CD" gives "ABCD".
                    str = str + ocrresult.text;

                    // 찾은 텍스트 Event로 던짐
                    if (textFound != null)
                        textFound(ocrresult.text, searchArea);
                }
            }

            // No boxes, or all filtered out, returns "", the same value as a request or polling
            // failure.
            return str;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bitmapImage"></param>
        /// <param name="findText"></param>
        /// <param name="resultLocation"></param>
        /// <param name="resultString"></param>
        /// <returns></returns>
        public bool GetTextLocationAtImage(Bitmap bitmapImage, string findText, out Point resultLocation, out string resultString)
        {
            // Set first so every false return leaves an empty string and Point(0,0).
            resultString = "";
            resultLocation = new Point();

            byte[] imageBytes = ImageToByte(bitmapImage);

            var taskId = "";

            // request : 최대 3회 요청
            for (int t = 3; t > 0; --t)
            {
                // Same three-try request and five-poll wait as GetTextAtImage, repeated here
                // inline.
                taskId = RequestEasyOCR(imageBytes);

                if (!string.IsNullOrWhiteSpace(taskId))
                    break;

                // OCR 요청 전송 오류시, 1sec 대기 후, 재시도
                System.Threading.Thread.Sleep(1000);
            }

            if (string.IsNullOrWhiteSpace(taskId))
                return false;


            // 결과 반환 받아오기 (최대 채크 회수 : 5 다시 시도시 5초 대기 : 요청 후 최소 5초 이상은 소요)

            // /Results/OCR/ 파일에 에이전트가 채크하여 결과값 처리해야 하므로 
            // 결과값이 없어도 5초 까지 반환함.

            EasyOcrTaskResultResponseData.TaskResponse ocrResultResponseData = null;

            bool bCompleted = false;

            for (int i = 5; 0 < i; --i)
            {
                ocrResultResponseData = ResultEasyOCR(taskId);

                if ((ocrResultResponseData != null) && (ocrResultResponseData.task_status.Equals("SUCCESS")))
                {
                    bCompleted = true;
                    break;
                }

                System.Threading.Thread.Sleep(1000);
            }

            // 결과 반환 요청은 없었지만? 상태확인 번호는 생성되었으므로.
            // 화면 인식 팝업이 떴을수 있으니 체크되면 바로 에이전트로 체크하여야 함.
            if (!bCompleted)
                return false;

            int width = 0;
            int height = 0;

            Rectangle searchArea = new Rectangle();
            Point resultPoint = new Point();

            
            searchResult.Clear();

            // Stops at the first matching box, so searchResult and resultString then hold only the
            // boxes up to and including the match.
            foreach (var ocrresult in ocrResultResponseData.task_result.results.ocr_results)
            {
                height = ocrresult.points[2][1] - ocrresult.points[0][1];

                if (height >= minSize)
                {
                    width = ocrresult.points[2][0] - ocrresult.points[0][0];

                    resultPoint = new Point(ocrresult.points[0][0], ocrresult.points[0][1]);
                    Size size = new Size(width, height);

                    searchArea = new Rectangle(resultPoint, size);

                    searchResult.Add(searchArea);

                    // Every kept text gets a trailing ", ", e.g. "OK, Cancel, ".
                    resultString += (ocrresult.text + ", ");

                    // 찾는 텍스트와 일치하는지 확인
                    if (findText.Equals(ocrresult.text))
                    {
                        // Centre of the matched box with integer division: box (10,20,80,24) gives
                        // (50,32).
                        resultLocation.X = resultPoint.X + width / 2;
                        resultLocation.Y = resultPoint.Y + height / 2;
                        
                        return true;
                    }
                }
            }

            
            // Without an exact match among kept boxes, resultString still lists every kept text.
            return false;
        }

        /// <summary>
        /// Returns the internal list itself, not a copy, so it changes on the next OCR call.
        /// </summary>
        public List<Rectangle> getSearchArea() {
            return searchResult;
        }
    }
}
