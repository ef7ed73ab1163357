namespace Boot
{
	public partial class Booter
	{
		/// <summary>
		/// A step of the boot; Booter runs it through IInitializerForOnlyOnce and
		/// IInitializerForMoreThanOnce.
		/// </summary>
		public interface IInitializer
		{
		}
	}
}
