/*
 * Carries a plugin's returned values as a list of Argument parameters.
 */
using System.Collections.Generic;

using Specification.Structure;

namespace Specification
{
    public class ProcessPluginReturnValue
    {
        public List<Argument> parameters { get; set; }
    }
}
