/*
 * Passes nonempty command-line arguments to ExecuteManager, which decrypts them and may start the
 * agent process.
 */
namespace ArgosExecuteScenarioManager
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                ExecuteManager mgr = new ExecuteManager(args);
                mgr.Start();
            }
        }
    }
}
