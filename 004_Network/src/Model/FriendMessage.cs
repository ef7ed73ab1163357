/*
 * Maps one friend message between a dictionary record, a row of text columns, and back.
 * createFriendMessage builds an instance from a dictionary: it reads the scalar fields through
 * ModelsHelper.TryGetValue and each "profile" entry through Friend.createFriend. serialize and
 * createTable flatten the message. They write numbers as decimal text and the Profile list as one
 * JSON string built from each Friend's createTable output, and deserialize reverses that row form
 * with long.Parse and MiniJSON. Profile must be non-null before serialize or createTable, so an
 * instance from the bare constructor needs createFriendMessage or deserialize first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;
using ModelsUtil;

namespace Model
{
public class FriendMessage : ModelBase
{
	
	#region Constants
	public static class Constants
	{
		public const string TableName = "friend_message";
	}
	#endregion
	public FriendMessage ()
	{
	}

	/// <summary>
	/// Returns the same literal as Constants.TableName, so the two must be changed together.
	/// </summary>
	public override string TableName
	{
		get { return "friend_message" ; }
	}
	public long FromUserId
	{
		get;
		set;
	}
	public string Name
	{
		get;
		set;
	}
	public string Message
	{
		get;
		set;
	}
	public long ChatStampId
	{
		get;
		set;
	}
	public string InsertDate
	{
		get;
		set;
	}
	public List<Friend> Profile
	{
		get;
		set;
	}
	/// <summary>
	/// Numeric values go through Convert.ToInt64, so a null from the helper becomes 0. "profile" is
	/// read by direct index and must be a List&lt;object&gt;; otherwise the as-cast yields null and
	/// the loop throws NullReferenceException.
	/// </summary>
	public static FriendMessage createFriendMessage(IDictionary<string,object> param)
	{
		var dbModel = new FriendMessage();
		
		dbModel.FromUserId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "from_user_id"));
		dbModel.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
		dbModel.Message = Convert.ToString(ModelsHelper.TryGetValue(param, "message"));
		dbModel.ChatStampId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "chat_stamp_id"));
		dbModel.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
		
		dbModel.Profile = new List<Friend>();
		foreach (var elm in param["profile"] as List<object>)
		{
			dbModel.Profile.Add(Friend.createFriend(elm as Dictionary<string, object>));
		}
		return dbModel;
	}

	/// <summary>
	/// The Param argument is not read; the list is rebuilt here with one TEXT column per key that
	/// serialize writes, in the same order.
	/// </summary>
	protected override void setSchema (List<Schema> Param)
	{
		var schemas = new List<Schema>();
		schemas.Add(new Schema("TEXT", "from_user_id"));
		schemas.Add(new Schema("TEXT", "name"));
		schemas.Add(new Schema("TEXT", "message"));
		schemas.Add(new Schema("TEXT", "chat_stamp_id"));
		schemas.Add(new Schema("TEXT", "insert_date"));
		schemas.Add(new Schema("TEXT", "profile"));
		base.setSchema(schemas);
	}
	public override List<Column> serialize ()
	{
		var profile_list = new List<object>();
		foreach (var elm in Profile)
		{
			profile_list.Add( elm.createTable() );
		}

		var columns = new List<Column>();
		columns.Add(new Column("from_user_id", FromUserId.ToString()));
		columns.Add(new Column("name", Name));
		columns.Add(new Column("message", Message));
		columns.Add(new Column("chat_stamp_id", ChatStampId.ToString()));
		columns.Add(new Column("insert_date", InsertDate));
		// The whole Profile list is stored as one JSON array string, which deserialize decodes
		// back into Friend objects.
		columns.Add (new Column ("profile",MiniJSON.Json.Serialize(profile_list)));
		return base.serialize(columns);
	}
	/// <summary>
	/// base.deserialize runs first. Each numeric column must hold decimal text: "42" gives 42,
	/// while a null or non-numeric value makes long.Parse throw.
	/// </summary>
	public override void deserialize(Hashtable param)
	{
		base.deserialize(param);

		FromUserId = long.Parse((string)param["from_user_id"]);
		Name = (string)param["name"];
		Message = (string)param["message"];
		ChatStampId = long.Parse((string)param["chat_stamp_id"]);
		InsertDate = (string)param["insert_date"];
	
		Profile = new List<Friend>();
		// Each decoded JSON object is copied into a Hashtable so that Friend.deserialize receives
		// the same row shape this model receives.
		foreach (var elm in MiniJSON.Json.Deserialize((string)param["profile"]) as List<object>)
		{
			var profile = new Friend();
			profile.deserialize(new Hashtable(elm as IDictionary));
			Profile.Add(profile);
		}
	}
	/// <summary>
	/// Holds the same keys and text values as serialize, returned as a dictionary instead of Column
	/// objects. This is the same form the Friend entries above supply for the profile JSON.
	/// </summary>
	public Dictionary<string,object> createTable ()
	{
		var table = new Dictionary<string,object>();
		List<object> profile_list = new List<object>();
		foreach (var elm in Profile)
		{
			profile_list.Add( elm.createTable() );
		}
		table.Add("from_user_id",FromUserId.ToString());
		table.Add("name",Name);
		table.Add("message",Message);
		table.Add("chat_stamp_id",ChatStampId.ToString());
		table.Add("insert_date",InsertDate);
		table.Add ("profile",MiniJSON.Json.Serialize(profile_list));
		return table;
	}
}
}
