/*
 * Declares no fields; its only constructor is internal and takes no arguments.
 */
namespace RealtimeCommunication.Battle
{
	public class YourHostArgument
	{
		internal YourHostArgument()
		{
		}
	}
}
