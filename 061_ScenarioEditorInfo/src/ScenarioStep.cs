using System.Collections.Generic;

namespace ScenarioEditorInfo
{
    /// <summary>
    /// One step (or function) of the scenario JSON as the runner reads it: its operations in items.
    /// </summary>
    public class ScenarioStep
    {
        public enum TimeoutActionType
        {
            Stop,
            ErrorAction,
        }

        public int index { get; set; }
        public int order { get; set; }
        public string name { get; set; }
        public List<ScenarioItem> items { get; set; }
        public int timeOut { get; set; }
        public bool useTimeOut { get; set; }
        public TimeoutActionType timeoutActionType { get; set; }
    }

    public class OrderScenarioStep : IComparer<ScenarioStep>
    {
        public int Compare(ScenarioStep x, ScenarioStep y)
        {
            return x.order.CompareTo(y.order);
        }
    }

    public class OrderScenarioItem : IComparer<ScenarioItem>
    {
        public int Compare(ScenarioItem x, ScenarioItem y)
        {
            return x.order.CompareTo(y.order);
        }
    }
}
