// Strongly typed access to CommandDef.resx: the remote commands the client runs, name -> command line
// format (run with "cmd /c" in the PAM folder, {0}.. filled from the command's arguments).
namespace com.jalbevio.command_client
{
    internal class CommandDef
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("com.jalbevio.command_client.CommandDef", typeof(CommandDef).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
