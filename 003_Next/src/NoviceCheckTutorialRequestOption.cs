using Network;

namespace Next
{
	/// <summary>Marks a request sent while a novice might still be in a tutorial (the gasha list).</summary>
	public class NoviceCheckTutorialRequestOption : RequestOption
	{
	}
}
