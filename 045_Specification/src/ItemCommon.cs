/*
 * Defines a holder whose only member is a list of Argument parameters.
 */
using System.Collections.Generic;

using Specification.Structure;

namespace Specification
{
    public class ItemCommon
    {
        public List<Argument> parameters { get; set; }
    }
}
