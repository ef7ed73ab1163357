/*
 * Turns rows of six master tables (item, item_batch_progress, item_category, item_set, job and
 * login_bonus) into objects whose numeric columns are typed as long or double. A row can come from
 * a typed model object, converted field by field through ModelsHelper, or from a dictionary whose
 * values are all strings under snake_case column keys. Each class has three constructors: an empty
 * one, and two that hand their argument straight to the matching Parse overload. Callers that only
 * hold an IParsedMasterModel reach the typed overload through an explicit interface Parse that
 * casts the generic model to the class's own model type. Every class stores UpdateDate both as the
 * raw string and as a cached DateTime, which the setter refreshes only when the string changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using Model.Master.Interfaces;
namespace Model.Master {
	/// <summary>
	/// Row of the item table; the class is reached as IParsedMasterModel by code that works on any
	/// table, and directly by code that wants the typed properties.
	/// </summary>
	public class ParsedItem : IParsedMasterModel {
		/// <summary>
		/// Explicit implementation, so the table name is visible only through an IParsedMasterModel
		/// reference, not on a ParsedItem variable; e.g. ((IParsedMasterModel)x).TableName yields
		/// "item".
		/// </summary>
		string IParsedMasterModel.TableName {
			get { return "item"; }
		}
		/// <summary>
		/// Raw update timestamp as received; it stays null until the first assignment that differs
		/// from it.
		/// </summary>
		private string updateDate_;
		/// <summary>
		/// Cached result of ModelsHelper.ToDateTime for updateDate_, so GetParsedUpdateDate does no
		/// parsing; it holds default(DateTime), equal to DateTime.MinValue, until UpdateDate is
		/// first given a non-null value.
		/// </summary>
		private DateTime parsed_updateDate_;
		/// <summary>
		/// Leaves every property at its default, so numbers read 0, strings read null and
		/// GetParsedUpdateDate returns DateTime.MinValue until Parse or the setters fill them.
		/// </summary>
		public ParsedItem () {
		}
		public ParsedItem ( Item model ) {
			Parse( model );
		}
		public ParsedItem ( IDictionary param ) {
			Parse( param );
		}
		/// <summary>
		/// The cast runs before any property is written, so a model of another type throws
		/// InvalidCastException and leaves this instance unchanged.
		/// </summary>
		void IParsedMasterModel.Parse( UnityLibs.IModel model ) {
			Parse( (Item)model );
		}
		public long        Id                 { get; set; }
		public string      Name               { get; set; }
		public string      ShortName          { get; set; }
		public string      Caption            { get; set; }
		public long        Category           { get; set; }
		public long        ItemCategoryId     { get; set; }
		public long        Rarity             { get; set; }
		public long        Power              { get; set; }
		public long        SellPrice          { get; set; }
		/// <summary>
		/// Flag columns keep the numeric value from the source as long and are not turned into
		/// bool, so callers compare them against numbers.
		/// </summary>
		public long        EventOnlyFlg       { get; set; }
		public long        SelfOnlyFlg        { get; set; }
		public string      ImageId            { get; set; }
		/// <summary>
		/// Date columns other than UpdateDate stay raw strings; nothing here parses or validates
		/// them.
		/// </summary>
		public string      DisplayStartDate   { get; set; }
		public string      DisplayEndDate     { get; set; }
		public string      ExpireDate         { get; set; }
		public long        MaxCount           { get; set; }
		public long        ResetPattern       { get; set; }
		public string      ResetDate          { get; set; }
		public long        ConditionType      { get; set; }
		public long        ConditionValue     { get; set; }
		public long        PremiumMemberId    { get; set; }
		public long        DeleteFlg          { get; set; }
		public string      InsertDate         { get; set; }
		/// <summary>
		/// The setter re-parses only when the new string differs from the stored one (C# string !=
		/// compares by value), so assigning the same text again costs nothing; e.g. setting "A",
		/// "A", then "B" calls ToDateTime twice.
		/// </summary>
		public string      UpdateDate {
			get { return updateDate_; }
			set {
				if( updateDate_ != value ) {
					updateDate_ = value;
					parsed_updateDate_ = ModelsHelper.ToDateTime( value );
				}
			}
		}
		/// <summary>
		/// Returns the DateTime cached by the UpdateDate setter, so it is always consistent with
		/// the last distinct UpdateDate string.
		/// </summary>
		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
		/// <summary>
		/// Overwrites every property from the model, so calling it on an existing instance replaces
		/// the whole row rather than merging; numeric fields go through ModelsHelper.ToInt64 and
		/// string fields are assigned as is.
		/// </summary>
		public void Parse ( Item model ) {
			Id                 = ModelsHelper.ToInt64( model.Id );
			Name               = model.Name;
			ShortName          = model.ShortName;
			Caption            = model.Caption;
			Category           = ModelsHelper.ToInt64( model.Category );
			ItemCategoryId     = ModelsHelper.ToInt64( model.ItemCategoryId );
			Rarity             = ModelsHelper.ToInt64( model.Rarity );
			Power              = ModelsHelper.ToInt64( model.Power );
			SellPrice          = ModelsHelper.ToInt64( model.SellPrice );
			EventOnlyFlg       = ModelsHelper.ToInt64( model.EventOnlyFlg );
			SelfOnlyFlg        = ModelsHelper.ToInt64( model.SelfOnlyFlg );
			ImageId            = model.ImageId;
			DisplayStartDate   = model.DisplayStartDate;
			DisplayEndDate     = model.DisplayEndDate;
			ExpireDate         = model.ExpireDate;
			MaxCount           = ModelsHelper.ToInt64( model.MaxCount );
			ResetPattern       = ModelsHelper.ToInt64( model.ResetPattern );
			ResetDate          = model.ResetDate;
			ConditionType      = ModelsHelper.ToInt64( model.ConditionType );
			ConditionValue     = ModelsHelper.ToInt64( model.ConditionValue );
			PremiumMemberId    = ModelsHelper.ToInt64( model.PremiumMemberId );
			DeleteFlg          = ModelsHelper.ToInt64( model.DeleteFlg );
			InsertDate         = model.InsertDate;
			// Assigned through the setter, so the cached DateTime follows the model's timestamp;
			// if it equals the current one no re-parse happens.
			UpdateDate         = model.UpdateDate;
		}
		/// <summary>
		/// Reads each column by its snake_case key, which is the property name with underscores,
		/// e.g. ItemCategoryId from "item_category_id"; every value is cast to string first, so a
		/// non-string value such as a boxed number throws InvalidCastException at the cast.
		/// </summary>
		public void Parse ( IDictionary param ) {
			// What ModelsHelper.ToInt64 returns for a null or non-numeric string is decided inside
			// ModelsHelper, not here.
			Id                 = ModelsHelper.ToInt64( (string)param["id"] );
			Name               = (string)param["name"];
			ShortName          = (string)param["short_name"];
			Caption            = (string)param["caption"];
			Category           = ModelsHelper.ToInt64( (string)param["category"] );
			ItemCategoryId     = ModelsHelper.ToInt64( (string)param["item_category_id"] );
			Rarity             = ModelsHelper.ToInt64( (string)param["rarity"] );
			Power              = ModelsHelper.ToInt64( (string)param["power"] );
			SellPrice          = ModelsHelper.ToInt64( (string)param["sell_price"] );
			EventOnlyFlg       = ModelsHelper.ToInt64( (string)param["event_only_flg"] );
			SelfOnlyFlg        = ModelsHelper.ToInt64( (string)param["self_only_flg"] );
			ImageId            = (string)param["image_id"];
			DisplayStartDate   = (string)param["display_start_date"];
			DisplayEndDate     = (string)param["display_end_date"];
			ExpireDate         = (string)param["expire_date"];
			MaxCount           = ModelsHelper.ToInt64( (string)param["max_count"] );
			ResetPattern       = ModelsHelper.ToInt64( (string)param["reset_pattern"] );
			ResetDate          = (string)param["reset_date"];
			ConditionType      = ModelsHelper.ToInt64( (string)param["condition_type"] );
			ConditionValue     = ModelsHelper.ToInt64( (string)param["condition_value"] );
			PremiumMemberId    = ModelsHelper.ToInt64( (string)param["premium_member_id"] );
			DeleteFlg          = ModelsHelper.ToInt64( (string)param["delete_flg"] );
			InsertDate         = (string)param["insert_date"];
			// As in the model overload, the raw string is kept and re-parsed only when it changes.
			UpdateDate         = (string)param["update_date"];
		}
	} // class ParsedItem
	/// <summary>
	/// Row of the item_batch_progress table; unlike the other classes it has no DeleteFlg column of
	/// its own.
	/// </summary>
	public class ParsedItemBatchProgress : IParsedMasterModel {
		string IParsedMasterModel.TableName {
			get { return "item_batch_progress"; }
		}
		/// <summary>
		/// The interface requires a DeleteFlg, and this table has none, so every batch progress row
		/// reports 0 to code that reads the flag through IParsedMasterModel.
		/// </summary>
		long IParsedMasterModel.DeleteFlg {
			get { return 0; }
		}
		/// <summary>
		/// Same caching pair as in every class here: raw update string plus its parsed DateTime.
		/// </summary>
		private string updateDate_;
		private DateTime parsed_updateDate_;
		/// <summary>
		/// All ten Type/ObjectId/Count slots start at 0 when built this way.
		/// </summary>
		public ParsedItemBatchProgress () {
		}
		/// <summary>
		/// Fills every property at once through the typed Parse overload.
		/// </summary>
		public ParsedItemBatchProgress ( ItemBatchProgress model ) {
			Parse( model );
		}
		public ParsedItemBatchProgress ( IDictionary param ) {
			Parse( param );
		}
		/// <summary>
		/// A model of another type fails at the cast with InvalidCastException before any field is
		/// written.
		/// </summary>
		void IParsedMasterModel.Parse( UnityLibs.IModel model ) {
			Parse( (ItemBatchProgress)model );
		}
		public long        Id                 { get; set; }
		public string      CsvFileName        { get; set; }
		public long        Progress           { get; set; }
		public long        UserCount          { get; set; }
		public string      MessageText        { get; set; }
		/// <summary>
		/// Ten numbered slots, each a Type, ObjectId and Count triple with the same number suffix,
		/// stored as flat properties rather than an array; slot n is read from keys "typeN",
		/// "object_idN" and "countN".
		/// </summary>
		public long        Type1              { get; set; }
		public long        ObjectId1          { get; set; }
		public long        Count1             { get; set; }
		public long        Type2              { get; set; }
		public long        ObjectId2          { get; set; }
		public long        Count2             { get; set; }
		public long        Type3              { get; set; }
		public long        ObjectId3          { get; set; }
		public long        Count3             { get; set; }
		public long        Type4              { get; set; }
		public long        ObjectId4          { get; set; }
		public long        Count4             { get; set; }
		public long        Type5              { get; set; }
		public long        ObjectId5          { get; set; }
		public long        Count5             { get; set; }
		public long        Type6              { get; set; }
		public long        ObjectId6          { get; set; }
		public long        Count6             { get; set; }
		public long        Type7              { get; set; }
		public long        ObjectId7          { get; set; }
		public long        Count7             { get; set; }
		public long        Type8              { get; set; }
		public long        ObjectId8          { get; set; }
		public long        Count8             { get; set; }
		public long        Type9              { get; set; }
		public long        ObjectId9          { get; set; }
		public long        Count9             { get; set; }
		public long        Type10             { get; set; }
		public long        ObjectId10         { get; set; }
		public long        Count10            { get; set; }
		/// <summary>
		/// Numeric columns after the slots are converted with ToInt64 like the rest.
		/// </summary>
		public long        GiftBoxType        { get; set; }
		public long        Status             { get; set; }
		/// <summary>
		/// Result and the batch dates stay raw strings; only UpdateDate gets a parsed DateTime.
		/// </summary>
		public string      Result             { get; set; }
		public string      BatchStartDate     { get; set; }
		public string      BatchEndDate       { get; set; }
		public string      InsertDate         { get; set; }
		/// <summary>
		/// Change-guarded setter: ModelsHelper.ToDateTime runs only when the string differs from
		/// the stored one.
		/// </summary>
		public string      UpdateDate {
			get { return updateDate_; }
			set {
				if( updateDate_ != value ) {
					updateDate_ = value;
					parsed_updateDate_ = ModelsHelper.ToDateTime( value );
				}
			}
		}
		/// <summary>
		/// Returns the cached value from the setter, DateTime.MinValue if no non-null UpdateDate
		/// was ever assigned.
		/// </summary>
		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
		/// <summary>
		/// Copies all 46 columns from the model, so adding a column means adding a line here and in
		/// the dictionary overload, in step with the property list.
		/// </summary>
		public void Parse ( ItemBatchProgress model ) {
			Id                 = ModelsHelper.ToInt64( model.Id );
			CsvFileName        = model.CsvFileName;
			Progress           = ModelsHelper.ToInt64( model.Progress );
			UserCount          = ModelsHelper.ToInt64( model.UserCount );
			MessageText        = model.MessageText;
			// Slots are copied in order 1 to 10, each as Type, ObjectId, Count; a slot the source
			// leaves empty gets whatever ModelsHelper.ToInt64 makes of its value.
			Type1              = ModelsHelper.ToInt64( model.Type1 );
			ObjectId1          = ModelsHelper.ToInt64( model.ObjectId1 );
			Count1             = ModelsHelper.ToInt64( model.Count1 );
			Type2              = ModelsHelper.ToInt64( model.Type2 );
			ObjectId2          = ModelsHelper.ToInt64( model.ObjectId2 );
			Count2             = ModelsHelper.ToInt64( model.Count2 );
			Type3              = ModelsHelper.ToInt64( model.Type3 );
			ObjectId3          = ModelsHelper.ToInt64( model.ObjectId3 );
			Count3             = ModelsHelper.ToInt64( model.Count3 );
			Type4              = ModelsHelper.ToInt64( model.Type4 );
			ObjectId4          = ModelsHelper.ToInt64( model.ObjectId4 );
			Count4             = ModelsHelper.ToInt64( model.Count4 );
			Type5              = ModelsHelper.ToInt64( model.Type5 );
			ObjectId5          = ModelsHelper.ToInt64( model.ObjectId5 );
			Count5             = ModelsHelper.ToInt64( model.Count5 );
			Type6              = ModelsHelper.ToInt64( model.Type6 );
			ObjectId6          = ModelsHelper.ToInt64( model.ObjectId6 );
			Count6             = ModelsHelper.ToInt64( model.Count6 );
			Type7              = ModelsHelper.ToInt64( model.Type7 );
			ObjectId7          = ModelsHelper.ToInt64( model.ObjectId7 );
			Count7             = ModelsHelper.ToInt64( model.Count7 );
			Type8              = ModelsHelper.ToInt64( model.Type8 );
			ObjectId8          = ModelsHelper.ToInt64( model.ObjectId8 );
			Count8             = ModelsHelper.ToInt64( model.Count8 );
			Type9              = ModelsHelper.ToInt64( model.Type9 );
			ObjectId9          = ModelsHelper.ToInt64( model.ObjectId9 );
			Count9             = ModelsHelper.ToInt64( model.Count9 );
			Type10             = ModelsHelper.ToInt64( model.Type10 );
			ObjectId10         = ModelsHelper.ToInt64( model.ObjectId10 );
			Count10            = ModelsHelper.ToInt64( model.Count10 );
			GiftBoxType        = ModelsHelper.ToInt64( model.GiftBoxType );
			Status             = ModelsHelper.ToInt64( model.Status );
			Result             = model.Result;
			BatchStartDate     = model.BatchStartDate;
			BatchEndDate       = model.BatchEndDate;
			InsertDate         = model.InsertDate;
			UpdateDate         = model.UpdateDate;
		}
		/// <summary>
		/// Dictionary form of the same mapping; the key for a numbered slot puts the digit after
		/// the snake_case name, e.g. ObjectId10 comes from "object_id10".
		/// </summary>
		public void Parse ( IDictionary param ) {
			Id                 = ModelsHelper.ToInt64( (string)param["id"] );
			CsvFileName        = (string)param["csv_file_name"];
			Progress           = ModelsHelper.ToInt64( (string)param["progress"] );
			UserCount          = ModelsHelper.ToInt64( (string)param["user_count"] );
			MessageText        = (string)param["message_text"];
			Type1              = ModelsHelper.ToInt64( (string)param["type1"] );
			ObjectId1          = ModelsHelper.ToInt64( (string)param["object_id1"] );
			Count1             = ModelsHelper.ToInt64( (string)param["count1"] );
			Type2              = ModelsHelper.ToInt64( (string)param["type2"] );
			ObjectId2          = ModelsHelper.ToInt64( (string)param["object_id2"] );
			Count2             = ModelsHelper.ToInt64( (string)param["count2"] );
			Type3              = ModelsHelper.ToInt64( (string)param["type3"] );
			ObjectId3          = ModelsHelper.ToInt64( (string)param["object_id3"] );
			Count3             = ModelsHelper.ToInt64( (string)param["count3"] );
			Type4              = ModelsHelper.ToInt64( (string)param["type4"] );
			ObjectId4          = ModelsHelper.ToInt64( (string)param["object_id4"] );
			Count4             = ModelsHelper.ToInt64( (string)param["count4"] );
			Type5              = ModelsHelper.ToInt64( (string)param["type5"] );
			ObjectId5          = ModelsHelper.ToInt64( (string)param["object_id5"] );
			Count5             = ModelsHelper.ToInt64( (string)param["count5"] );
			Type6              = ModelsHelper.ToInt64( (string)param["type6"] );
			ObjectId6          = ModelsHelper.ToInt64( (string)param["object_id6"] );
			Count6             = ModelsHelper.ToInt64( (string)param["count6"] );
			Type7              = ModelsHelper.ToInt64( (string)param["type7"] );
			ObjectId7          = ModelsHelper.ToInt64( (string)param["object_id7"] );
			Count7             = ModelsHelper.ToInt64( (string)param["count7"] );
			Type8              = ModelsHelper.ToInt64( (string)param["type8"] );
			ObjectId8          = ModelsHelper.ToInt64( (string)param["object_id8"] );
			Count8             = ModelsHelper.ToInt64( (string)param["count8"] );
			Type9              = ModelsHelper.ToInt64( (string)param["type9"] );
			ObjectId9          = ModelsHelper.ToInt64( (string)param["object_id9"] );
			Count9             = ModelsHelper.ToInt64( (string)param["count9"] );
			Type10             = ModelsHelper.ToInt64( (string)param["type10"] );
			ObjectId10         = ModelsHelper.ToInt64( (string)param["object_id10"] );
			Count10            = ModelsHelper.ToInt64( (string)param["count10"] );
			// Every value is cast to string before conversion, so a dictionary holding boxed
			// numbers fails here with InvalidCastException.
			GiftBoxType        = ModelsHelper.ToInt64( (string)param["gift_box_type"] );
			Status             = ModelsHelper.ToInt64( (string)param["status"] );
			Result             = (string)param["result"];
			BatchStartDate     = (string)param["batch_start_date"];
			BatchEndDate       = (string)param["batch_end_date"];
			InsertDate         = (string)param["insert_date"];
			UpdateDate         = (string)param["update_date"];
		}
	} // class ParsedItemBatchProgress
	/// <summary>
	/// Row of the item_category table: id, name, delete flag and the two timestamps.
	/// </summary>
	public class ParsedItemCategory : IParsedMasterModel {
		string IParsedMasterModel.TableName {
			get { return "item_category"; }
		}
		private string updateDate_;
		private DateTime parsed_updateDate_;
		public ParsedItemCategory () {
		}
		/// <summary>
		/// Builds and fills the row in one step through the typed Parse overload.
		/// </summary>
		public ParsedItemCategory ( ItemCategory model ) {
			Parse( model );
		}
		public ParsedItemCategory ( IDictionary param ) {
			Parse( param );
		}
		/// <summary>
		/// Routes a generic model to the typed overload; a different model type throws at the cast.
		/// </summary>
		void IParsedMasterModel.Parse( UnityLibs.IModel model ) {
			Parse( (ItemCategory)model );
		}
		public long        Id                 { get; set; }
		public string      Name               { get; set; }
		public long        DeleteFlg          { get; set; }
		public string      InsertDate         { get; set; }
		/// <summary>
		/// Same change-guarded setter as the other classes, so the cached DateTime only refreshes
		/// on a new string.
		/// </summary>
		public string      UpdateDate {
			get { return updateDate_; }
			set {
				if( updateDate_ != value ) {
					updateDate_ = value;
					parsed_updateDate_ = ModelsHelper.ToDateTime( value );
				}
			}
		}
		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
		/// <summary>
		/// Replaces every property; no field keeps its earlier value.
		/// </summary>
		public void Parse ( ItemCategory model ) {
			Id                 = ModelsHelper.ToInt64( model.Id );
			Name               = model.Name;
			DeleteFlg          = ModelsHelper.ToInt64( model.DeleteFlg );
			InsertDate         = model.InsertDate;
			UpdateDate         = model.UpdateDate;
		}
		/// <summary>
		/// Keys match the property names in snake_case; all values must be strings or the casts
		/// throw.
		/// </summary>
		public void Parse ( IDictionary param ) {
			Id                 = ModelsHelper.ToInt64( (string)param["id"] );
			Name               = (string)param["name"];
			DeleteFlg          = ModelsHelper.ToInt64( (string)param["delete_flg"] );
			InsertDate         = (string)param["insert_date"];
			UpdateDate         = (string)param["update_date"];
		}
	} // class ParsedItemCategory
	/// <summary>
	/// Row of the item_set table; each row carries one Type, ObjectId and Count triple tied to an
	/// item through ItemId.
	/// </summary>
	public class ParsedItemSet : IParsedMasterModel {
		string IParsedMasterModel.TableName {
			get { return "item_set"; }
		}
		private string updateDate_;
		private DateTime parsed_updateDate_;
		public ParsedItemSet () {
		}
		/// <summary>
		/// Typed-model constructor; it leaves nothing unset because Parse writes every property.
		/// </summary>
		public ParsedItemSet ( ItemSet model ) {
			Parse( model );
		}
		public ParsedItemSet ( IDictionary param ) {
			Parse( param );
		}
		/// <summary>
		/// The cast picks the ItemSet overload; passing another model type throws
		/// InvalidCastException.
		/// </summary>
		void IParsedMasterModel.Parse( UnityLibs.IModel model ) {
			Parse( (ItemSet)model );
		}
		public long        Id                 { get; set; }
		public long        ItemId             { get; set; }
		public long        Type               { get; set; }
		public long        ObjectId           { get; set; }
		public long        Count              { get; set; }
		public long        DeleteFlg          { get; set; }
		public string      InsertDate         { get; set; }
		/// <summary>
		/// Re-parses the timestamp only when the text changes, as in the other classes.
		/// </summary>
		public string      UpdateDate {
			get { return updateDate_; }
			set {
				if( updateDate_ != value ) {
					updateDate_ = value;
					parsed_updateDate_ = ModelsHelper.ToDateTime( value );
				}
			}
		}
		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
		/// <summary>
		/// Numeric columns go through ModelsHelper.ToInt64; the timestamp strings are assigned
		/// directly.
		/// </summary>
		public void Parse ( ItemSet model ) {
			Id                 = ModelsHelper.ToInt64( model.Id );
			ItemId             = ModelsHelper.ToInt64( model.ItemId );
			Type               = ModelsHelper.ToInt64( model.Type );
			ObjectId           = ModelsHelper.ToInt64( model.ObjectId );
			Count              = ModelsHelper.ToInt64( model.Count );
			DeleteFlg          = ModelsHelper.ToInt64( model.DeleteFlg );
			InsertDate         = model.InsertDate;
			UpdateDate         = model.UpdateDate;
		}
		/// <summary>
		/// Keys "type", "object_id" and "count" have no number suffix here, unlike the ten slots of
		/// the batch progress table.
		/// </summary>
		public void Parse ( IDictionary param ) {
			Id                 = ModelsHelper.ToInt64( (string)param["id"] );
			ItemId             = ModelsHelper.ToInt64( (string)param["item_id"] );
			Type               = ModelsHelper.ToInt64( (string)param["type"] );
			ObjectId           = ModelsHelper.ToInt64( (string)param["object_id"] );
			Count              = ModelsHelper.ToInt64( (string)param["count"] );
			DeleteFlg          = ModelsHelper.ToInt64( (string)param["delete_flg"] );
			InsertDate         = (string)param["insert_date"];
			UpdateDate         = (string)param["update_date"];
		}
	} // class ParsedItemSet
	/// <summary>
	/// Row of the job table, the only class here with double columns.
	/// </summary>
	public class ParsedJob : IParsedMasterModel {
		string IParsedMasterModel.TableName {
			get { return "job"; }
		}
		private string updateDate_;
		private DateTime parsed_updateDate_;
		public ParsedJob () {
		}
		/// <summary>
		/// Typed-model constructor that fills every property through Parse.
		/// </summary>
		public ParsedJob ( Job model ) {
			Parse( model );
		}
		public ParsedJob ( IDictionary param ) {
			Parse( param );
		}
		/// <summary>
		/// Casts the generic model to Job; a mismatched type throws before any property changes.
		/// </summary>
		void IParsedMasterModel.Parse( UnityLibs.IModel model ) {
			Parse( (Job)model );
		}
		public long        Id                 { get; set; }
		public string      Name               { get; set; }
		public string      Caption            { get; set; }
		public double      HpArenaRate        { get; set; }
		public double      AtkArenaRate       { get; set; }
		public double      DefArenaRate       { get; set; }
		public double      MdefArenaRate      { get; set; }
		public double      SpeedArenaRate     { get; set; }
		public double      SubArenaRate       { get; set; }
		public double      AwayHpArenaRate    { get; set; }
		public double      AwayAtkArenaRate   { get; set; }
		public double      AwayDefArenaRate   { get; set; }
		public double      AwayMdefArenaRate  { get; set; }
		public double      AwaySpeedArenaRate { get; set; }
		public double      AwaySubArenaRate   { get; set; }
		public long        DeleteFlg          { get; set; }
		public string      InsertDate         { get; set; }
		/// <summary>
		/// Change-guarded setter shared by every class here; equal strings skip the parse.
		/// </summary>
		public string      UpdateDate {
			get { return updateDate_; }
			set {
				if( updateDate_ != value ) {
					updateDate_ = value;
					parsed_updateDate_ = ModelsHelper.ToDateTime( value );
				}
			}
		}
		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
		public void Parse ( Job model ) {
			Id                 = ModelsHelper.ToInt64( model.Id );
			Name               = model.Name;
			Caption            = model.Caption;
			HpArenaRate        = ModelsHelper.ToDouble( model.HpArenaRate );
			AtkArenaRate       = ModelsHelper.ToDouble( model.AtkArenaRate );
			DefArenaRate       = ModelsHelper.ToDouble( model.DefArenaRate );
			MdefArenaRate      = ModelsHelper.ToDouble( model.MdefArenaRate );
			SpeedArenaRate     = ModelsHelper.ToDouble( model.SpeedArenaRate );
			SubArenaRate       = ModelsHelper.ToDouble( model.SubArenaRate );
			AwayHpArenaRate    = ModelsHelper.ToDouble( model.AwayHpArenaRate );
			AwayAtkArenaRate   = ModelsHelper.ToDouble( model.AwayAtkArenaRate );
			AwayDefArenaRate   = ModelsHelper.ToDouble( model.AwayDefArenaRate );
			AwayMdefArenaRate  = ModelsHelper.ToDouble( model.AwayMdefArenaRate );
			AwaySpeedArenaRate = ModelsHelper.ToDouble( model.AwaySpeedArenaRate );
			AwaySubArenaRate   = ModelsHelper.ToDouble( model.AwaySubArenaRate );
			DeleteFlg          = ModelsHelper.ToInt64( model.DeleteFlg );
			InsertDate         = model.InsertDate;
			UpdateDate         = model.UpdateDate;
		}
		public void Parse ( IDictionary param ) {
			Id                 = ModelsHelper.ToInt64( (string)param["id"] );
			Name               = (string)param["name"];
			Caption            = (string)param["caption"];
			HpArenaRate        = ModelsHelper.ToDouble( (string)param["hp_arena_rate"] );
			AtkArenaRate       = ModelsHelper.ToDouble( (string)param["atk_arena_rate"] );
			DefArenaRate       = ModelsHelper.ToDouble( (string)param["def_arena_rate"] );
			MdefArenaRate      = ModelsHelper.ToDouble( (string)param["mdef_arena_rate"] );
			SpeedArenaRate     = ModelsHelper.ToDouble( (string)param["speed_arena_rate"] );
			SubArenaRate       = ModelsHelper.ToDouble( (string)param["sub_arena_rate"] );
			AwayHpArenaRate    = ModelsHelper.ToDouble( (string)param["away_hp_arena_rate"] );
			AwayAtkArenaRate   = ModelsHelper.ToDouble( (string)param["away_atk_arena_rate"] );
			AwayDefArenaRate   = ModelsHelper.ToDouble( (string)param["away_def_arena_rate"] );
			AwayMdefArenaRate  = ModelsHelper.ToDouble( (string)param["away_mdef_arena_rate"] );
			AwaySpeedArenaRate = ModelsHelper.ToDouble( (string)param["away_speed_arena_rate"] );
			AwaySubArenaRate   = ModelsHelper.ToDouble( (string)param["away_sub_arena_rate"] );
			DeleteFlg          = ModelsHelper.ToInt64( (string)param["delete_flg"] );
			InsertDate         = (string)param["insert_date"];
			UpdateDate         = (string)param["update_date"];
		}
	} // class ParsedJob
	/// <summary>
	/// Row of the login_bonus table; each row pairs a group id and a day number with one Type,
	/// ObjectId and Count reward plus display fields.
	/// </summary>
	public class ParsedLoginBonus : IParsedMasterModel {
		string IParsedMasterModel.TableName {
			get { return "login_bonus"; }
		}
		private string updateDate_;
		private DateTime parsed_updateDate_;
		public ParsedLoginBonus () {
		}
		/// <summary>
		/// Fills every property from the typed model through Parse.
		/// </summary>
		public ParsedLoginBonus ( LoginBonus model ) {
			Parse( model );
		}
		public ParsedLoginBonus ( IDictionary param ) {
			Parse( param );
		}
		/// <summary>
		/// Routes a generic model to the LoginBonus overload; any other model type throws
		/// InvalidCastException at the cast.
		/// </summary>
		void IParsedMasterModel.Parse( UnityLibs.IModel model ) {
			Parse( (LoginBonus)model );
		}
		public long        Id                 { get; set; }
		public long        LoginBonusGroupId  { get; set; }
		public long        LoginBonusDay      { get; set; }
		public long        Type               { get; set; }
		public long        ObjectId           { get; set; }
		public long        Count              { get; set; }
		/// <summary>
		/// Weight, MessageId and SpecialFlg are kept as numbers; how they are used is decided by
		/// code outside these classes.
		/// </summary>
		public long        Weight             { get; set; }
		public long        MessageId          { get; set; }
		/// <summary>
		/// The caption, effect and icon fields stay raw strings and are copied without conversion.
		/// </summary>
		public string      GiftBoxCaption     { get; set; }
		public string      DemoEffect         { get; set; }
		public long        SpecialFlg         { get; set; }
		public string      IconImageId        { get; set; }
		public long        DeleteFlg          { get; set; }
		public string      InsertDate         { get; set; }
		/// <summary>
		/// The setter stores the text and refreshes the cached DateTime only when the text is new.
		/// </summary>
		public string      UpdateDate {
			get { return updateDate_; }
			set {
				if( updateDate_ != value ) {
					updateDate_ = value;
					parsed_updateDate_ = ModelsHelper.ToDateTime( value );
				}
			}
		}
		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
		/// <summary>
		/// Overwrites all fourteen properties, so reusing an instance for another row leaves no
		/// stale values behind.
		/// </summary>
		public void Parse ( LoginBonus model ) {
			Id                 = ModelsHelper.ToInt64( model.Id );
			LoginBonusGroupId  = ModelsHelper.ToInt64( model.LoginBonusGroupId );
			LoginBonusDay      = ModelsHelper.ToInt64( model.LoginBonusDay );
			Type               = ModelsHelper.ToInt64( model.Type );
			ObjectId           = ModelsHelper.ToInt64( model.ObjectId );
			Count              = ModelsHelper.ToInt64( model.Count );
			Weight             = ModelsHelper.ToInt64( model.Weight );
			MessageId          = ModelsHelper.ToInt64( model.MessageId );
			GiftBoxCaption     = model.GiftBoxCaption;
			DemoEffect         = model.DemoEffect;
			SpecialFlg         = ModelsHelper.ToInt64( model.SpecialFlg );
			IconImageId        = model.IconImageId;
			DeleteFlg          = ModelsHelper.ToInt64( model.DeleteFlg );
			InsertDate         = model.InsertDate;
			UpdateDate         = model.UpdateDate;
		}
		/// <summary>
		/// Reads the same fourteen columns by snake_case key, e.g. LoginBonusGroupId from
		/// "login_bonus_group_id"; every value is cast to string first.
		/// </summary>
		public void Parse ( IDictionary param ) {
			Id                 = ModelsHelper.ToInt64( (string)param["id"] );
			LoginBonusGroupId  = ModelsHelper.ToInt64( (string)param["login_bonus_group_id"] );
			LoginBonusDay      = ModelsHelper.ToInt64( (string)param["login_bonus_day"] );
			Type               = ModelsHelper.ToInt64( (string)param["type"] );
			ObjectId           = ModelsHelper.ToInt64( (string)param["object_id"] );
			Count              = ModelsHelper.ToInt64( (string)param["count"] );
			Weight             = ModelsHelper.ToInt64( (string)param["weight"] );
			MessageId          = ModelsHelper.ToInt64( (string)param["message_id"] );
			GiftBoxCaption     = (string)param["gift_box_caption"];
			DemoEffect         = (string)param["demo_effect"];
			SpecialFlg         = ModelsHelper.ToInt64( (string)param["special_flg"] );
			IconImageId        = (string)param["icon_image_id"];
			DeleteFlg          = ModelsHelper.ToInt64( (string)param["delete_flg"] );
			InsertDate         = (string)param["insert_date"];
			// Assigned last through the setter, as in every Parse method here, so the cached
			// DateTime matches the row just read.
			UpdateDate         = (string)param["update_date"];
		}
	} // class ParsedLoginBonus
} // namespace Model.Master
