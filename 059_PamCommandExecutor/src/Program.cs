/*
 * Entry point: passes the raw arguments to CommandExecutorManager and runs the chosen command.
 */
namespace PamCommandExecutor
{
    class Program
    {
        static void Main(string[] args)
        {
            CommandExecutorManager ceMan = new CommandExecutorManager(args);
            ceMan.StartCommand();
        }
    }
}
