using Next.Resume;

namespace Next
{
	/// <summary>
	/// アリーナ戦の記録: the target a side chose, kept on that side of the record beside its action
	/// patterns (ResumeData.Recorder) so that a replay selects it again.
	/// </summary>
	public static class BattleRecorder
	{
		public static void TargetRecordHelper(CharacterCtrl target, bool isPlayerSide)
		{
			var side = BattleUtility.Instance.Recorder.History.players[isPlayerSide ? 0 : 1];
			string targetIndex = target == null ? "-1" : target.Status.Index.ToString();
			side.action.Add(new ResumeData.Action(nameof(TargetRecordHelper), string.Empty, string.Empty, targetIndex,
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty));
		}
	}
}
