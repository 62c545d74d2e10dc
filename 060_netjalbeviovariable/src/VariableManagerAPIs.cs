/*
 * Holds the relative paths of the variable service's read, convert and write endpoints.
 */
namespace net.jalbevio.variable
{
	public class VariableManagerAPIs
	{
		public const string get_variable = "/api/v1.0/var/variables?path=";
		public const string post_variableTextGet = "/api/v1.0/var/convert";
		public const string post_setVariable = "/api/v1.0/var/variables";
	}
}
