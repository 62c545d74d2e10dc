/*
 * Pairs a result message with an isNotSave flag, which the constructor leaves false.
 */
namespace net.beltero.bsl.utils
{
	public struct ValidataMessage
	{
		public string resultMessage;
		public bool isNotSave;

		public ValidataMessage (string message)
		{
			this.resultMessage = message;
			isNotSave = false;
		}
	}
}
