/*
 * Holds a name and a version as two settable strings, with no checks or behaviour of its own.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;


using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using ScenarioInfoClientService;

namespace ScenarioInfoClientService.PCScenarioService {
    public class PluginVerion {
        /// <summary>
        /// Both properties stay null until a caller sets them.
        /// </summary>
        public String name {get;set;}
        public String version {get;set;}
    }
}
