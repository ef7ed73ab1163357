/*
 * Gives the Model.User records Equipment, Item, Gift, Score and MaxValue small chainable helpers,
 * grouped by property. A group can hold up to four shapes. One setter writes the value and returns
 * the same receiver. One optional setter writes only when it is given a non-null value. One lazy
 * projection turns a sequence of records into that property's values. One reader passes the value
 * to a callback and returns the receiver. Because the setters and the callback reader return their
 * receiver, calls chain from left to right, and a null receiver gives back null or an empty
 * sequence instead of throwing. The class holds no fields, so calls share no state and can run in
 * any order.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
public static partial class ModelUtilsExtensionMethodsAtGeneratedCode {
	/// <summary>
	/// For Equipment.Id, a null Value means "keep the current Id", and only a value that is present
	/// is unwrapped and written. Example: an Equipment with Id 5 still has 5 after
	/// OptionallySetId(null) and has 9 after OptionallySetId(9). Both calls return the same
	/// receiver, so the chain can go on.
	/// </summary>
	public static Model.User.Equipment OptionallySetId(	this Model.User.Equipment Self, long? Value) {
		// Returning null here instead of throwing means a chain started on a null Equipment passes
		// null through every later setter or reader of this kind, and nothing is written.
		if (Self == null) { return null; }
		if (Value != null) { Self.Id = Value.Value; }
		return Self;
	}
	/// <summary>
	/// This is an iterator, so nothing runs when it is called. The null check and each read of Id
	/// happen only while the caller enumerates. Because the values are read at that moment, a
	/// change made to an Equipment after the query is built but before it is enumerated shows up in
	/// the results.
	/// </summary>
	public static IEnumerable<long> GetId(this IEnumerable<Model.User.Equipment> Self) {
		// A null source gives an empty sequence rather than an exception. The check runs on the
		// first MoveNext, not when GetId is called.
		if (Self == null) { yield break; }
		// Ids come out one per element, in the source's own order, with duplicates kept. Example:
		// records with Id 3, 3 and 8 yield 3, 3, 8. A null element is read without a check, so it
		// raises NullReferenceException when the loop reaches it.
		foreach (var e in Self) { yield return e.Id; }
	}

	/// <summary>
	/// This shares its name with the sequence projection above but takes a callback. Overload
	/// resolution therefore picks it whenever a single Equipment is given an Action&lt;long&gt;. It
	/// lets a caller capture a value in the middle of a chain, for example equipment.GetId(id =&gt;
	/// saved = id).SetExp(0).
	/// </summary>
	public static Model.User.Equipment GetId(this Model.User.Equipment Self, Action<long> OnGot) {
		// With a null receiver or a null callback, the callback is skipped and the receiver is
		// returned unchanged, so the read is optional and the chain still goes on.
		if (Self == null || OnGot == null) { return Self; }
		// The callback runs synchronously before the method returns. If it throws, the exception
		// propagates and the rest of the chain does not run.
		OnGot(Self.Id);
		return Self;
	}

	/// <summary>
	/// Unlike the optional setter below it, this overwrites EquipmentId every time, even with 0,
	/// and then hands back the receiver for further calls.
	/// </summary>
	public static Model.User.Equipment SetEquipmentId(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.EquipmentId = Value; return Self; }
	/// <summary>
	/// Suits partial updates where absent fields arrive as null: each OptionallySet call in a chain
	/// writes only the fields that were supplied. Example:
	/// OptionallySetEquipmentId(null).OptionallySetExp(40) changes Exp and leaves EquipmentId as it
	/// was.
	/// </summary>
	public static Model.User.Equipment OptionallySetEquipmentId(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.EquipmentId = Value.Value; }
		return Self;
	}
	/// <summary>
	/// Works like GetId, lazily and in source order, but yields EquipmentId. Enumerating the result
	/// twice walks the source twice and reads the values again.
	/// </summary>
	public static IEnumerable<long> GetEquipmentId(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.EquipmentId; }
	}

	/// <summary>
	/// Passes EquipmentId to the callback once, only when both the receiver and the callback are
	/// non-null.
	/// </summary>
	public static Model.User.Equipment GetEquipmentId(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.EquipmentId);
		return Self;
	}

	/// <summary>
	/// Exp is stored exactly as given. No range or sign check happens here, so a negative value is
	/// written as it is.
	/// </summary>
	public static Model.User.Equipment SetExp(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.Exp = Value; return Self; }
	/// <summary>
	/// Example: Exp 120 stays 120 after OptionallySetExp(null) and becomes 150 after
	/// OptionallySetExp(150).
	/// </summary>
	public static Model.User.Equipment OptionallySetExp(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Exp = Value.Value; }
		return Self;
	}
	/// <summary>
	/// Often combined with LINQ. Example: two records with Exp 100 and 250 give GetExp().Sum() =
	/// 350. A null source gives an empty sequence, so the sum is 0. Enumerable.Sum over long throws
	/// OverflowException if the total passes long.MaxValue.
	/// </summary>
	public static IEnumerable<long> GetExp(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Exp; }
	}

	public static Model.User.Equipment GetExp(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Exp);
		return Self;
	}

	/// <summary>
	/// Level is written without any bound, so the caller must keep it inside whatever range the
	/// rest of the program expects.
	/// </summary>
	public static Model.User.Equipment SetLevel(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.Level = Value; return Self; }
	public static Model.User.Equipment OptionallySetLevel(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Level = Value.Value; }
		return Self;
	}
	/// <summary>
	/// When the source is null or empty, the yielded sequence is empty, and calling Max on it
	/// throws InvalidOperationException. Use DefaultIfEmpty first if that case can occur.
	/// </summary>
	public static IEnumerable<long> GetLevel(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Level; }
	}

	/// <summary>
	/// Reads Level at the moment of the call, so a setter placed earlier in the same chain is
	/// already reflected in the value passed on.
	/// </summary>
	public static Model.User.Equipment GetLevel(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Level);
		return Self;
	}

	/// <summary>
	/// Hp follows the same unconditional write as the other long setters, and zero and negative
	/// values are stored unchanged.
	/// </summary>
	public static Model.User.Equipment SetHp(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.Hp = Value; return Self; }
	public static Model.User.Equipment OptionallySetHp(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Hp = Value.Value; }
		return Self;
	}
	/// <summary>
	/// Yields Hp per element in source order. Example: Hp 30 and 45 give 30, 45.
	/// </summary>
	public static IEnumerable<long> GetHp(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Hp; }
	}

	public static Model.User.Equipment GetHp(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Hp);
		return Self;
	}

	/// <summary>
	/// Atk, Def, Mdef and Speed each have their own four helpers with identical logic. A change
	/// made to one group does not carry over to the others.
	/// </summary>
	public static Model.User.Equipment SetAtk(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.Atk = Value; return Self; }
	public static Model.User.Equipment OptionallySetAtk(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Atk = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetAtk(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Atk; }
	}

	public static Model.User.Equipment GetAtk(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Atk);
		return Self;
	}

	/// <summary>
	/// Writes Def unconditionally and returns the receiver, so SetAtk(10).SetDef(5) sets both
	/// fields on one object.
	/// </summary>
	public static Model.User.Equipment SetDef(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.Def = Value; return Self; }
	public static Model.User.Equipment OptionallySetDef(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Def = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetDef(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Def; }
	}

	public static Model.User.Equipment GetDef(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Def);
		return Self;
	}

	/// <summary>
	/// Mdef is a separate field from Def, and setting one leaves the other untouched.
	/// </summary>
	public static Model.User.Equipment SetMdef(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.Mdef = Value; return Self; }
	public static Model.User.Equipment OptionallySetMdef(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Mdef = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetMdef(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Mdef; }
	}

	public static Model.User.Equipment GetMdef(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Mdef);
		return Self;
	}

	/// <summary>
	/// Speed is stored as given, with no clamping.
	/// </summary>
	public static Model.User.Equipment SetSpeed(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.Speed = Value; return Self; }
	public static Model.User.Equipment OptionallySetSpeed(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Speed = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetSpeed(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Speed; }
	}

	/// <summary>
	/// The callback sees Speed as it stands when the call is reached in the chain.
	/// </summary>
	public static Model.User.Equipment GetSpeed(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Speed);
		return Self;
	}

	/// <summary>
	/// For string properties, this setter writes null if it is handed null, which clears
	/// FirstFittingDate. The optional variant below skips null instead.
	/// </summary>
	public static Model.User.Equipment SetFirstFittingDate(	this Model.User.Equipment Self, string Value) { if (Self == null) { return null; } Self.FirstFittingDate = Value; return Self; }
	/// <summary>
	/// Strings have no nullable wrapper, so here null itself means "leave unchanged", and any
	/// non-null string is written.
	/// </summary>
	public static Model.User.Equipment OptionallySetFirstFittingDate(	this Model.User.Equipment Self, string Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.FirstFittingDate = Value; }
		return Self;
	}
	/// <summary>
	/// The yielded values are the stored strings as they are. Nothing parses or checks them, so
	/// null entries can appear in the sequence.
	/// </summary>
	public static IEnumerable<string> GetFirstFittingDate(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.FirstFittingDate; }
	}

	public static Model.User.Equipment GetFirstFittingDate(this Model.User.Equipment Self, Action<string> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.FirstFittingDate);
		return Self;
	}

	/// <summary>
	/// FittingFlg is typed long, and any long is accepted and stored, so code that reads it gets
	/// back exactly what was written.
	/// </summary>
	public static Model.User.Equipment SetFittingFlg(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.FittingFlg = Value; return Self; }
	public static Model.User.Equipment OptionallySetFittingFlg(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.FittingFlg = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetFittingFlg(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.FittingFlg; }
	}

	public static Model.User.Equipment GetFittingFlg(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.FittingFlg);
		return Self;
	}

	/// <summary>
	/// KeepFlg is written unconditionally, with the same rules as FittingFlg.
	/// </summary>
	public static Model.User.Equipment SetKeepFlg(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.KeepFlg = Value; return Self; }
	public static Model.User.Equipment OptionallySetKeepFlg(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.KeepFlg = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetKeepFlg(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.KeepFlg; }
	}

	public static Model.User.Equipment GetKeepFlg(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.KeepFlg);
		return Self;
	}

	/// <summary>
	/// OptionLevel is stored without a range check.
	/// </summary>
	public static Model.User.Equipment SetOptionLevel(	this Model.User.Equipment Self, long Value) { if (Self == null) { return null; } Self.OptionLevel = Value; return Self; }
	public static Model.User.Equipment OptionallySetOptionLevel(	this Model.User.Equipment Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.OptionLevel = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetOptionLevel(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.OptionLevel; }
	}

	public static Model.User.Equipment GetOptionLevel(this Model.User.Equipment Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.OptionLevel);
		return Self;
	}

	/// <summary>
	/// Passing null writes null into InsertDate. Use OptionallySetInsertDate to leave it alone
	/// instead.
	/// </summary>
	public static Model.User.Equipment SetInsertDate(	this Model.User.Equipment Self, string Value) { if (Self == null) { return null; } Self.InsertDate = Value; return Self; }
	public static Model.User.Equipment OptionallySetInsertDate(	this Model.User.Equipment Self, string Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.InsertDate = Value; }
		return Self;
	}
	public static IEnumerable<string> GetInsertDate(this IEnumerable<Model.User.Equipment> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.InsertDate; }
	}

	public static Model.User.Equipment GetInsertDate(this Model.User.Equipment Self, Action<string> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.InsertDate);
		return Self;
	}

	/// <summary>
	/// Item, Equipment and Gift all have helpers named SetId and GetId. The compiler chooses among
	/// them by the receiver's static type, so the same call text on an Item reaches this group.
	/// </summary>
	public static Model.User.Item SetId(	this Model.User.Item Self, long Value) { if (Self == null) { return null; } Self.Id = Value; return Self; }
	public static Model.User.Item OptionallySetId(	this Model.User.Item Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Id = Value.Value; }
		return Self;
	}
	/// <summary>
	/// Yields each Item's Id lazily in source order, and a null source gives an empty sequence.
	/// </summary>
	public static IEnumerable<long> GetId(this IEnumerable<Model.User.Item> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Id; }
	}

	public static Model.User.Item GetId(this Model.User.Item Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Id);
		return Self;
	}

	/// <summary>
	/// Writes ItemId and returns the Item, so it can be followed by SetCount in one chain.
	/// </summary>
	public static Model.User.Item SetItemId(	this Model.User.Item Self, long Value) { if (Self == null) { return null; } Self.ItemId = Value; return Self; }
	public static Model.User.Item OptionallySetItemId(	this Model.User.Item Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.ItemId = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetItemId(this IEnumerable<Model.User.Item> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.ItemId; }
	}

	public static Model.User.Item GetItemId(this Model.User.Item Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.ItemId);
		return Self;
	}

	/// <summary>
	/// No check here keeps Count at or above zero, so the caller must keep the count in range.
	/// </summary>
	public static Model.User.Item SetCount(	this Model.User.Item Self, long Value) { if (Self == null) { return null; } Self.Count = Value; return Self; }
	public static Model.User.Item OptionallySetCount(	this Model.User.Item Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Count = Value.Value; }
		return Self;
	}
	/// <summary>
	/// Example: Items with Count 2 and 5 give GetCount().Sum() = 7.
	/// </summary>
	public static IEnumerable<long> GetCount(this IEnumerable<Model.User.Item> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Count; }
	}

	public static Model.User.Item GetCount(this Model.User.Item Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Count);
		return Self;
	}

	/// <summary>
	/// ExpireDate is kept as a plain string, and the value passed is stored as it is, null
	/// included.
	/// </summary>
	public static Model.User.Item SetExpireDate(	this Model.User.Item Self, string Value) { if (Self == null) { return null; } Self.ExpireDate = Value; return Self; }
	public static Model.User.Item OptionallySetExpireDate(	this Model.User.Item Self, string Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.ExpireDate = Value; }
		return Self;
	}
	public static IEnumerable<string> GetExpireDate(this IEnumerable<Model.User.Item> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.ExpireDate; }
	}

	public static Model.User.Item GetExpireDate(this Model.User.Item Self, Action<string> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.ExpireDate);
		return Self;
	}

	/// <summary>
	/// Gift's Id setter behaves like Item's, writing unconditionally and returning the receiver.
	/// </summary>
	public static Model.User.Gift SetId(	this Model.User.Gift Self, long Value) { if (Self == null) { return null; } Self.Id = Value; return Self; }
	public static Model.User.Gift OptionallySetId(	this Model.User.Gift Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Id = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetId(this IEnumerable<Model.User.Gift> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Id; }
	}

	public static Model.User.Gift GetId(this Model.User.Gift Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Id);
		return Self;
	}

	/// <summary>
	/// Gift.Type is a long, and any value is written without checks.
	/// </summary>
	public static Model.User.Gift SetType(	this Model.User.Gift Self, long Value) { if (Self == null) { return null; } Self.Type = Value; return Self; }
	public static Model.User.Gift OptionallySetType(	this Model.User.Gift Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Type = Value.Value; }
		return Self;
	}
	/// <summary>
	/// Because instance methods take precedence over extension methods, calling gifts.GetType() on
	/// a sequence with no arguments resolves to object.GetType and returns a System.Type. This
	/// projection is reached only by a static call, such as
	/// ModelUtilsExtensionMethodsAtGeneratedCode.GetType(gifts).
	/// </summary>
	public static IEnumerable<long> GetType(this IEnumerable<Model.User.Gift> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Type; }
	}

	/// <summary>
	/// A call such as gift.GetType(t =&gt; ...) does reach this method, because object.GetType
	/// takes no argument and so does not apply to a call with one.
	/// </summary>
	public static Model.User.Gift GetType(this Model.User.Gift Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Type);
		return Self;
	}

	/// <summary>
	/// ObjectId is written unconditionally, including 0.
	/// </summary>
	public static Model.User.Gift SetObjectId(	this Model.User.Gift Self, long Value) { if (Self == null) { return null; } Self.ObjectId = Value; return Self; }
	public static Model.User.Gift OptionallySetObjectId(	this Model.User.Gift Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.ObjectId = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetObjectId(this IEnumerable<Model.User.Gift> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.ObjectId; }
	}

	public static Model.User.Gift GetObjectId(this Model.User.Gift Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.ObjectId);
		return Self;
	}

	/// <summary>
	/// Gift.Count has its own group, separate from Item.Count, chosen by the receiver type.
	/// </summary>
	public static Model.User.Gift SetCount(	this Model.User.Gift Self, long Value) { if (Self == null) { return null; } Self.Count = Value; return Self; }
	public static Model.User.Gift OptionallySetCount(	this Model.User.Gift Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Count = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetCount(this IEnumerable<Model.User.Gift> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Count; }
	}

	public static Model.User.Gift GetCount(this Model.User.Gift Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Count);
		return Self;
	}

	/// <summary>
	/// Writes MessageId and hands back the Gift for further chained setters.
	/// </summary>
	public static Model.User.Gift SetMessageId(	this Model.User.Gift Self, long Value) { if (Self == null) { return null; } Self.MessageId = Value; return Self; }
	public static Model.User.Gift OptionallySetMessageId(	this Model.User.Gift Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.MessageId = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetMessageId(this IEnumerable<Model.User.Gift> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.MessageId; }
	}

	public static Model.User.Gift GetMessageId(this Model.User.Gift Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.MessageId);
		return Self;
	}

	/// <summary>
	/// Passing null clears Caption, while OptionallySetCaption keeps the existing text when given
	/// null.
	/// </summary>
	public static Model.User.Gift SetCaption(	this Model.User.Gift Self, string Value) { if (Self == null) { return null; } Self.Caption = Value; return Self; }
	public static Model.User.Gift OptionallySetCaption(	this Model.User.Gift Self, string Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.Caption = Value; }
		return Self;
	}
	/// <summary>
	/// The captions are yielded as stored, so null entries appear wherever a Gift has no caption
	/// set.
	/// </summary>
	public static IEnumerable<string> GetCaption(this IEnumerable<Model.User.Gift> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.Caption; }
	}

	public static Model.User.Gift GetCaption(this Model.User.Gift Self, Action<string> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.Caption);
		return Self;
	}

	/// <summary>
	/// ExpireDate is stored as a raw string, with no parsing.
	/// </summary>
	public static Model.User.Gift SetExpireDate(	this Model.User.Gift Self, string Value) { if (Self == null) { return null; } Self.ExpireDate = Value; return Self; }
	public static Model.User.Gift OptionallySetExpireDate(	this Model.User.Gift Self, string Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.ExpireDate = Value; }
		return Self;
	}
	public static IEnumerable<string> GetExpireDate(this IEnumerable<Model.User.Gift> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.ExpireDate; }
	}

	public static Model.User.Gift GetExpireDate(this Model.User.Gift Self, Action<string> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.ExpireDate);
		return Self;
	}

	/// <summary>
	/// Writes InsertDate unconditionally, null included.
	/// </summary>
	public static Model.User.Gift SetInsertDate(	this Model.User.Gift Self, string Value) { if (Self == null) { return null; } Self.InsertDate = Value; return Self; }
	public static Model.User.Gift OptionallySetInsertDate(	this Model.User.Gift Self, string Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.InsertDate = Value; }
		return Self;
	}
	public static IEnumerable<string> GetInsertDate(this IEnumerable<Model.User.Gift> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.InsertDate; }
	}

	public static Model.User.Gift GetInsertDate(this Model.User.Gift Self, Action<string> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.InsertDate);
		return Self;
	}

	/// <summary>
	/// MaxComboCount is stored as given, and nothing here compares it with the old value, so a
	/// smaller value replaces a larger one.
	/// </summary>
	public static Model.User.Score SetMaxComboCount(	this Model.User.Score Self, long Value) { if (Self == null) { return null; } Self.MaxComboCount = Value; return Self; }
	public static Model.User.Score OptionallySetMaxComboCount(	this Model.User.Score Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.MaxComboCount = Value.Value; }
		return Self;
	}
	/// <summary>
	/// Max over the result throws InvalidOperationException when the source is null or empty,
	/// because the sequence has no elements.
	/// </summary>
	public static IEnumerable<long> GetMaxComboCount(this IEnumerable<Model.User.Score> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.MaxComboCount; }
	}

	public static Model.User.Score GetMaxComboCount(this Model.User.Score Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.MaxComboCount);
		return Self;
	}

	/// <summary>
	/// MaxDamage is overwritten directly, with no comparison against the stored value.
	/// </summary>
	public static Model.User.Score SetMaxDamage(	this Model.User.Score Self, long Value) { if (Self == null) { return null; } Self.MaxDamage = Value; return Self; }
	public static Model.User.Score OptionallySetMaxDamage(	this Model.User.Score Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.MaxDamage = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetMaxDamage(this IEnumerable<Model.User.Score> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.MaxDamage; }
	}

	public static Model.User.Score GetMaxDamage(this Model.User.Score Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.MaxDamage);
		return Self;
	}

	/// <summary>
	/// EquipmentCount is written as given, and nothing ties it to any collection's actual size.
	/// </summary>
	public static Model.User.Score SetEquipmentCount(	this Model.User.Score Self, long Value) { if (Self == null) { return null; } Self.EquipmentCount = Value; return Self; }
	public static Model.User.Score OptionallySetEquipmentCount(	this Model.User.Score Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.EquipmentCount = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetEquipmentCount(this IEnumerable<Model.User.Score> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.EquipmentCount; }
	}

	public static Model.User.Score GetEquipmentCount(this Model.User.Score Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.EquipmentCount);
		return Self;
	}

	/// <summary>
	/// CharacterCount follows the same unconditional write, including 0 and negative values.
	/// </summary>
	public static Model.User.Score SetCharacterCount(	this Model.User.Score Self, long Value) { if (Self == null) { return null; } Self.CharacterCount = Value; return Self; }
	public static Model.User.Score OptionallySetCharacterCount(	this Model.User.Score Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.CharacterCount = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetCharacterCount(this IEnumerable<Model.User.Score> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.CharacterCount; }
	}

	public static Model.User.Score GetCharacterCount(this Model.User.Score Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.CharacterCount);
		return Self;
	}

	/// <summary>
	/// MaxRank is stored without checking it against any rank value.
	/// </summary>
	public static Model.User.MaxValue SetMaxRank(	this Model.User.MaxValue Self, long Value) { if (Self == null) { return null; } Self.MaxRank = Value; return Self; }
	public static Model.User.MaxValue OptionallySetMaxRank(	this Model.User.MaxValue Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.MaxRank = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetMaxRank(this IEnumerable<Model.User.MaxValue> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.MaxRank; }
	}

	public static Model.User.MaxValue GetMaxRank(this Model.User.MaxValue Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.MaxRank);
		return Self;
	}

	/// <summary>
	/// Writes MaxWp and returns the MaxValue, so SetMaxRank(3).SetMaxWp(50) sets both fields on one
	/// object.
	/// </summary>
	public static Model.User.MaxValue SetMaxWp(	this Model.User.MaxValue Self, long Value) { if (Self == null) { return null; } Self.MaxWp = Value; return Self; }
	public static Model.User.MaxValue OptionallySetMaxWp(	this Model.User.MaxValue Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.MaxWp = Value.Value; }
		return Self;
	}
	public static IEnumerable<long> GetMaxWp(this IEnumerable<Model.User.MaxValue> Self) {
		if (Self == null) { yield break; }
		foreach (var e in Self) { yield return e.MaxWp; }
	}

	public static Model.User.MaxValue GetMaxWp(this Model.User.MaxValue Self, Action<long> OnGot) {
		if (Self == null || OnGot == null) { return Self; }
		OnGot(Self.MaxWp);
		return Self;
	}

	/// <summary>
	/// MaxDp is overwritten unconditionally, and the optional variant below writes it only when
	/// given a non-null long.
	/// </summary>
	public static Model.User.MaxValue SetMaxDp(	this Model.User.MaxValue Self, long Value) { if (Self == null) { return null; } Self.MaxDp = Value; return Self; }
	public static Model.User.MaxValue OptionallySetMaxDp(	this Model.User.MaxValue Self, long? Value) {
		if (Self == null) { return null; }
		if (Value != null) { Self.MaxDp = Value.Value; }
		return Self;
	}

}
