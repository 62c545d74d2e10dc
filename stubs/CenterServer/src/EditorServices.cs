// Stand-in for the center's services the scenario editor (073) and the runner's image loader (061) use:
//   FileServerService uploadArgosScenarioFileWithData / uploadArgosScreenshotImageFileWithImage (SOAP, in Qms.cs's
//   endpoint) keep the image as file/ScenarioImage/<fileName>.png (the server adds .png), served back by
//   GET /data/file/ScenarioImage/<fileName>.png (ScenarioImageHost http://127.0.0.1:<port>/data/file).
//   MeasurementScheduleService (SOAP) answers from schedule/<companyCode>/: scenarios.json (getRegisteredScenario),
//   schedules.json (registerMeasurementSchedule keeps, getMeasurementSchedule gives), state.json (getMeasurementState),
//   account.json (getCompanyAccountState), timetable.json (getMeasureTimeTable); schedule/pairs/<siteCode>.json
//   (getAvailableUXRobotPair).
//   time_offset (seconds, optional): the center's clock runs that far from this machine's (GET /api/PAM/time).
using System;
using System.IO;
using ScenarioInfoClientService.ScheduleService;

namespace CenterServer
{
    static partial class Program
    {
        static void AddEditorServices()
        {
            AddSoapService("MeasurementScheduleService.MeasurementScheduleServiceHttpSoap11Endpoint", typeof(MeasurementScheduleService), typeof(MeasurementScheduleSoap));
            string images = PathOf("file", "ScenarioImage");
            if (Directory.Exists(images))
                foreach (string file in Directory.GetFiles(images)) ServeScenarioImage(Path.GetFileName(file));
            Routes["GET /api/PAM/time"] = r => new RestApiClient.ManagerResponseData.CommonResponse { status = 200, data = (long)(DateTime.UtcNow.AddSeconds(
                File.Exists(PathOf("time_offset")) ? double.Parse(File.ReadAllText(PathOf("time_offset"))) : 0) - new DateTime(1970, 1, 1)).TotalMilliseconds };
        }

        static string KeepScenarioImage(string fileName, byte[] data)
        {
            string name = Path.GetFileName(fileName) + (fileName.EndsWith(".png") ? "" : ".png");
            Directory.CreateDirectory(PathOf("file", "ScenarioImage"));
            File.WriteAllBytes(PathOf("file", "ScenarioImage", name), data);
            ServeScenarioImage(name);
            return "Success";
        }

        static void ServeScenarioImage(string name) =>
            Routes["GET /data/file/ScenarioImage/" + name] = r => new RawAnswer { ContentType = "image/png", Body = File.ReadAllBytes(PathOf("file", "ScenarioImage", name)) };

        static partial class FileServerSoap
        {
            static string uploadArgosScenarioFileWithData(string fileName, byte[] imageData) => KeepScenarioImage(fileName, imageData);
            static string uploadArgosScreenshotImageFileWithImage(string fileName, byte[] imageData) => KeepScenarioImage(fileName, imageData);
        }

        static class MeasurementScheduleSoap
        {
            static MeasurementScenario[] getRegisteredScenario(string companyCode) => Load<MeasurementScenario[]>("schedule", companyCode, "scenarios.json");

            static string registerMeasurementSchedule(string companyCode, MeasurementSchedule[] schedules)
            {
                Save(schedules, "schedule", companyCode, "schedules.json");
                return "success";
            }

            static MeasurementSchedule[] getMeasurementSchedule(string companyCode) => Load<MeasurementSchedule[]>("schedule", companyCode, "schedules.json");
            static MeasurementStatus getMeasurementState(string companyCode, DateTime? from, bool fromSpecified, DateTime? to, bool toSpecified) => Load<MeasurementStatus>("schedule", companyCode, "state.json");
            static AccountState getCompanyAccountState(string companyCode) => Load<AccountState>("schedule", companyCode, "account.json");
            static MeasurementTimeData[] getMeasureTimeTable(string companyCode, int pairCode, bool pairCodeSpecified, long startTimestamp, bool startTimestampSpecified, long endTimestamp, bool endTimestampSpecified) =>
                Load<MeasurementTimeData[]>("schedule", companyCode, "timetable.json");
            static UXRobotPair[] getAvailableUXRobotPair(int siteCode, bool siteCodeSpecified) => Load<UXRobotPair[]>("schedule", "pairs", siteCode + ".json");
        }
    }
}
