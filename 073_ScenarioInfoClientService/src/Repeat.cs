/*
 * Configures a repeat operation. It holds a repeatType string, a count and a duration as both
 * integers and strings, an optional index range with start, end and increment, and an optional
 * UserStructer. The constructor sets the defaults, and Clone copies the UserStructer separately so
 * the copy can be edited on its own.
 */
using ScenarioInfoClientService.PCScenarioService;
using System;
using UserVariableControl;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// Repeat operation 
    /// </summary>
    public class Repeat : ICloneable
    {
        public object Clone()
        {
            Repeat clone = (Repeat)MemberwiseClone();
            // MemberwiseClone would leave both objects on one UserStructer, so a non-null one is
            // replaced by the object its own Clone returns.
            if(userStructure != null)
            {
                clone.userStructure = (UserStructer)userStructure.Clone();
            }
            return clone;
        }

        /// <summary>
        /// The defaults describe one repetition by count: repeatType is the name of
        /// RepeatType.Times, repeatTimes, startIndex and incrementIndex are 1, endItemNum is -1,
        /// and the index is unused. forSeconds and endIndex stay 0.
        /// </summary>
        public Repeat()
        {
            repeatType = RepeatType.Times.ToString();
            endItemNum = -1;
            incrementIndex = 1;

            startIndex = 1;
            repeatTimes = 1;
            useIndex = false;
        }

        public int endItemNum
        {
            get;
            set;
        }

        public int forSeconds
        {
            get;
            set;
        }

        public int repeatTimes
        {
            get;
            set;
        }

        public string forSecondsString
        {
            get;
            set;
        }

        public string repeatTimesString
        {
            get;
            set;
        }

        public string repeatType
        {
            get;
            set;
        }

        public bool useIndex
        {
            get;
            set;
        }

        public int startIndex
        {
            get;
            set;
        }

        public int endIndex
        {
            get;
            set;
        }

        public int incrementIndex
        {
            get;
            set;
        }

        public bool isShownAdv
        {
            get;
            set;
        }

        public bool useUserVariable
        {
            get;
            set;
        }

        public UserStructer userStructure
        {
            get;
            set;
        }
    }
}
