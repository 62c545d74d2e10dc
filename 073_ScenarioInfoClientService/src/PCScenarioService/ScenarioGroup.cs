/*
 * Holds a scenario group's id and name as two public string fields.
 */
namespace ScenarioInfoClientService.PCScenarioService
{
    public class ScenarioGroup
    {
        public string id;
        public string name;
    }
}
