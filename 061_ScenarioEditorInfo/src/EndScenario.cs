/*
 * An empty class with no members, so only its type carries meaning.
 */
namespace ScenarioEditorInfo
{
	public class EndScenario
    {
    }
}
