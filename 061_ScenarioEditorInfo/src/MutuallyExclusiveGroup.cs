/*
 * Groups lists of option and parameter names under one required flag, and both lists start null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ScenarioEditorInfo
{
    public class MutuallyExclusiveGroup
    {
        public bool required;
        public List<string> options;
        public List<string> parameters;
    }
}
