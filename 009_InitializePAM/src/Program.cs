/*
 * Runs the service cleanup once and prints the resulting process exit code.
 */
using net.beltero.bsl.utils;
using System;

namespace InitializePAM
{
    class Program
    {
        static void Main(string[] args)
        {
            InitPam initPam = new InitPam();
            // Success maps to exit code 1, failure to 0.
            Environment.ExitCode = initPam.InitPamService() ? 1 : 0;
            System.Console.WriteLine("Environment.ExitCode :{0}", Environment.ExitCode);
        }
    }
}
