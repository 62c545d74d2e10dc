namespace ScenarioInfoClientService.ScheduleService
{
    /// <summary>A measurement schedule of the MeasurementScheduleService (nothing reads its members).</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://measurementschedule.webservice.argos.beltero.net/xsd")]
    public class MeasurementSchedule
    {
    }
}
