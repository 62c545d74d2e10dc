/*
 * Holds an argument specification: option and parameter Argument lists plus the is_shown_adv flag,
 * serialized under the property names.
 */
using System.Collections.Generic;

using Newtonsoft.Json;


using Microsoft.Win32;


using Specification.Structure;

namespace Specification
{
    public class SpecificationObject
    {
        public List<Argument> options { get; set; }

        public List<Argument> parameters { get; set; }

        public bool is_shown_adv { get; set; }

    }

}
