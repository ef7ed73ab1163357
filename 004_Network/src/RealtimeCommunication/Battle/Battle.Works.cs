/*
 * Keeps a per-connection picture of a battle room and relays BattleClient events to this class's
 * own listeners. The picture covers members, the host flag, the ready set and data drain timing.
 * Each BattleClient handler takes the reader lock, checks the connection, updates the DataStore,
 * and queues outward notifications in an Action that runs only after the lock is released. The
 * DataStore reference is replaced on connect and cleared on disconnect under the writer lock,
 * while Users and BattleReadyUserId are also locked on themselves. On the host, Update ends a data
 * drain charge once its end time passes, and drain damage is sent through a caller-supplied
 * factory. The static Methods class reaches everything through the single instance set in Awake
 * and registered with BattleClient in Start.
 */
using Network;
using RealtimeCommunication;
using RealtimeCommunication.MonoBehaviourExtensions.OptionalCallBaseClassMethod;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using GameContext = gv;

namespace RealtimeCommunication.Battle
{
public partial class BattleWorks : ListenerRegister<BattleWorks.IListener>, BattleClient.IListener, BattleClient.IYourHostListener, BattleClient.IInvokeDataDrainListener, BattleClient.IRequestCreateRoomAtImmediateListener, BattleClient.IRequestJoinRoomAtImmediateListener, BattleClient.IHasLeftAtImmediateListener, BattleClient.IYourHostAtImmediateListener, BattleClient.ICreateRoomAtImmediateListener, BattleClient.IJoinRoomAtImmediateListener, BattleClient.IHadJoinedInBattleAtImmediateListener, BattleClient.IDamageAtImmediateListener, BattleClient.IDataDrainDamageAtImmediateListener, BattleClient.INotEndChargeDataDrainAtImmediateListener, BattleClient.IChargedDataDrainAtImmediateListener, BattleClient.IUpdateEnchantAtImmediateListener, BattleClient.IAddDataDrainGaugeAtImmediateListener, BattleClient.IAddContributedPointAtImmediateListener, BattleClient.IToBattleAtImmediateListener, BattleClient.IBattleReadyAtImmediateListener, BattleClient.IDeleteRoomAtImmediateListener, BattleClient.IBattleDiedAtImmediateListener, BattleClient.IBattleRevivedAtImmediateListener, BattleClient.IBattleGiveUpAtImmediateListener, BattleClient.IBattleWinAtImmediateListener, BattleClient.IConnectedAtImmediateListener, BattleClient.IDisconnectedAtImmediateListener
{
#region DataStore

/// <summary>
/// Holds all room state for one connection; a new instance on each transport connect means nothing
/// carries over between connections.
/// </summary>
private class DataStore
{
/// <summary>
/// True only after the room was created or joined; the IsConnected property reads this, so handlers
/// that check it drop events arriving before that point.
/// </summary>
public bool Connected;
/// <summary>
/// Every member by user id, own entry included; Dictionary.Add throws on an id already present.
/// </summary>
public readonly Dictionary<long, BattleLobbyUserData> Users = new Dictionary<long, BattleLobbyUserData>();
/// <summary>
/// Local host flag, set by the create-room and your-host events and cleared on join; IsInternalHost
/// reads it, whereas IsExternalHost reads the member record instead.
/// </summary>
public bool IsHost;
/// <summary>
/// Ids that reported battle ready; nothing removes them within one connection, so it may hold ids
/// no longer in Users.
/// </summary>
public readonly HashSet<long> BattleReadyUserId = new HashSet<long>();
/// <summary>
/// Filled by the create or join request handler and completed with a member number when the reply
/// arrives.
/// </summary>
public BattleLobbyUserData OwnUserData;
/// <summary>
/// Null when no charge is pending; on the host, Update ends the charge once the game clock reaches
/// this time and then sets it back to null.
/// </summary>
public DateTime? DataDrainEndDateTime;
/// <summary>
/// False until the first charged event after connect or after an invoke; used to derive the IsFirst
/// flag.
/// </summary>
public bool NowChargingDataDrain;
/// <summary>
/// Non-null between a drain invoke and the matching drain damage event; a client that becomes host
/// in that window resends damage for these ids.
/// </summary>
public long[] DataDrainParticipantsUserId;
/// <summary>
/// Set once the battle start, or the room's deletion, has been handed to the listeners.
/// </summary>
public bool WentToBattle;
/// <summary>
/// Set only by MarkRoomState(false), from the deferred delete-room delegate; WentToBattle is set
/// only by MarkRoomState(true).
/// </summary>
public bool DeletedRoom;
}

/// <summary>
/// Null before the first connect and after a disconnect; the query members return false or null
/// then.
/// </summary>
private DataStore dataStore;
/// <summary>
/// The writer lock is taken only when dataStore is replaced or cleared, and every other access
/// takes the reader lock (-1 waits without timeout). Readers may therefore change fields
/// concurrently and rely on the per-collection locks.
/// </summary>
private readonly ReaderWriterLock dataStoreLock = new ReaderWriterLock();

#endregion

#region Listener

/// <summary>
/// Base of every listener; AddCallbackTarget takes an object that implements it.
/// </summary>
public interface IListener
{
}

/// <summary>
/// Every event has an AtImmediate interface, matched by the first delegate each Callback method
/// passes to CallbackMessage, and a plain one, matched by the second.
/// </summary>
public interface IAddContributedPointAtImmediateListener : IListener
{
void OnAddContributedPointAtImmediate(AddContributedPointArgument Argument);
}

public interface IAddContributedPointListener : IListener
{
void OnAddContributedPoint(AddContributedPointArgument Argument);
}

public interface IAddDataDrainGaugeAtImmediateListener : IListener
{
void OnAddDataDrainGaugeAtImmediate(AddDataDrainGaugeArgument Argument);
}

public interface IAddDataDrainGaugeListener : IListener
{
void OnAddDataDrainGauge(AddDataDrainGaugeArgument Argument);
}

public interface IAddUserAtImmediateListener : IListener
{
void OnAddUserAtImmediate(AddUserArgument Argument);
}

public interface IAddUserListener : IListener
{
void OnAddUser(AddUserArgument Argument);
}

public interface IBattleDiedAtImmediateListener : IListener
{
void OnBattleDiedAtImmediate(BattleDiedArgument Argument);
}

public interface IBattleDiedListener : IListener
{
void OnBattleDied(BattleDiedArgument Argument);
}

public interface IBattleGiveUpAtImmediateListener : IListener
{
void OnBattleGiveUpAtImmediate(BattleGiveUpArgument Argument);
}

public interface IBattleGiveUpListener : IListener
{
void OnBattleGiveUp(BattleGiveUpArgument Argument);
}

public interface IBattleReadyAtImmediateListener : IListener
{
void OnBattleReadyAtImmediate(BattleReadyArgument Argument);
}

public interface IBattleReadyListener : IListener
{
void OnBattleReady(BattleReadyArgument Argument);
}

public interface IBattleRevivedAtImmediateListener : IListener
{
void OnBattleRevivedAtImmediate(BattleRevivedArgument Argument);
}

public interface IBattleRevivedListener : IListener
{
void OnBattleRevived(BattleRevivedArgument Argument);
}

public interface IChargedDataDrainAtImmediateListener : IListener
{
void OnChargedDataDrainAtImmediate(ChargedDataDrainArgument Argument);
}

public interface IChargedDataDrainListener : IListener
{
void OnChargedDataDrain(ChargedDataDrainArgument Argument);
}

public interface IBattleWinAtImmediateListener : IListener
{
void OnBattleWinAtImmediate(BattleWinArgument Argument);
}

public interface IBattleWinListener : IListener
{
void OnBattleWin(BattleWinArgument Argument);
}

public interface IConnectedAtImmediateListener : IListener
{
void OnConnectedAtImmediate();
}

public interface IConnectedListener : IListener
{
void OnConnected();
}

public interface IDamageAtImmediateListener : IListener
{
void OnDamageAtImmediate(DamageArgument Argument);
}

public interface IDamageListener : IListener
{
void OnDamage(DamageArgument Argument);
}

public interface IDataDrainDamageAtImmediateListener : IListener
{
void OnDataDrainDamageAtImmediate(DataDrainDamageArgument Argument);
}

public interface IDataDrainDamageListener : IListener
{
void OnDataDrainDamage(DataDrainDamageArgument Argument);
}

public interface IDeleteRoomAtImmediateListener : IListener
{
void OnDeleteRoomAtImmediate(DeleteRoomArgument Argument);
}

public interface IDeleteRoomListener : IListener
{
void OnDeleteRoom(DeleteRoomArgument Argument);
}

public interface IDisconnectedAtImmediateListener : IListener
{
void OnDisconnectedAtImmediate();
}

public interface IDisconnectedListener : IListener
{
void OnDisconnected();
}

public interface IInvokeDataDrainAtImmediateListener : IListener
{
void OnInvokeDataDrainAtImmediate(InvokeDataDrainArgument Argument);
}

public interface IInvokeDataDrainListener : IListener
{
void OnInvokeDataDrain(InvokeDataDrainArgument Argument);
}

public interface IRemoveUserAtImmediateListener : IListener
{
void OnRemoveUserAtImmediate(RemoveUserArgument Argument);
}

public interface IRemoveUserListener : IListener
{
void OnRemoveUser(RemoveUserArgument Argument);
}

public interface IToBattleAtImmediateListener : IListener
{
void OnToBattleAtImmediate(ToBattleArgument Argument);
}

public interface IToBattleListener : IListener
{
void OnToBattle(ToBattleArgument Argument);
}

public interface IUpdateEnchantAtImmediateListener : IListener
{
void OnUpdateEnchantAtImmediate(UpdateEnchantArgument Argument);
}

public interface IUpdateEnchantListener : IListener
{
void OnUpdateEnchant(UpdateEnchantArgument Argument);
}

public interface IYourHostAtImmediateListener : IListener
{
void OnYourHostAtImmediate(YourHostArgument Argument);
}

public interface IYourHostListener : IListener
{
void OnYourHost(YourHostArgument Argument);
}

#endregion

#region Callback

/// <summary>
/// Keeps the caller's own member record so the later create-room reply can number it and add it to
/// Users; without this step that reply finds OwnUserData null.
/// </summary>
void BattleClient.IRequestCreateRoomAtImmediateListener.OnRequestCreateRoomAtImmediate(RequestCreateRoomArgument Argument)
{
try
{
dataStoreLock.AcquireReaderLock(-1);
if (!BattleClient.Methods.IsConnected()) { return; }

dataStore.OwnUserData = Argument.UserData;
}
finally { dataStoreLock.ReleaseReaderLock(); }
}

/// <summary>
/// As for create: stores the own record that the join reply will complete.
/// </summary>
void BattleClient.IRequestJoinRoomAtImmediateListener.OnRequestJoinRoomAtImmediate(RequestJoinRoomArgument Argument)
{
try
{
dataStoreLock.AcquireReaderLock(-1);
if (!BattleClient.Methods.IsConnected()) { return; }

dataStore.OwnUserData = Argument.UserData;
}
finally { dataStoreLock.ReleaseReaderLock(); }
}

/// <summary>
/// Drops the leaving member from Users, then tells listeners after the lock is released; the ready
/// set keeps the id.
/// </summary>
void BattleClient.IHasLeftAtImmediateListener.OnHasLeftAtImmediate(HasLeftArgument Argument)
{
// Starts as a no-op, so an early return leaves nothing to call. Notifications are appended inside
// the lock and invoked after it, so listener code never runs while the reader lock is held.
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (!BattleClient.Methods.IsConnected()) { return; }

// Removing an unknown id changes nothing, but listeners are still told.
lock (dataStore.Users) { dataStore.Users.Remove(Argument.UserId); }

call += () => CallbackRemoveUser(Argument.UserId);
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

/// <summary>
/// Marks this client as host locally and notifies listeners; IsExternalHost reads the member record
/// and is not touched here.
/// </summary>
void BattleClient.IYourHostAtImmediateListener.OnYourHostAtImmediate(YourHostArgument Argument)
{
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (!BattleClient.Methods.IsConnected()) { return; }

dataStore.IsHost = true;

call += () => CallbackYourHost();
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

/// <summary>
/// On the deferred host notice, a drain that was invoked but whose damage never arrived has its
/// damage resent by this new host.
/// </summary>
void BattleClient.IYourHostListener.OnYourHost(YourHostArgument Argument)
{
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (!BattleClient.Methods.IsConnected()) { return; }

if (dataStore.DataDrainParticipantsUserId != null)
{
// Copied into a local so the closure, run after the lock is released, does not read dataStore,
// which a disconnect may have cleared by then.
var dataDrainParticipantsUserId = dataStore.DataDrainParticipantsUserId;
call += () => SyncDataDrainDamage(dataDrainParticipantsUserId);
}
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

/// <summary>
/// The create reply completes the own record, makes it the first member and makes this client host;
/// listeners then hear Connected before the own AddUser.
/// </summary>
void BattleClient.ICreateRoomAtImmediateListener.OnCreateRoomAtImmediate(CreateRoomArgument Argument)
{
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (!BattleClient.Methods.IsConnected()) { return; }

dataStore.Connected = true;

// Relies on the request handler having stored OwnUserData already.
dataStore.OwnUserData.MemberNumber = Argument.MemberNumber;
lock (dataStore.Users) { dataStore.Users.Add(dataStore.OwnUserData.UserId, dataStore.OwnUserData); }

dataStore.IsHost = true;

var ownUserData = dataStore.OwnUserData;
call += () =>
{
CallbackConnected();
CallbackAddUser(ownUserData);
};
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

/// <summary>
/// The join reply adds the own record and every member already in the room, and clears the host
/// flag.
/// </summary>
void BattleClient.IJoinRoomAtImmediateListener.OnJoinRoomAtImmediate(JoinRoomArgument Argument)
{
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (!BattleClient.Methods.IsConnected()) { return; }

dataStore.Connected = true;

dataStore.OwnUserData.MemberNumber = Argument.MemberNumber;
lock (dataStore.Users)
{
    dataStore.Users.Add(dataStore.OwnUserData.UserId, dataStore.OwnUserData);
    // A list that repeats an id, or contains the own id, makes Dictionary.Add throw and leaves
    // Users partly filled.
    foreach (var userData in Argument.UserDataList)
    {
        dataStore.Users.Add(userData.UserId, userData);
    }
}

dataStore.IsHost = false;

var ownUserData = dataStore.OwnUserData;
// Listener order is Connected, the own AddUser, then the others in list order; for example, a list
// [B, C] gives Connected, Add(own), Add(B), Add(C).
call += () =>
{
CallbackConnected();
CallbackAddUser(ownUserData);
foreach (var userData in Argument.UserDataList)
{
CallbackAddUser(userData);
}
};
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

/// <summary>
/// A member who joins later is added and announced; a second notice for the same id makes
/// Dictionary.Add throw before any listener is told.
/// </summary>
void BattleClient.IHadJoinedInBattleAtImmediateListener.OnHadJoinedInBattleAtImmediate(HadJoinedInBattleArgument Argument)
{
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (!BattleClient.Methods.IsConnected()) { return; }

lock (dataStore.Users) { dataStore.Users.Add(Argument.UserData.UserId, Argument.UserData); }

call += () => CallbackAddUser(Argument.UserData);
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

/// <summary>
/// Damage, enchant, gauge, point, to-battle, delete, died, revived, give-up and win events hold no
/// state here and are forwarded without a connection check.
/// </summary>
void BattleClient.IDamageAtImmediateListener.OnDamageAtImmediate(DamageArgument Argument)
{
CallbackDamage(Argument.Damege);
}

/// <summary>
/// Drain damage closes the pending drain by clearing the participant ids, so a later host change no
/// longer resends it.
/// </summary>
void BattleClient.IDataDrainDamageAtImmediateListener.OnDataDrainDamageAtImmediate(DataDrainDamageArgument Argument)
{
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
// Unlike the room handlers above, this checks the class's own IsConnected, which stays false until
// a room was created or joined.
if (!IsConnected) { return; }

dataStore.DataDrainParticipantsUserId = null;

call += () => CallbackDataDrainDamage(Argument.DataDrainDamage);
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

/// <summary>
/// A charge still running: takes the server's current time and the new end time, without notifying
/// listeners.
/// </summary>
void BattleClient.INotEndChargeDataDrainAtImmediateListener.OnNotEndChargeDataDrainAtImmediate(NotEndChargeDataDrainArgument Argument)
{
try
{
dataStoreLock.AcquireReaderLock(-1);
if (!IsConnected) { return; }

// Update compares DataDrainEndDateTime against the DateTimeNow of this same game clock.
UniqueComponent<GameContext>.Instance.Now.ServerTime = Argument.NotEndChargeDataDrain.NowDateTime;

dataStore.DataDrainEndDateTime = Argument.NotEndChargeDataDrain.EndDateTime;
}
finally { dataStoreLock.ReleaseReaderLock(); }
}

/// <summary>
/// Each charged event moves the end time and flags a charge in progress. IsFirst is true only for
/// the first charge since connect or the last invoke; for example, charged, charged, invoke,
/// charged gives true, false, true.
/// </summary>
void BattleClient.IChargedDataDrainAtImmediateListener.OnChargedDataDrainAtImmediate(ChargedDataDrainArgument Argument)
{
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (!IsConnected) { return; }

// Read before NowChargingDataDrain is set below; reading it afterwards would always give false.
var isFirst = !dataStore.NowChargingDataDrain;

UniqueComponent<GameContext>.Instance.Now.ServerTime = Argument.ChargedDataDrain.NowDateTime;

dataStore.DataDrainEndDateTime = Argument.ChargedDataDrain.EndDateTime;
dataStore.NowChargingDataDrain = true;

call += () => CallbackChargedDataDrain(Argument.ChargedDataDrain, isFirst);
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

/// <summary>
/// Comes through BattleClient's plain listener, not an AtImmediate one. The drain fires, so the
/// pending end time and charge flag are cleared, and the participants are kept until damage
/// arrives.
/// </summary>
void BattleClient.IInvokeDataDrainListener.OnInvokeDataDrain(InvokeDataDrainArgument Argument)
{
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (!IsConnected) { return; }

dataStore.DataDrainEndDateTime = null;
dataStore.NowChargingDataDrain = false;
dataStore.DataDrainParticipantsUserId = Argument.InvokeDataDrain.UserIds.ToArray();

call += () =>
{
CallbackInvokeDataDrain(Argument.InvokeDataDrain);
// Only the local host sends damage, built from a separate copy of the ids; IsInternalHost takes
// the reader lock again here, after the outer lock was released.
if (IsInternalHost) { SyncDataDrainDamage(Argument.InvokeDataDrain.UserIds.ToArray()); }
};
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

void BattleClient.IUpdateEnchantAtImmediateListener.OnUpdateEnchantAtImmediate(UpdateEnchantArgument Argument)
{
CallbackUpdateEnchant(Argument.UpdateEnchant);
}

void BattleClient.IAddDataDrainGaugeAtImmediateListener.OnAddDataDrainGaugeAtImmediate(AddDataDrainGaugeArgument Argument)
{
CallbackAddDataDrainGauge(Argument.AddDataDrainGauge);
}

void BattleClient.IAddContributedPointAtImmediateListener.OnAddContributedPointAtImmediate(AddContributedPointArgument Argument)
{
CallbackAddContributedPoint(Argument.AddContributedPoint);
}

void BattleClient.IToBattleAtImmediateListener.OnToBattleAtImmediate(ToBattleArgument Argument)
{
CallbackToBattle();
}

/// <summary>
/// Adding an id already in the HashSet leaves the set unchanged, but listeners are told again.
/// </summary>
void BattleClient.IBattleReadyAtImmediateListener.OnBattleReadyAtImmediate(BattleReadyArgument Argument)
{
var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (!IsConnected) { return; }

lock (dataStore.BattleReadyUserId) { dataStore.BattleReadyUserId.Add(Argument.UserId); }

call += () => CallbackBattleReady(Argument.UserId);
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

void BattleClient.IDeleteRoomAtImmediateListener.OnDeleteRoomAtImmediate(DeleteRoomArgument Argument)
{
CallbackDeleteRoom();
}

void BattleClient.IBattleDiedAtImmediateListener.OnBattleDiedAtImmediate(BattleDiedArgument Argument)
{
CallbackBattleDied(Argument.UserId);
}

void BattleClient.IBattleRevivedAtImmediateListener.OnBattleRevivedAtImmediate(BattleRevivedArgument Argument)
{
CallbackBattleRevived(Argument.UserId);
}

void BattleClient.IBattleGiveUpAtImmediateListener.OnBattleGiveUpAtImmediate(BattleGiveUpArgument Argument)
{
CallbackBattleGiveUp(Argument.UserId);
}

void BattleClient.IBattleWinAtImmediateListener.OnBattleWinAtImmediate(BattleWinArgument Argument)
{
CallbackBattleWin(Argument.UserId);
}

/// <summary>
/// A fresh DataStore per transport connect resets all room state; listeners hear Connected only
/// from the later create or join reply.
/// </summary>
void BattleClient.IConnectedAtImmediateListener.OnConnectedAtImmediate()
{
try
{
dataStoreLock.AcquireWriterLock(-1);

dataStore = new DataStore();
}
finally { dataStoreLock.ReleaseWriterLock(); }
}

/// <summary>
/// Clears state under the writer lock, which waits for every reader to leave, then notifies
/// listeners outside the lock.
/// </summary>
void BattleClient.IDisconnectedAtImmediateListener.OnDisconnectedAtImmediate()
{
try
{
dataStoreLock.AcquireWriterLock(-1);

dataStore = null;
}
finally { dataStoreLock.ReleaseWriterLock(); }

CallbackDisconnected();
}

#endregion

// ----------------------------------------

#region MonoBehaviour

private static BattleWorks instance;

/// <summary>
/// Each Unity message first goes through OptionalCallBaseClassMethod with its own name; the static
/// instance set here is what every Methods member uses.
/// </summary>
private void Awake()
{
this.OptionalCallBaseClassMethod("Awake");

instance = this;
}

/// <summary>
/// Registers for BattleClient events in Start, after Awake has published the instance.
/// </summary>
private void Start()
{
this.OptionalCallBaseClassMethod("Start");

BattleClient.Methods.AddCallbackTarget(this);
}

/// <summary>
/// Runs each frame, and only the local host ends an expired charge: with an end time T, any frame
/// whose clock reads T or later triggers EndChargeDataDrain.
/// </summary>
private void Update()
{
this.OptionalCallBaseClassMethod("Update");

var call = new Action(EmptyProcess);

try
{
dataStoreLock.AcquireReaderLock(-1);
if (IsInternalHost)
{
// IsInternalHost returned true while this reader lock was held, so dataStore is non-null here.
if
(
dataStore.DataDrainEndDateTime.HasValue
&&
dataStore.DataDrainEndDateTime.Value <= UniqueComponent<GameContext>.Instance.Now.DateTimeNow
)
{
// The request is sent after the lock is released. The end time is then cleared so later frames do
// not send it again until a new charge sets one.
call += () =>
{
BattleClient.Methods.EndChargeDataDrain();

try
{
dataStoreLock.AcquireReaderLock(-1);

dataStore.DataDrainEndDateTime = null;
}
finally { dataStoreLock.ReleaseReaderLock(); }
};
}
}
}
finally { dataStoreLock.ReleaseReaderLock(); }

call();
}

/// <summary>
/// Unregisters before clearing the static instance when it is still this one. The base OnDestroy
/// runs even if unregistering throws.
/// </summary>
private void OnDestroy()
{
try
{
BattleClient.Methods.RemoveCallbackTarget(this);

// Another BattleWorks may have set instance in its own Awake; only a reference to this object is
// cleared.
if (ReferenceEquals(instance, this))
{
instance = null;
}
}
finally { this.OptionalCallBaseClassMethod("OnDestroy"); }
}

#endregion

#region Method

/// <summary>
/// Seed for the deferred-call Actions, so invoking one that nothing was appended to does nothing.
/// </summary>
private static void EmptyProcess() { }

/// <summary>
/// Local flag from DataStore.IsHost; false with no DataStore.
/// </summary>
private bool IsInternalHost
{
get
{
try
{
dataStoreLock.AcquireReaderLock(-1);

return dataStore != null ? dataStore.IsHost : false;
}
finally { dataStoreLock.ReleaseReaderLock(); }
}
}

/// <summary>
/// Host as recorded in the own member record (IsHost nonzero), found by the game's own user id;
/// false when that id is not in Users or no DataStore exists.
/// </summary>
private bool IsExternalHost
{
get
{
try
{
dataStoreLock.AcquireReaderLock(-1);

var userData = GetUserData(UniqueComponent<GameContext>.Instance.UserData.UserId);
if (userData == null) { return false; }
// Locks the record itself while reading its IsHost.
lock (userData) { return userData.IsHost != 0; }
}
finally { dataStoreLock.ReleaseReaderLock(); }
}
}

private bool IsConnected
{
get
{
try
{
dataStoreLock.AcquireReaderLock(-1);

return dataStore != null ? dataStore.Connected : false;
}
finally { dataStoreLock.ReleaseReaderLock(); }
}
}

/// <summary>
/// True when each id in Users is also in BattleReadyUserId; extra ready ids are ignored and an
/// empty Users gives true. For example, Users {1,2} with ready {1} gives false, and with ready
/// {1,2,5} gives true.
/// </summary>
private bool IsAllBattleReady
{
get
{
try
{
dataStoreLock.AcquireReaderLock(-1);

if (dataStore == null) { return false; }

// The only place both collections are held at once, with Users taken first.
lock (dataStore.Users)
lock (dataStore.BattleReadyUserId)
{
foreach (var userId in dataStore.Users.Keys)
{
if (!dataStore.BattleReadyUserId.Contains(userId))
{
return false;
}
}

return true;
}
}
finally { dataStoreLock.ReleaseReaderLock(); }
}
}

/// <summary>
/// Whether the game's own user id is in the ready set.
/// </summary>
private bool HaveBeenBattleReady
{
get
{
return IsBattleReady(UniqueComponent<GameContext>.Instance.UserData.UserId);
}
}

private BattleLobbyUserData GetUserData(long UserId)
{
try
{
dataStoreLock.AcquireReaderLock(-1);

if (dataStore == null) { return null; }

lock (dataStore.Users)
{
BattleLobbyUserData userData;
if (dataStore.Users.TryGetValue(UserId, out userData)) { return userData; }
return null;
}
}
finally { dataStoreLock.ReleaseReaderLock(); }
}

/// <summary>
/// Returns a copied array so callers iterate without holding any lock; null with no DataStore.
/// </summary>
private BattleLobbyUserData[] GetUserData()
{
try
{
dataStoreLock.AcquireReaderLock(-1);

if (dataStore == null) { return null; }

lock (dataStore.Users) { return dataStore.Users.Values.ToArray(); }
}
finally { dataStoreLock.ReleaseReaderLock(); }
}

private bool IsBattleReady(long UserId)
{
try
{
dataStoreLock.AcquireReaderLock(-1);

if (dataStore == null) { return false; }

lock (dataStore.BattleReadyUserId) { return dataStore.BattleReadyUserId.Contains(UserId); }
}
finally { dataStoreLock.ReleaseReaderLock(); }
}

private void Damage(BattleDamage Damege)
{
BattleClient.Methods.Damage(Damege);
}

/// <summary>
/// Supplied by the caller to build the damage payload from the participant ids whenever this client
/// syncs drain damage.
/// </summary>
public delegate BattleDataDrainDamage CreateBattleDataDrainDamage(long[] ParticipantsUserId);

private CreateBattleDataDrainDamage createBattleDataDrainDamage;
/// <summary>
/// The factory must have been set through SetCreateBattleDataDrainDamage before a host sync runs.
/// </summary>
private void SyncDataDrainDamage(long[] ParticipantsUserId)
{
BattleClient.Methods.SyncDataDrainDamage(createBattleDataDrainDamage(ParticipantsUserId));
}

private void SetCreateBattleDataDrainDamage(CreateBattleDataDrainDamage CreateBattleDataDrainDamage)
{
createBattleDataDrainDamage = CreateBattleDataDrainDamage;
}

private void DoDataDrain(float SecondsForAcceptance)
{
BattleClient.Methods.DoDataDrain(SecondsForAcceptance);
}

/// <summary>
/// Spends currency first through ShopUseCurrency, with the amount and room id sent as strings, and
/// asks BattleClient for the currency drain only on success. A failure passes its first value to
/// OnFailed when one was given.
/// </summary>
private void DoDataDrainByCurrency(Action<string> OnFailed, long ConsumedCurrency)
{
RequestHelper.ShopUseCurrency
(
new RequestHelper.Listeners.ShopUseCurrency()
{
OnSucceeded = (r) =>
{
BattleClient.Methods.DoDataDrainByCurrency();
},
OnFailed = (c, r) =>
{
if (OnFailed != null) { OnFailed(c); }
}
},
ConsumedCurrency.ToString(),
"CURRENCY_USING_MULTIBATTLE_DATA_DRAIN",
BattleClient.Methods.GetRoomId().ToString(),
null,
null
);
}

private void UpdateEnchant(BattleUpdateEnchant UpdateEnchant)
{
BattleClient.Methods.UpdateEnchant(UpdateEnchant);
}

private void AddDataDrainGauge(BattleAddDataDrainGauge AddDataDrainGauge)
{
BattleClient.Methods.AddDataDrainGauge(AddDataDrainGauge);
}

private void AddContributedPoint(BattleAddContributedPoint AddContributedPoint)
{
BattleClient.Methods.AddContributedPoint(AddContributedPoint);
}

private void MoveToBattle()
{
BattleClient.Methods.MoveToBattle();
}

private void BattleReady()
{
BattleClient.Methods.BattleReady();
}

private void Died()
{
BattleClient.Methods.Died();
}

/// <summary>
/// Same spend-then-send flow as DoDataDrainByCurrency, under its own usage key, ending in Revived
/// on success.
/// </summary>
private void Revive(Action<string> OnFailed, long ConsumedCurrency)
{
RequestHelper.ShopUseCurrency
(
new RequestHelper.Listeners.ShopUseCurrency()
{
OnSucceeded = (r) =>
{
BattleClient.Methods.Revived();
},
OnFailed = (c, r) =>
{
if (OnFailed != null) { OnFailed(c); }
}
},
ConsumedCurrency.ToString(),
"CURRENCY_USING_MULTIBATTLE_CONTINUE",
BattleClient.Methods.GetRoomId().ToString(),
null,
null
);
}

private void GiveUp()
{
BattleClient.Methods.GiveUp();
}

private void BattleWin(double BattleTimeInSeconds)
{
BattleClient.Methods.BattleWin(BattleTimeInSeconds);
}

/// <summary>
/// Marks the room state on the main thread, as the deferred listeners are called: a lobby that
/// was told of the start or the deletion never sees the mark before the call.
/// </summary>
private void MarkRoomState(bool ToBattle)
{
// Writes under the reader lock like the handlers; after a disconnect the null store makes this do
// nothing.
try
{
dataStoreLock.AcquireReaderLock(-1);
if (dataStore == null) { return; }

if (ToBattle) { dataStore.WentToBattle = true; } else { dataStore.DeletedRoom = true; }
}
finally { dataStoreLock.ReleaseReaderLock(); }
}

private bool WentToBattle
{
get
{
try
{
dataStoreLock.AcquireReaderLock(-1);

return dataStore != null ? dataStore.WentToBattle : false;
}
finally { dataStoreLock.ReleaseReaderLock(); }
}
}

private bool IsDeletedRoom
{
get
{
try
{
dataStoreLock.AcquireReaderLock(-1);

return dataStore != null ? dataStore.DeletedRoom : false;
}
finally { dataStoreLock.ReleaseReaderLock(); }
}
}

#endregion

#region Create Message

/// <summary>
/// Every Callback method hands CallbackMessage two delegates; each is given a listener and acts
/// only when that listener implements the matching interface, with a new argument object per call.
/// </summary>
private void CallbackYourHost()
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IYourHostAtImmediateListener extarget)
{
extarget.OnYourHostAtImmediate(new YourHostArgument());
}
},

(Listener) =>
{
if (Listener is IYourHostListener extarget)
{
extarget.OnYourHost(new YourHostArgument());
}
}
);
}

private void CallbackAddUser(IBattleLobbyUserData UserData)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IAddUserAtImmediateListener extarget)
{
extarget.OnAddUserAtImmediate(new AddUserArgument() { UserData = UserData });
}
},

(Listener) =>
{
if (Listener is IAddUserListener extarget)
{
extarget.OnAddUser(new AddUserArgument() { UserData = UserData });
}
}
);
}

private void CallbackRemoveUser(long UserId)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IRemoveUserAtImmediateListener extarget)
{
extarget.OnRemoveUserAtImmediate(new RemoveUserArgument() { UserId = UserId });
}
},

(Listener) =>
{
if (Listener is IRemoveUserListener extarget)
{
extarget.OnRemoveUser(new RemoveUserArgument() { UserId = UserId });
}
}
);
}

private void CallbackDamage(BattleDamage Damege)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IDamageAtImmediateListener extarget)
{
extarget.OnDamageAtImmediate(new DamageArgument() { Damege = Damege });
}
},

(Listener) =>
{
if (Listener is IDamageListener extarget)
{
extarget.OnDamage(new DamageArgument() { Damege = Damege });
}
}
);
}

private void CallbackDataDrainDamage(BattleDataDrainDamage DataDrainDamage)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IDataDrainDamageAtImmediateListener extarget)
{
extarget.OnDataDrainDamageAtImmediate(new DataDrainDamageArgument() { DataDrainDamage = DataDrainDamage });
}
},

(Listener) =>
{
if (Listener is IDataDrainDamageListener extarget)
{
extarget.OnDataDrainDamage(new DataDrainDamageArgument() { DataDrainDamage = DataDrainDamage });
}
}
);
}

/// <summary>
/// Both interfaces receive the same IsFirst computed in the charged handler.
/// </summary>
private void CallbackChargedDataDrain(BattleChargedDataDrain ChargedDataDrain, bool IsFirst)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IChargedDataDrainAtImmediateListener extarget)
{
extarget.OnChargedDataDrainAtImmediate(new ChargedDataDrainArgument() { ChargedDataDrain = ChargedDataDrain, IsFirst = IsFirst });
}
},

(Listener) =>
{
if (Listener is IChargedDataDrainListener extarget)
{
extarget.OnChargedDataDrain(new ChargedDataDrainArgument() { ChargedDataDrain = ChargedDataDrain, IsFirst = IsFirst });
}
}
);
}

private void CallbackInvokeDataDrain(BattleInvokeDataDrain InvokeDataDrain)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IInvokeDataDrainAtImmediateListener extarget)
{
extarget.OnInvokeDataDrainAtImmediate(new InvokeDataDrainArgument() { InvokeDataDrain = InvokeDataDrain });
}
},

(Listener) =>
{
if (Listener is IInvokeDataDrainListener extarget)
{
extarget.OnInvokeDataDrain(new InvokeDataDrainArgument() { InvokeDataDrain = InvokeDataDrain });
}
}
);
}

private void CallbackUpdateEnchant(BattleUpdateEnchant UpdateEnchant)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IUpdateEnchantAtImmediateListener extarget)
{
extarget.OnUpdateEnchantAtImmediate(new UpdateEnchantArgument() { UpdateEnchant = UpdateEnchant });
}
},

(Listener) =>
{
if (Listener is IUpdateEnchantListener extarget)
{
extarget.OnUpdateEnchant(new UpdateEnchantArgument() { UpdateEnchant = UpdateEnchant });
}
}
);
}

private void CallbackAddDataDrainGauge(BattleAddDataDrainGauge AddDataDrainGauge)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IAddDataDrainGaugeAtImmediateListener extarget)
{
extarget.OnAddDataDrainGaugeAtImmediate(new AddDataDrainGaugeArgument() { AddDataDrainGauge = AddDataDrainGauge });
}
},

(Listener) =>
{
if (Listener is IAddDataDrainGaugeListener extarget)
{
extarget.OnAddDataDrainGauge(new AddDataDrainGaugeArgument() { AddDataDrainGauge = AddDataDrainGauge });
}
}
);
}

private void CallbackAddContributedPoint(BattleAddContributedPoint AddContributedPoint)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IAddContributedPointAtImmediateListener extarget)
{
extarget.OnAddContributedPointAtImmediate(new AddContributedPointArgument() { AddContributedPoint = AddContributedPoint });
}
},

(Listener) =>
{
if (Listener is IAddContributedPointListener extarget)
{
extarget.OnAddContributedPoint(new AddContributedPointArgument() { AddContributedPoint = AddContributedPoint });
}
}
);
}

private void CallbackToBattle()
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IToBattleAtImmediateListener extarget)
{
extarget.OnToBattleAtImmediate(new ToBattleArgument());
}
},

(Listener) =>
{
if (Listener is IToBattleListener extarget)
{
extarget.OnToBattle(new ToBattleArgument());
}
// The mark sits outside the type check, so it is made whichever listener the deferred delegate is
// handed, not only IToBattleListener ones.
MarkRoomState(true);
}
);
}

private void CallbackBattleReady(long UserId)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IBattleReadyAtImmediateListener extarget)
{
extarget.OnBattleReadyAtImmediate(new BattleReadyArgument() { UserId = UserId });
}
},

(Listener) =>
{
if (Listener is IBattleReadyListener extarget)
{
extarget.OnBattleReady(new BattleReadyArgument() { UserId = UserId });
}
}
);
}

private void CallbackDeleteRoom()
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IDeleteRoomAtImmediateListener extarget)
{
extarget.OnDeleteRoomAtImmediate(new DeleteRoomArgument());
}
},

(Listener) =>
{
if (Listener is IDeleteRoomListener extarget)
{
extarget.OnDeleteRoom(new DeleteRoomArgument());
}
// As for to-battle, the delete mark follows the listener call regardless of the listener's type.
MarkRoomState(false);
}
);
}

private void CallbackBattleDied(long UserId)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IBattleDiedAtImmediateListener extarget)
{
extarget.OnBattleDiedAtImmediate(new BattleDiedArgument() { UserId = UserId });
}
},

(Listener) =>
{
if (Listener is IBattleDiedListener extarget)
{
extarget.OnBattleDied(new BattleDiedArgument() { UserId = UserId });
}
}
);
}

/// <summary>
/// Unlike the other per-user events, revival carries an array of user ids.
/// </summary>
private void CallbackBattleRevived(long[] UserId)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IBattleRevivedAtImmediateListener extarget)
{
extarget.OnBattleRevivedAtImmediate(new BattleRevivedArgument() { UserId = UserId });
}
},

(Listener) =>
{
if (Listener is IBattleRevivedListener extarget)
{
extarget.OnBattleRevived(new BattleRevivedArgument() { UserId = UserId });
}
}
);
}

private void CallbackBattleGiveUp(long UserId)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IBattleGiveUpAtImmediateListener extarget)
{
extarget.OnBattleGiveUpAtImmediate(new BattleGiveUpArgument() { UserId = UserId });
}
},

(Listener) =>
{
if (Listener is IBattleGiveUpListener extarget)
{
extarget.OnBattleGiveUp(new BattleGiveUpArgument() { UserId = UserId });
}
}
);
}

private void CallbackBattleWin(long UserId)
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IBattleWinAtImmediateListener extarget)
{
extarget.OnBattleWinAtImmediate(new BattleWinArgument() { UserId = UserId });
}
},

(Listener) =>
{
if (Listener is IBattleWinListener extarget)
{
extarget.OnBattleWin(new BattleWinArgument() { UserId = UserId });
}
}
);
}

private void CallbackConnected()
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IConnectedAtImmediateListener extarget)
{
extarget.OnConnectedAtImmediate();
}
},

(Listener) =>
{
if (Listener is IConnectedListener extarget)
{
extarget.OnConnected();
}
}
);
}

private void CallbackDisconnected()
{
CallbackMessage
(
(Listener) =>
{
if (Listener is IDisconnectedAtImmediateListener extarget)
{
extarget.OnDisconnectedAtImmediate();
}
},

(Listener) =>
{
if (Listener is IDisconnectedListener extarget)
{
extarget.OnDisconnected();
}
}
);
}

#endregion

#region Method (Public)

/// <summary>
/// Static facade over the single instance. Queries return false, null or an empty sequence when no
/// instance exists, while commands and AddCallbackTarget call through instance directly and need
/// one.
/// </summary>
public static class Methods
{
public static bool IsConnecting()
{
return BattleClient.Methods.IsConnecting();
}

/// <summary>
/// Reports the room-level flag set after create or join, unlike IsConnecting, which asks
/// BattleClient directly.
/// </summary>
public static bool IsConnected()
{
if (instance == null) { return false; }
return instance.IsConnected;
}

public static int GetClinetNumber()
{
return BattleClient.Methods.GetClinetNumber();
}

public static long GetRoomId()
{
return BattleClient.Methods.GetRoomId();
}

public static IBattleLobbyUserData GetUserData(long UserId)
{
if (instance == null) { return null; }
return instance.GetUserData(UserId);
}

/// <summary>
/// An iterator: the snapshot is taken on first enumeration, not when this is called, and each
/// enumeration takes a new one.
/// </summary>
public static IEnumerable<IBattleLobbyUserData> GetUserData()
{
if (instance == null) { yield break; }

var users = instance.GetUserData();
if (users == null) { yield break; }
foreach (var userData in users) { yield return userData; }
}

public static bool IsAllBattleReady()
{
if (instance == null) { return false; }
return instance.IsAllBattleReady;
}

public static bool IsBattleReady(long UserId)
{
if (instance == null) { return false; }
return instance.IsBattleReady(UserId);
}

public static bool HaveBeenBattleReady()
{
if (instance == null) { return false; }
return instance.HaveBeenBattleReady;
}

public static bool IsInternalHost()
{
if (instance == null) { return false; }
return instance.IsInternalHost;
}

public static bool IsExternalHost()
{
if (instance == null) { return false; }
return instance.IsExternalHost;
}

public static void Damage(BattleDamage Damege)
{
instance.Damage(Damege);
}

public static void SetCreateBattleDataDrainDamage(CreateBattleDataDrainDamage CreateBattleDataDrainDamage)
{
instance.SetCreateBattleDataDrainDamage(CreateBattleDataDrainDamage);
}

public static void DoDataDrain(float SecondsForAcceptance)
{
instance.DoDataDrain(SecondsForAcceptance);
}

public static void DoDataDrainByCurrency(Action<string> OnFailed, long ConsumedCurrency)
{
instance.DoDataDrainByCurrency(OnFailed, ConsumedCurrency);
}

public static void UpdateEnchant(BattleUpdateEnchant UpdateEnchant)
{
instance.UpdateEnchant(UpdateEnchant);
}

public static void AddDataDrainGauge(BattleAddDataDrainGauge AddDataDrainGauge)
{
instance.AddDataDrainGauge(AddDataDrainGauge);
}

public static void AddContributedPoint(BattleAddContributedPoint AddContributedPoint)
{
instance.AddContributedPoint(AddContributedPoint);
}

public static void MoveToBattle()
{
instance.MoveToBattle();
}

public static void BattleReady()
{
instance.BattleReady();
}

public static void Died()
{
instance.Died();
}

public static void Revive(Action<string> OnFailed, long ConsumedCurrency)
{
instance.Revive(OnFailed, ConsumedCurrency);
}

public static void GiveUp()
{
instance.GiveUp();
}

public static void BattleWin(double BattleTimeInSeconds)
{
instance.BattleWin(BattleTimeInSeconds);
}

/// <summary>
/// True once the deferred to-battle delegate ran during this connection; the next connect resets it
/// with a new DataStore.
/// </summary>
public static bool WentToBattle()
{
if (instance == null) { return false; }
return instance.WentToBattle;
}

public static bool IsDeletedRoom()
{
if (instance == null) { return false; }
return instance.IsDeletedRoom;
}

/// <summary>
/// When the room entered last stops being listed (from the room make or enter reply).
/// </summary>
public static DateTime GetExpireDate()
{
return UniqueComponent<BattleConnector>.Instance.ExpireDate;
}

public static void AddCallbackTarget(IListener Listener)
{
instance.AddCallbackTarget(Listener);
}

public static void RemoveCallbackTarget(IListener Listener)
{
// Returns quietly when no instance exists, unlike AddCallbackTarget.
if (instance == null) { return; }
instance.RemoveCallbackTarget(Listener);
}
}

#endregion
}
}
