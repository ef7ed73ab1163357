/*
 * Maps a rival record between three shapes: the dictionary read by createRival and the nested
 * constructors, the all-TEXT column list that serialize builds for the base class, and the
 * Hashtable that deserialize reads back. The nested User, Party and Party.Character types each
 * have a constructor for the incoming form, createTable to write themselves as string-valued
 * dictionaries, and deserialize to read those dictionaries back. The user and party lists are
 * stored as JSON text in single columns. Each party's characters are JSON text again inside that,
 * so reading a row back must undo two levels of encoding.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using System;
using ModelsUtil;
using UnityLibs;

namespace Model {

/// <summary>
/// Every numeric field is held as a long and written out as its decimal string, and user_id is the
/// only column declared as a key.
/// </summary>
public class Rival : ModelBase {

public Rival() {
}

public override string TableName {
get {
return "rival";
}
}
public long UserId { get; set; }

public long WinArenaPoint { get; set; }

public long WinCount { get; set; }

public long LoseCount { get; set; }

public List<User> UserList { get; set; }

public List<Party> PartyList { get; set; }

public long ArenaPoint { get; set; }

/// <summary>
/// Builds a rival from the incoming form, in which user_list and party hold lists of element
/// dictionaries rather than JSON text. Scalars go through Convert.ToInt64, so a null value becomes
/// 0 and a numeric string such as "42" becomes 42.
/// </summary>
public static Rival createRival(IDictionary<string, System.Object> param) {
Rival entity = new Rival();
entity.UserId = Convert.ToInt64(param.TryGetValue("user_id"));
entity.WinArenaPoint = Convert.ToInt64(param.TryGetValue("win_arena_point"));
entity.WinCount = Convert.ToInt64(param.TryGetValue("win_count"));
entity.LoseCount = Convert.ToInt64(param.TryGetValue("lose_count"));
entity.UserList = new List<User>();
// This key is read with the indexer, not TryGetValue, so with a Dictionary a missing key throws
// KeyNotFoundException. A value that is not a List<object> makes the as-cast null, and the foreach
// then throws NullReferenceException.
foreach (var list in param["user_list"] as List<object>)
{
entity.UserList.Add(new User(list as Dictionary<string, object>));
}
entity.PartyList = new List<Party>();
foreach (var list in param["party"] as List<object>)
{
entity.PartyList.Add(new Party(list as Dictionary<string, object>));
}
entity.ArenaPoint = Convert.ToInt64(param.TryGetValue("arena_point"));
return entity;
}

/// <summary>
/// The Param argument is ignored and the schema is rebuilt here. Every column is TEXT, which
/// matches serialize writing each value as a string, and user_id carries the primary-key attribute.
/// </summary>
protected override void setSchema (List<Schema> Param) {
List<Schema> SchemaList = new List<Schema>();
SchemaList.Add(new Schema("TEXT", "user_id", Schema.Attribute.Primary_Key));
SchemaList.Add(new Schema("TEXT", "win_arena_point"));
SchemaList.Add(new Schema("TEXT", "win_count"));
SchemaList.Add(new Schema("TEXT", "lose_count"));
SchemaList.Add(new Schema("TEXT", "user_list"));
SchemaList.Add(new Schema("TEXT", "party"));
SchemaList.Add(new Schema("TEXT", "arena_point"));
base.setSchema(SchemaList);
}

/// <summary>
/// Users and parties are first turned into dictionaries by their own createTable, then each list is
/// JSON-encoded into one TEXT column. Column names here must match setSchema and deserialize
/// exactly, because the three are tied together only by these strings.
/// </summary>
public override List<Column> serialize() {
List<object> user_List = new List<object>();
foreach (var list in this.UserList)
{
user_List.Add(list.createTable());
}
List<object> party_List = new List<object>();
foreach (var list in this.PartyList)
{
party_List.Add(list.createTable());
}
List<Column> column = new List<Column>();
column.Add(new Column("user_id", this.UserId.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("win_arena_point", this.WinArenaPoint.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("win_count", this.WinCount.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("lose_count", this.LoseCount.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("user_list", MiniJSON.Json.Serialize(user_List),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("party", MiniJSON.Json.Serialize(party_List),Column.ConditionType.None,Column.ConjuctionType.None));
column.Add(new Column("arena_point", this.ArenaPoint.ToString(),Column.ConditionType.None,Column.ConjuctionType.None));
 return base.serialize(column); }

/// <summary>
/// Reads the stored form, where every value must be a string. A non-string value fails the cast,
/// and long.Parse throws on null, on non-numeric text, or on a value outside the long range.
/// </summary>
public override void deserialize(System.Collections.Hashtable param) {
base.deserialize(param);
this.UserId = long.Parse((string)param["user_id"]);
this.WinArenaPoint = long.Parse((string)param["win_arena_point"]);
this.WinCount = long.Parse((string)param["win_count"]);
this.LoseCount = long.Parse((string)param["lose_count"]);
this.UserList = new List<User>();
        // user_list is parsed from JSON text, and each element dictionary goes to
        // User.deserialize, which expects string values as User.createTable wrote them.
        foreach (var list in MiniJSON.Json.Deserialize((string)param["user_list"]) as List<object>)
        {
            User entity = new User();
            entity.deserialize(list as Dictionary<string, object>);
            this.UserList.Add(entity);
        }
this.PartyList = new List<Party>();
        // Each party entry's character value is still JSON text after this parse, and
        // Party.deserialize decodes it as the second level.
        foreach (var list in MiniJSON.Json.Deserialize((string)param["party"]) as List<object>)
        {
            Party entity = new Party();
            entity.deserialize(list as Dictionary<string, object>);
            this.PartyList.Add(entity);
        }
this.ArenaPoint = long.Parse((string)param["arena_point"]);
 return; }

/// <summary>
/// Produces the same string encoding as serialize, but as a dictionary of the shape the nested
/// types' createTable methods also return.
/// </summary>
public Dictionary<string, object> createTable() {
Dictionary<string, object> table = new Dictionary<string, object>();
List<object> userList = new List<object>();
foreach (var list in this.UserList)
{
userList.Add(list.createTable());
}
List<object> partyList = new List<object>();
foreach (var list in this.PartyList)
{
partyList.Add(list.createTable());
}
table.Add("user_id", this.UserId.ToString());
table.Add("win_arena_point", this.WinArenaPoint.ToString());
table.Add("win_count", this.WinCount.ToString());
table.Add("lose_count", this.LoseCount.ToString());
table.Add("user_list", MiniJSON.Json.Serialize(userList));
table.Add("party", MiniJSON.Json.Serialize(partyList));
table.Add("arena_point", this.ArenaPoint.ToString());
return table; }

public class User {

public User() {
}

/// <summary>
/// Incoming form: a null value gives 0 for the numbers and, through Convert.ToString, an empty
/// string for name.
/// </summary>
public User(IDictionary<string, System.Object> data) {
this.UserId = Convert.ToInt64(data.TryGetValue("user_id"));
this.Name = Convert.ToString(data.TryGetValue("name"));
this.Rank = Convert.ToInt64(data.TryGetValue("rank"));
this.Level = Convert.ToInt64(data.TryGetValue("level"));
this.CharacterFormId = Convert.ToInt64(data.TryGetValue("character_form_id"));
this.UserCharacterFormId = Convert.ToInt64(data.TryGetValue("user_character_form_id"));
this.ArenaRankId = Convert.ToInt64(data.TryGetValue("arena_rank_id"));
}
	public long UserId { get; set; }

	public string Name { get; set; }

	public long Rank { get; set; }

	public long Level { get; set; }

	public long CharacterFormId { get; set; }

	public long UserCharacterFormId { get; set; }

	public long ArenaRankId { get; set; }

/// <summary>
/// Expects every value as a string, as createTable writes them. Name is copied as is, so a null
/// name stays null here.
/// </summary>
public void deserialize(IDictionary<string, System.Object> param) {
this.UserId = long.Parse((string)param["user_id"]);
this.Name = (string)param["name"];
this.Rank = long.Parse((string)param["rank"]);
this.Level = long.Parse((string)param["level"]);
this.CharacterFormId = long.Parse((string)param["character_form_id"]);
this.UserCharacterFormId = long.Parse((string)param["user_character_form_id"]);
this.ArenaRankId = long.Parse((string)param["arena_rank_id"]);
 return; }

public Dictionary<string, object> createTable() {
Dictionary<string, object> table = new Dictionary<string, object>();
table.Add("user_id", this.UserId.ToString());
table.Add("name", this.Name);
table.Add("rank", this.Rank.ToString());
table.Add("level", this.Level.ToString());
table.Add("character_form_id", this.CharacterFormId.ToString());
table.Add("user_character_form_id", this.UserCharacterFormId.ToString());
table.Add("arena_rank_id", this.ArenaRankId.ToString());
return table; }

}
public class Party {

public Party() {
}

/// <summary>
/// Unlike deserialize, this constructor expects character as a List&lt;object&gt; of dictionaries,
/// not as JSON text. A missing key or a non-list value throws, just as in createRival.
/// </summary>
public Party(IDictionary<string, System.Object> data) {
this.Id = Convert.ToInt64(data.TryGetValue("id"));
this.Leader = Convert.ToInt64(data.TryGetValue("leader"));
this.CharacterList = new List<Character>();
foreach (var list in data["character"] as List<object>)
{
this.CharacterList.Add(new Character(list as Dictionary<string, object>));
}
}
	public long Id { get; set; }

	public long Leader { get; set; }

	public List<Character> CharacterList { get; set; }

public void deserialize(IDictionary<string, System.Object> param) {
this.Id = long.Parse((string)param["id"]);
this.Leader = long.Parse((string)param["leader"]);
this.CharacterList = new List<Character>();
        // Here character holds JSON text, because createTable serialized the character list into a
        // string. For example, a party with one character stores character as a string like
        // [{"position":"1",...}] inside its entry, and that entry sits inside the party column's
        // JSON.
        foreach (var list in MiniJSON.Json.Deserialize((string)param["character"]) as List<object>)
        {
            Character entity = new Character();
            entity.deserialize(list as Dictionary<string, object>);
            this.CharacterList.Add(entity);
        }
 return; }

/// <summary>
/// The character list is encoded to JSON before it is added, so the resulting dictionary holds a
/// string for character instead of a nested list.
/// </summary>
public Dictionary<string, object> createTable() {
Dictionary<string, object> table = new Dictionary<string, object>();
List<object> characterList = new List<object>();
foreach (var list in this.CharacterList)
{
characterList.Add(list.createTable());
}
table.Add("id", this.Id.ToString());
table.Add("leader", this.Leader.ToString());
table.Add("character", MiniJSON.Json.Serialize(characterList));
return table; }

public class Character {

public Character() {
}

/// <summary>
/// Incoming form: a null value for any of the four keys becomes 0.
/// </summary>
public Character(IDictionary<string, System.Object> data) {
this.position = Convert.ToInt64(data.TryGetValue("position"));
this.userCharacterFormId = Convert.ToInt64(data.TryGetValue("user_character_form_id"));
this.characterFormId = Convert.ToInt64(data.TryGetValue("character_form_id"));
this.level = Convert.ToInt64(data.TryGetValue("level"));
}
	public long position { get; set; }

	public long userCharacterFormId { get; set; }

	public long characterFormId { get; set; }

	public long level { get; set; }

/// <summary>
/// All four values must be numeric strings, as createTable writes them.
/// </summary>
public void deserialize(IDictionary<string, System.Object> param) {
this.position = long.Parse((string)param["position"]);
this.userCharacterFormId = long.Parse((string)param["user_character_form_id"]);
this.characterFormId = long.Parse((string)param["character_form_id"]);
this.level = long.Parse((string)param["level"]);
 return; }

public Dictionary<string, object> createTable() {
Dictionary<string, object> table = new Dictionary<string, object>();
table.Add("position", this.position.ToString());
table.Add("user_character_form_id", this.userCharacterFormId.ToString());
table.Add("character_form_id", this.characterFormId.ToString());
table.Add("level", this.level.ToString());
return table; }

}
}
/// <summary>
/// Holds the same name that TableName returns, as a compile-time constant.
/// </summary>
public static class Constants {
public const string TableName = "rival";
}

}


}
