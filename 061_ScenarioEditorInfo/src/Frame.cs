/*
 * Holds one URL string and has no behavior.
 */
namespace ScenarioEditorInfo
{
	public class Frame
	{
		public string URL { get; set; }
	}
}
