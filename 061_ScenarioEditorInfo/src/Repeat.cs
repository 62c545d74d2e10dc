/*
 * Holds repeat settings: an end item number, seconds and times both as ints and as strings, a type
 * string, and start, end and increment index values that default to 0. An optional UserStructer
 * sits behind its own flag.
 */
namespace ScenarioEditorInfo
{
    public class Repeat
    {
        public int endItemNum { get; set; }
        public int forSeconds { get; set; }
        public int repeatTimes { get; set; }

        public string forSecondsString { get; set; }
        public string repeatTimesString { get; set; }

        public string repeatType { get; set; }

        public bool useIndex { get; set; }

      
        public int startIndex { get; set; }

      
        public int endIndex { get; set; }

     
        public int incrementIndex { get; set; }

        public bool useUserVariable { get; set; }
        public UserStructer userStructure { get; set; }
    }
}
