using Bellero;

namespace Next.Tutorial
{
	/// <summary>
	/// Loads the character creation's models ahead while the opening demo plays. The character
	/// creation here loads its models itself, so none is loaded ahead.
	/// </summary>
	public class CCCharacterModelPreLoader : BelleroBehaviour
	{
		public class Traits : BasicTraits
		{
			public override string GameObjectName
			{
				get { return "CCCharacterModelPreLoader"; }
			}
		}

		public void PreLoadStart()
		{
		}
	}
}
