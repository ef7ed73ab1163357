/*
 * Applies the drain-tree unlock reply to gv.Instance.UserData. success merges the returned drain
 * trees and items through the ByMove merges. error passes the same parsed lists to OptionallySet
 * setters, so even a failed request refreshes local state from whatever the server sent back.
 */
namespace Network
{
	// Response クラス定義
	public class SkillOpenDrainTreeResponse : ResponseBase
	{
		public override void success( HttpRequestCompleteCallback Complete, DefaultHttpRequest.DefaultField Field, System.Collections.Generic.Dictionary<string, object> Response )
		{
			// The drain trees are merged before the items, and Complete follows both.
			gv.Instance.UserData.MergeDrainTreeByMove( Utils.ModelUserMethods.ParseToDrainTreeList( "drain_tree", Response ) ).MergeItemByMove( Utils.ModelUserMethods.ParseToItemList( "item", Response ) );
			Complete();
		}
		public override void error( HttpRequestCompleteCallback Complete, string ErrorCode, DefaultHttpRequest.DefaultField Field, System.Collections.Generic.Dictionary<string, object> Response )
		{
			// Setters are used here instead of merges, so whatever this call stores comes straight
			// from the error body.
			gv.Instance.UserData.OptionallySetDrainTreeList( Utils.ModelUserMethods.ParseToDrainTreeList( "drain_tree", Response ) ).OptionallySetItemList( Utils.ModelUserMethods.ParseToItemList( "item", Response ) );
			Complete();
		}
	}
}
