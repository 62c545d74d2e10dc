using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("BeldeTix")]
[assembly: AssemblyCompany("BeldeTix")]
[assembly: AssemblyProduct("BeldeTix")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyInformationalVersion("1.0.0.0")]
