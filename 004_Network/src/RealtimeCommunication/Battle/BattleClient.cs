using RealtimeCommunication.MessageModels;
using RealtimeCommunication.MonoBehaviourExtensions.OptionalCallBaseClassMethod;
using RealtimeCommunication.Chat;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using WebSocketSharp;
using Protocol = RealtimeCommunication.MessageModels.ClBattleRoot;
using CloseEventArgs = WebSocketSharp.CloseEventArgs;
using ErrorEventArgs = WebSocketSharp.ErrorEventArgs;

namespace RealtimeCommunication.Battle
{
  #region: インターフェイス :

  public class BattleClient : ClientBaseWithAuthentication<BattleClient.IListener, Protocol, SvBattleRoot>
  {
    #region: メソッド :

    /// <summary>
    /// Static facade over the single BattleClient instance set in Awake. IsConnecting, IsConnected,
    /// Disconnect and RemoveCallbackTarget return quietly when there is no instance. Every other
    /// method dereferences the instance directly, so calling it before Awake or after OnDestroy
    /// throws NullReferenceException.
    /// </summary>
    public static class Methods
    {
      /// <summary>
      /// 接続処理中か否か
      /// <para></para>
      /// <para>Whether the connection is in progress</para>
      /// </summary>
      public static bool IsConnecting()
      {
        // With no live instance, this reports false instead of throwing.
        if (null == instance) return false;

        return instance.IsConnected;
      }

      /// <summary>
      /// 接続中であるか
      /// <para></para>
      /// <para>Whether you are connected</para>
      /// </summary>
      public static bool IsConnected()
      {
        // Reports authentication, not just the open socket. It is true only once the base class
        // has accepted the login.
        if (null == instance) return false;

        return instance.IsAuthenticated;
      }

      /// <summary>
      /// 接続を開始
      /// <para></para>
      /// <para>Start connection</para>
      /// </summary>
      /// <param name="UserId">ユーザーID<para></para> / User ID</param>
      /// <param name="Version">バージョン<para></para> / version</param>
      /// <param name="SessionId">セッションID<para></para> / Session ID</param>
      /// <param name="RoomId">ルームID<para></para> / Room ID</param>
      public static void Connect(string Url, long UserId, string Version, string SessionId, long RoomId)
      {
        // The URL, credentials and room ID must all be set before Connect, because the base class
        // reads them when the socket opens and authenticates.
        instance.Url = Url;
        instance.SetAuthenticationData(UserId, Version, SessionId);
        instance.SetRoomId(RoomId);

        // The outcome arrives asynchronously. Success comes through OnAuthenticated, which
        // notifies IConnected listeners. Failure comes through OnAuthenticationFailure or OnError,
        // and both disconnect.
        instance.Connect();
      }

      /// <summary>
      /// クライアント番号を取得
      /// <para>Get the client number</para>
      /// </summary>
      public static int GetClinetNumber()
      {
        return instance.ClinetNumber;
      }

      /// <summary>
      /// ルームIDを取得
      /// <para>Get the room ID</para>
      /// </summary>
      public static long GetRoomId()
      {
        return instance.RoomId;
      }

      /// <summary>
      /// 接続を終了
      /// <para>End the connection</para>
      /// </summary>
      public static void Disconnect()
      {
        // Does nothing when no instance exists, so this is safe to call during shutdown.
        if (null == instance) return;

        instance.Disconnect();
      }

      /// <summary>
      /// ルームを作成要求
      /// <para></para>
      /// <para>Request creation of a room</para>
      /// </summary>
      public static void CreateRoom(BattleLobbyUserData UserData, IEnumerable<BattleEnemyData> EnemyData)
      {
        instance.CreateRoom(UserData, EnemyData);
      }

      /// <summary>
      /// ルームに参加要求
      /// <para></para>
      /// <para>Request to join the room</para>
      /// </summary>
      public static void JoinRoom(BattleLobbyUserData UserData)
      {
        instance.JoinRoom(UserData);
      }

      /// <summary>
      /// バトルでダメージを送信
      /// <para></para>
      /// <para>Send damage in battle</para>
      /// </summary>
      public static void Damage(BattleDamage Damege)
      {
        instance.Damage(Damege);
      }

      /// <summary>
      /// バトルでデータドレインのダメージをお互いに反映させるための送信
      /// <para></para>
      /// <para>In battle, transmit damage of data drain so that it is reflected on each other</para>
      /// </summary>
      public static void SyncDataDrainDamage(BattleDataDrainDamage DataDrainDamage)
      {
        instance.SyncDataDrainDamage(DataDrainDamage);
      }

      /// <summary>
      /// バトルでデータドレインしたことを送信
      /// <para></para>
      /// <para>Transmit data drain in battle</para>
      /// </summary>
      public static void DoDataDrain(float SecondsForAcceptance)
      {
        instance.DoDataDrain(SecondsForAcceptance);
      }

      /// <summary>
      /// バトルで他人がデータドレインを開始したことが分かった時に送信<para></para>
      /// <para>Sent when I find that someone else started data drain in battle</para>
      /// </summary>
      public static void DoDataDrainByCurrency()
      {
        instance.DoDataDrainByCurrency();
      }

      /// <summary>
      /// 誘爆チャージを最後までしきらなかったときに送信するメッセージ
      /// </summary>
      public static void EndChargeDataDrain()
      {
        instance.EndChargeDataDrain();
      }

      /// <summary>
      /// バトルでエンチャントを送信
      /// <para></para>
      /// <para>Send an enchant in battle</para>
      /// </summary>
      public static void UpdateEnchant(BattleUpdateEnchant UpdateEnchant)
      {
        instance.UpdateEnchant(UpdateEnchant);
      }

      /// <summary>
      /// 誘爆ゲージをプレイヤー自身が加算
      /// </summary>
      public static void AddDataDrainGauge(BattleAddDataDrainGauge AddDataDrainGauge)
      {
        instance.AddDataDrainGauge(AddDataDrainGauge);
      }

      /// <summary>
      /// 役割に対する貢献度ポイントを送信
      /// </summary>
      public static void AddContributedPoint(BattleAddContributedPoint AddContributedPoint)
      {
        instance.AddContributedPoint(AddContributedPoint);
      }

      /// <summary>
      /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移したことをサーバーに送信する処理
      /// </summary>
      public static void MoveToBattle()
      {
        instance.MoveToBattle();
      }

      /// <summary>
      /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移し切ったことをサーバーに送信する処理
      /// </summary>
      public static void BattleReady()
      {
        instance.BattleReady();
      }

      /// <summary>
      /// 味方の死亡メッセージを送信する処理
      /// </summary>
      public static void Died()
      {
        instance.Died();
      }

      /// <summary>
      /// 味方の蘇生メッセージを送信する処理
      /// </summary>
      public static void Revived()
      {
        instance.Revived();
      }

      /// <summary>
      /// プレイヤーが諦めてバトルから離脱(ゲームから離脱)したメッセージを送信する処理
      /// </summary>
      public static void GiveUp()
      {
        instance.GiveUp();
      }

      /// <summary>
      /// バトルに勝利したことをサーバーに送信する処理
      /// </summary>
      public static void BattleWin(double BattleTimeInSeconds)
      {
        instance.BattleWin(BattleTimeInSeconds);
      }

      /// <summary>
      /// リスナーを登録
      /// <para></para>
      /// <para>Register listener</para>
      /// </summary>
      public static void AddCallbackTarget(IListener Listener)
      {
        instance.AddCallbackTarget(Listener);
      }

      /// <summary>
      /// リスナーを解除
      /// <para></para>
      /// <para>Unregister listener</para>
      /// </summary>
      public static void RemoveCallbackTarget(IListener Listener)
      {
        // Does nothing without an instance. Listeners that unregister in their own OnDestroy can
        // run after this component has already been destroyed.
        if (null == instance) return;

        instance.RemoveCallbackTarget(Listener);
      }

      /// <summary>
      /// バトルチャット(全体チャット)を送信
      /// </summary>
      internal static void SendBattleChat(ClSendPublicChatForBattle Message)
      {
        instance.SendBattleChat(Message);
      }

      /// <summary>
      /// バトルチャット(個人チャット)を送信
      /// </summary>
      internal static void SendPrivateChat(ClSendPrivateChat Message)
      {
        instance.SendPrivateChat(Message);
      }

      /// <summary>
      /// バトルチャットのメッセージを請求する
      /// </summary>
      internal static void UpdateChatMessage()
      {
        instance.UpdateChatMessage();
      }
    }

    /// <summary>
    /// 全リスナーの基底。AddCallbackTarget にはこれを実装したオブジェクトを渡す
    /// <para>Base of every listener; AddCallbackTarget takes an object that implements it</para>
    /// </summary>
    public interface IListener
    {
    }

    /// <summary>
    /// ルームの作成要求に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for a request to create a room (does not span frames)</para>
    /// </summary>
    public interface IRequestCreateRoomAtImmediateListener : IListener
    {
      /// <summary>
      /// ルームの作成要求を受領したとき
      /// <para></para>
      /// <para>When you receive a request to create a room</para>
      /// </summary>
      void OnRequestCreateRoomAtImmediate(RequestCreateRoomArgument Argument);
    }

    /// <summary>
    /// ルームの作成要求に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for a request to create a room (may span frames)</para>
    /// </summary>
    public interface IRequestCreateRoomListener : IListener
    {
      /// <summary>
      /// ルームの作成要求を受領したとき
      /// <para></para>
      /// <para>When you receive a request to create a room</para>
      /// </summary>
      void OnRequestCreateRoom(RequestCreateRoomArgument Argument);
    }

    /// <summary>
    /// ルームの参加要求に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for a request to join a room (does not span frames)</para>
    /// </summary>
    public interface IRequestJoinRoomAtImmediateListener : IListener
    {
      /// <summary>
      /// ルームの参加要求を受領したとき
      /// <para></para>
      /// <para>When you receive a request to join the room</para>
      /// </summary>
      void OnRequestJoinRoomAtImmediate(RequestJoinRoomArgument Argument);
    }

    /// <summary>
    /// ルームの参加要求に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for a request to join a room (may span frames)</para>
    /// </summary>
    public interface IRequestJoinRoomListener : IListener
    {
      /// <summary>
      /// ルームの参加要求を受領したとき
      /// <para></para>
      /// <para>When you receive a request to join the room</para>
      /// </summary>
      void OnRequestJoinRoom(RequestJoinRoomArgument Argument);
    }

    /// <summary>
    /// プレイヤー離脱通知に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for player withdrawal notices (does not span frames)</para>
    /// </summary>
    public interface IHasLeftAtImmediateListener : IListener
    {
      /// <summary>
      /// 他ユーザーが離脱したとき
      /// <para></para>
      /// <para>When another user left</para>
      /// </summary>
      void OnHasLeftAtImmediate(HasLeftArgument Argument);
    }

    /// <summary>
    /// プレイヤー離脱通知に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for player withdrawal notices (may span frames)</para>
    /// </summary>
    public interface IHasLeftListener : IListener
    {
      /// <summary>
      /// 他ユーザーが離脱したとき
      /// <para></para>
      /// <para>When another user left</para>
      /// </summary>
      void OnHasLeft(HasLeftArgument Argument);
    }

    /// <summary>
    /// バトル時の作成権譲渡に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for creation right transfer during battle (does not span frames)</para>
    /// </summary>
    public interface IYourHostAtImmediateListener : IListener
    {
      /// <summary>
      /// ルーム作成権がもらえたとき
      /// <para></para>
      /// <para>When you get the room creation right</para>
      /// </summary>
      void OnYourHostAtImmediate(YourHostArgument Argument);
    }

    /// <summary>
    /// バトル時の作成権譲渡に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for creation right transfer during battle (may span frames)</para>
    /// </summary>
    public interface IYourHostListener : IListener
    {
      /// <summary>
      /// ルーム作成権がもらえたとき
      /// <para></para>
      /// <para>When you get the room creation right</para>
      /// </summary>
      void OnYourHost(YourHostArgument Argument);
    }

    /// <summary>
    /// ルーム作成通知に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for room creation notices (does not span frames)</para>
    /// </summary>
    public interface ICreateRoomAtImmediateListener : IListener
    {
      /// <summary>
      /// ルームが作成されたとき
      /// <para></para>
      /// <para>When the room is created</para>
      /// </summary>
      void OnCreateRoomAtImmediate(CreateRoomArgument Argument);
    }

    /// <summary>
    /// ルーム作成通知に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for room creation notices (may span frames)</para>
    /// </summary>
    public interface ICreateRoomListener : IListener
    {
      /// <summary>
      /// ルームが作成されたとき
      /// <para></para>
      /// <para>When the room is created</para>
      /// </summary>
      void OnCreateRoom(CreateRoomArgument Argument);
    }

    /// <summary>
    /// ルーム参加通知に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for room join notices (does not span frames)</para>
    /// </summary>
    public interface IJoinRoomAtImmediateListener : IListener
    {
      /// <summary>
      /// ルームに参加したとき
      /// <para></para>
      /// <para>When you joined the room</para>
      /// </summary>
      void OnJoinRoomAtImmediate(JoinRoomArgument Argument);
    }

    /// <summary>
    /// ルーム参加通知に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for room join notices (may span frames)</para>
    /// </summary>
    public interface IJoinRoomListener : IListener
    {
      /// <summary>
      /// ルームに参加したとき
      /// <para></para>
      /// <para>When you joined the room</para>
      /// </summary>
      void OnJoinRoom(JoinRoomArgument Argument);
    }

    /// <summary>
    /// 他ユーザーが入室し終えた通知に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for notices that another user has finished entering (does not span frames)</para>
    /// </summary>
    public interface IHadJoinedInBattleAtImmediateListener : IListener
    {
      /// <summary>
      /// 他ユーザーがバトル画面内に入ったことを通知を受けたとき
      /// <para></para>
      /// <para>When I received notification that other users entered the battle screen</para>
      /// </summary>
      void OnHadJoinedInBattleAtImmediate(HadJoinedInBattleArgument Argument);
    }

    /// <summary>
    /// 他ユーザーが入室し終えた通知に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for notices that another user has finished entering (may span frames)</para>
    /// </summary>
    public interface IHadJoinedInBattleListener : IListener
    {
      /// <summary>
      /// 他ユーザーがバトル画面内に入ったことを通知を受けたとき
      /// <para></para>
      /// <para>When I received notification that other users entered the battle screen</para>
      /// </summary>
      void OnHadJoinedInBattle(HadJoinedInBattleArgument Argument);
    }

    /// <summary>
    /// ダメージを受取に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for receiving damage (does not span frames)</para>
    /// </summary>
    public interface IDamageAtImmediateListener : IListener
    {
      /// <summary>
      /// ダメージを受取たとき
      /// <para></para>
      /// <para>When damage is received</para>
      /// </summary>
      void OnDamageAtImmediate(DamageArgument Argument);
    }

    /// <summary>
    /// ダメージを受取に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for receiving damage (may span frames)</para>
    /// </summary>
    public interface IDamageListener : IListener
    {
      /// <summary>
      /// ダメージを受取たとき
      /// <para></para>
      /// <para>When damage is received</para>
      /// </summary>
      void OnDamage(DamageArgument Argument);
    }

    /// <summary>
    /// データドレインのダメージを受取に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for receiving data drain damage (does not span frames)</para>
    /// </summary>
    public interface IDataDrainDamageAtImmediateListener : IListener
    {
      /// <summary>
      /// データドレインのダメージを受取たとき
      /// <para></para>
      /// <para>When taking the damage of the data drain</para>
      /// </summary>
      void OnDataDrainDamageAtImmediate(DataDrainDamageArgument Argument);
    }

    /// <summary>
    /// データドレインのダメージを受取に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for receiving data drain damage (may span frames)</para>
    /// </summary>
    public interface IDataDrainDamageListener : IListener
    {
      /// <summary>
      /// データドレインのダメージを受取たとき
      /// <para></para>
      /// <para>When taking the damage of the data drain</para>
      /// </summary>
      void OnDataDrainDamage(DataDrainDamageArgument Argument);
    }

    /// <summary>
    /// 誘爆に対する通知を受取に対する(フレームをまたがない)リスナー
    /// </summary>
    public interface INotEndChargeDataDrainAtImmediateListener : IListener
    {
      /// <summary>
      /// 誘爆に対する通知を受取たとき
      /// </summary>
      void OnNotEndChargeDataDrainAtImmediate(NotEndChargeDataDrainArgument Argument);
    }

    /// <summary>
    /// 誘爆に対する通知を受取に対する(フレームを跨いで良い)リスナー
    /// </summary>
    public interface INotEndChargeDataDrainListener : IListener
    {
      /// <summary>
      /// 誘爆に対する通知を受取たとき
      /// </summary>
      void OnNotEndChargeDataDrain(NotEndChargeDataDrainArgument Argument);
    }

    /// <summary>
    /// 配合権を持っている人がデータドレインをしオーバードレイン状態となったことを受け取る（フレームを跨がない)リスナー
    /// </summary>
    public interface IChargedDataDrainAtImmediateListener : IListener
    {
      /// <summary>
      /// 配合権を持っている人がデータドレインをしオーバードレイン状態となったことを受け取る
      /// </summary>
      void OnChargedDataDrainAtImmediate(ChargedDataDrainArgument Argument);
    }

    /// <summary>
    /// 配合権を持っている人がデータドレインをしオーバードレイン状態となったことを受け取る（フレームを跨いでよい)リスナー
    /// </summary>
    public interface IChargedDataDrainListener : IListener
    {
      /// <summary>
      /// 配合権を持っている人がデータドレインをしオーバードレイン状態となったことを受け取る
      /// </summary>
      void OnChargedDataDrain(ChargedDataDrainArgument Argument);
    }

    /// <summary>
    /// 配合が発動したことを受け取る（フレームを跨がない)リスナー
    /// </summary>
    public interface IInvokeDataDrainAtImmediateListener : IListener
    {
      /// <summary>
      /// 配合が発動したことを受け取る
      /// </summary>
      void OnInvokeDataDrainAtImmediate(InvokeDataDrainArgument Argument);
    }

    /// <summary>
    /// 配合が発動したことを受け取る（フレームを跨いでよい)リスナー
    /// </summary>
    public interface IInvokeDataDrainListener : IListener
    {
      /// <summary>
      /// 配合が発動したことを受け取る
      /// </summary>
      void OnInvokeDataDrain(InvokeDataDrainArgument Argument);
    }

    /// <summary>
    /// エンチャントを受取に対する(フレームをまたがない)リスナー
    /// <para></para>
    /// <para>Listener for receiving enchantments (does not span frames)</para>
    /// </summary>
    public interface IUpdateEnchantAtImmediateListener : IListener
    {
      /// <summary>
      /// エンチャントを受取たとき
      /// <para></para>
      /// <para>When an enchantment is received</para>
      /// </summary>
      void OnUpdateEnchantAtImmediate(UpdateEnchantArgument Argument);
    }

    /// <summary>
    /// エンチャントを受取に対する(フレームを跨いで良い)リスナー
    /// <para></para>
    /// <para>Listener for receiving enchantments (may span frames)</para>
    /// </summary>
    public interface IUpdateEnchantListener : IListener
    {
      /// <summary>
      /// エンチャントを受取たとき
      /// <para></para>
      /// <para>When an enchantment is received</para>
      /// </summary>
      void OnUpdateEnchant(UpdateEnchantArgument Argument);
    }

    /// <summary>
    /// 誘爆ゲージの加算を受取に対する(フレームをまたがない)リスナー
    /// </summary>
    public interface IAddDataDrainGaugeAtImmediateListener : IListener
    {
      /// <summary>
      /// 誘爆ゲージの加算を受け取か
      /// </summary>
      void OnAddDataDrainGaugeAtImmediate(AddDataDrainGaugeArgument Argument);
    }

    /// <summary>
    /// 誘爆ゲージの加算を受取に対する(フレームを跨いで良い)リスナー
    /// </summary>
    public interface IAddDataDrainGaugeListener : IListener
    {
      /// <summary>
      /// 誘爆ゲージの加算を受け取か
      /// </summary>
      void OnAddDataDrainGauge(AddDataDrainGaugeArgument Argument);
    }

    /// <summary>
    /// 貢献度ポイントの加算を受取に対する(フレームをまたがない)リスナー
    /// </summary>
    public interface IAddContributedPointAtImmediateListener : IListener
    {
      /// <summary>
      /// 貢献度ポイントの加算を受け取か
      /// </summary>
      void OnAddContributedPointAtImmediate(AddContributedPointArgument Argument);
    }

    /// <summary>
    /// 貢献度ポイントの加算を受取に対する(フレームを跨いで良い)リスナー
    /// </summary>
    public interface IAddContributedPointListener : IListener
    {
      /// <summary>
      /// 貢献度ポイントの加算を受け取か
      /// </summary>
      void OnAddContributedPoint(AddContributedPointArgument Argument);
    }

    /// <summary>
    /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移したことを受け取る処理
    /// </summary>
    public interface IToBattleAtImmediateListener : IListener
    {
      /// <summary>
      /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移したことを受け取る処理
      /// </summary>
      void OnToBattleAtImmediate(ToBattleArgument Argument);
    }

    /// <summary>
    /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移したことを受け取る処理
    /// </summary>
    public interface IToBattleListener : IListener
    {
      /// <summary>
      /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移したことを受け取る処理
      /// </summary>
      void OnToBattle(ToBattleArgument Argument);
    }

    /// <summary>
    /// 味方全員がバトルの準備状態に遷移し切ったことを受け取る処理
    /// </summary>
    public interface IBattleReadyAtImmediateListener : IListener
    {
      /// <summary>
      /// 味方全員がバトルの準備状態に遷移し切ったことを受け取る処理
      /// </summary>
      void OnBattleReadyAtImmediate(BattleReadyArgument Argument);
    }

    /// <summary>
    /// 味方全員がバトルの準備状態に遷移し切ったことを受け取る処理
    /// </summary>
    public interface IBattleReadyListener : IListener
    {
      /// <summary>
      /// 味方全員がバトルの準備状態に遷移し切ったことを受け取る処理
      /// </summary>
      void OnBattleReady(BattleReadyArgument Argument);
    }

    /// <summary>
    /// ルームが解散したことを通知する処理
    /// </summary>
    public interface IDeleteRoomAtImmediateListener : IListener
    {
      /// <summary>
      /// ルームが解散したことを通知する処理
      /// </summary>
      void OnDeleteRoomAtImmediate(DeleteRoomArgument Argument);
    }

    /// <summary>
    /// ルームが解散したことを通知する処理
    /// </summary>
    public interface IDeleteRoomListener : IListener
    {
      /// <summary>
      /// ルームが解散したことを通知する処理
      /// </summary>
      void OnDeleteRoom(DeleteRoomArgument Argument);
    }

    /// <summary>
    /// 味方の死亡したことを通知する処理
    /// </summary>
    public interface IBattleDiedAtImmediateListener : IListener
    {
      /// <summary>
      /// 味方の死亡したことを通知する処理
      /// </summary>
      void OnBattleDiedAtImmediate(BattleDiedArgument Argument);
    }

    /// <summary>
    /// 味方の死亡したことを通知する処理
    /// </summary>
    public interface IBattleDiedListener : IListener
    {
      /// <summary>
      /// 味方の死亡したことを通知する処理
      /// </summary>
      void OnBattleDied(BattleDiedArgument Argument);
    }

    /// <summary>
    /// 味方の蘇生したことを通知する処理
    /// </summary>
    public interface IBattleRevivedAtImmediateListener : IListener
    {
      /// <summary>
      /// 味方の蘇生したことを通知する処理
      /// </summary>
      void OnBattleRevivedAtImmediate(BattleRevivedArgument Argument);
    }

    /// <summary>
    /// 味方の蘇生したことを通知する処理
    /// </summary>
    public interface IBattleRevivedListener : IListener
    {
      /// <summary>
      /// 味方の蘇生したことを通知する処理
      /// </summary>
      void OnBattleRevived(BattleRevivedArgument Argument);
    }

    /// <summary>
    /// プレイヤーが諦めて離脱したことを通知する処理
    /// </summary>
    public interface IBattleGiveUpAtImmediateListener : IListener
    {
      /// <summary>
      /// プレイヤーが諦めて離脱したことを通知する処理
      /// </summary>
      void OnBattleGiveUpAtImmediate(BattleGiveUpArgument Argument);
    }

    /// <summary>
    /// プレイヤーが諦めて離脱したことを通知する処理
    /// </summary>
    public interface IBattleGiveUpListener : IListener
    {
      /// <summary>
      /// プレイヤーが諦めて離脱したことを通知する処理
      /// </summary>
      void OnBattleGiveUp(BattleGiveUpArgument Argument);
    }

    /// <summary>
    /// プレイヤーがバトルに勝利したことを通知する処理
    /// </summary>
    public interface IBattleWinAtImmediateListener : IListener
    {
      void OnBattleWinAtImmediate(BattleWinArgument Argument);
    }

    /// <summary>
    /// プレイヤーがバトルに勝利したことを通知する処理
    /// </summary>
    public interface IBattleWinListener : IListener
    {
      void OnBattleWin(BattleWinArgument Argument);
    }

    /// <summary>
    /// 接続を検知した時のイベントのリスナー（敢えて、フレームを跨がない）
    /// </summary>
    public interface IConnectedAtImmediateListener : IListener
    {
      /// <summary>
      /// 接続を検知した時のイベント
      /// </summary>
      void OnConnectedAtImmediate();
    }

    /// <summary>
    /// 接続を検知した時のイベント
    /// </summary>
    public interface IConnectedListener : IListener
    {
      /// <summary>
      /// 接続を検知した時のイベント
      /// </summary>
      void OnConnected();
    }

    /// <summary>
    /// 切断を検知した時のイベントのリスナー（敢えて、フレームを跨がない）
    /// </summary>
    public interface IDisconnectedAtImmediateListener : IListener
    {
      /// <summary>
      /// 切断を検知した時のイベント
      /// </summary>
      void OnDisconnectedAtImmediate();
    }

    /// <summary>
    /// 切断を検知した時のイベント
    /// </summary>
    public interface IDisconnectedListener : IListener
    {
      /// <summary>
      /// 切断を検知した時のイベント
      /// </summary>
      void OnDisconnected();
    }

    #endregion
    #region: フィールド :

    /// <summary>
    /// RealtimeCommunication制御クラス
    /// <para></para>
    /// <para>RealtimeCommunication control class</para>
    /// </summary>
    private static BattleClient instance = null;

    #endregion
    #region: イベント :

    /// <summary>
    /// Runs the base class Awake first, then publishes this component as the single instance that
    /// the static Methods forward to. If several BattleClient components exist, the last one to
    /// wake replaces the earlier one.
    /// </summary>
    private void Awake()
    {
      // The base Awake is called by name through OptionalCallBaseClassMethod, with an empty
      // argument array.
      this.OptionalCallBaseClassMethod("Awake", new object[0]);

      instance = this;
    }

    /// <summary>
    /// Clears the static instance, when it is still this client, before the base teardown. The
    /// finally block makes the base OnDestroy run even if clearing throws.
    /// </summary>
    private void OnDestroy()
    {
      try
      {
        if (ReferenceEquals(instance, this)) instance = null;
      }
      finally
      {
        // Runs in finally so the base class always gets its OnDestroy call.
        this.OptionalCallBaseClassMethod("OnDestroy", new object[0]);
      }
    }

    /// <summary>
    /// ルームを作成要求
    /// </summary>
    private void CreateRoom(BattleLobbyUserData UserData, IEnumerable<BattleEnemyData> EnemyData)
    {
      // The user data is converted to its wire form here and then converted back for the local
      // callback. Listeners therefore see exactly what was sent, not the caller's original object.
      var arg = new ClCreateRoomForBattle
      {
        UserData = UserData.Convert(),
      };
      // Every enemy entry is copied into the repeated field. An empty sequence sends a room with
      // no enemy data.
      arg.EnemyData.AddRange(EnemyData.Convert());
      var root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeCreateRoom,
        CreateRoom = arg,
      };
      // Local confirmation that the request is issued, before the send: the listeners record the
      // own user data here, and the server's reply (SvTypeCode.SvTypeCodeCreateRoom, handled by
      // CallbackCreateRoom on the receive thread) can arrive before a call after the send.
      this.CallbackRequestCreateRoom(arg.UserData.Convert());
      SendRequest(root);
    }

    /// <summary>
    /// ルームに参加要求
    /// </summary>
    private void JoinRoom(BattleLobbyUserData UserData)
    {
      // Same pattern as CreateRoom: convert to wire form, echo the converted data back to the
      // request listeners, then send.
      var arg = new ClJoinRoomForBattle
      {
        UserData = UserData.Convert(),
      };
      var root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeJoinRoom,
        JoinRoom = arg,
      };
      // Reports that a join is requested, before the send for the same reason as CreateRoom. The
      // actual join result arrives as SvTypeCode.SvTypeCodeJoinRoom and goes to CallbackJoinRoom.
      this.CallbackRequestJoinRoom(arg.UserData.Convert());
      SendRequest(root);
    }

    /// <summary>
    /// バトルでダメージを送信
    /// </summary>
    private void Damage(BattleDamage Damege)
    {
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeDamage,
        Damage = Damege.Convert(),
      };
      SendRequest(root);
    }

    /// <summary>
    /// バトルでデータドレインのダメージをお互いに反映させるための送信
    /// </summary>
    private void SyncDataDrainDamage(BattleDataDrainDamage DataDrainDamage)
    {
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeDataDrainDamage,
        DataDrainDamage = DataDrainDamage.Convert(),
      };
      SendRequest(root);
    }

    /// <summary>
    /// バトルでデータドレインしたことを送信
    /// </summary>
    private void DoDataDrain(float SecondsForAcceptance)
    {
      // SecondsForAcceptance is passed to the server unchanged. No range check is done on this
      // side.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeDoDataDrain,
        DoDataDrain = new ClDoDataDrain
        {
          SecondsForAcceptance = SecondsForAcceptance
        }
      };
      SendRequest(root);
    }

    /// <summary>
    /// バトルで他人がデータドレインを開始したことが分かった時に送信
    /// </summary>
    private void DoDataDrainByCurrency()
    {
      // This message carries only the type code and no payload.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeDoDataDrainByCurrency,
      };
      SendRequest(root);
    }

    /// <summary>
    /// 誘爆チャージを最後までしきらなかったときに送信するメッセージ
    /// </summary>
    private void EndChargeDataDrain()
    {
      // Sent with no payload. The server's answer comes back as SvTypeCode.SvTypeCodeNotEndChargeDataDrain.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeNotEndChargeDataDrain,
      };
      SendRequest(root);
    }

    /// <summary>
    /// バトルでエンチャントを送信
    /// </summary>
    private void UpdateEnchant(BattleUpdateEnchant UpdateEnchant)
    {
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeUpdateEnchant,
        UpdateEnchant = UpdateEnchant.Convert(),
      };
      SendRequest(root);
    }

    /// <summary>
    /// 誘爆ゲージをプレイヤー自身が加算
    /// </summary>
    private void AddDataDrainGauge(BattleAddDataDrainGauge AddDataDrainGauge)
    {
      // The converted payload is kept on root, so the same object is both sent and handled
      // locally.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeAddDataDrainGauge,
        AddDataDrainGauge = AddDataDrainGauge.Convert(),
      };
      // The server is told about the addition first, and then the addition is applied locally.
      SendRequest(root);

      // 加算を受け入れる
      HandleAddDataDrainGauge(root.AddDataDrainGauge);
    }

    /// <summary>
    /// 役割に対する貢献度ポイントを送信
    /// </summary>
    private void AddContributedPoint(BattleAddContributedPoint AddContributedPoint)
    {
      // Same send-then-apply-locally order as AddDataDrainGauge.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeAddContributedPoint,
        AddContributedPoint = AddContributedPoint.Convert(),
      };
      // Listeners receive this player's own point addition immediately, without waiting for the
      // server to echo it.
      SendRequest(root);

      // 加算を受け入れる
      HandleAddContributedPoint(root.AddContributedPoint);
    }

    /// <summary>
    /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移したことをサーバーに送信する処理
    /// </summary>
    private void MoveToBattle()
    {
      // The message has only a type code. Listeners are notified right after the send.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeToBattle
      };
      // IToBattle listeners fire on this client from the local call. A ToBattle from the server
      // fires them again through OnMessage.
      SendRequest(root);

      // サーバーから受け取りを無視して、呼び出しもとに送る
      HandleToBattle();
    }

    /// <summary>
    /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移し切ったことをサーバーに送信する処理
    /// </summary>
    private void BattleReady()
    {
      // After the send, a server-style BattleReady message is built from MyUserId. This lets local
      // listeners treat this player's own readiness exactly like another player's.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeBattleReady
      };
      SendRequest(root);

      // サーバーから受け取りを無視して、呼び出しもとに送る
      SvBattleReady result = new SvBattleReady()
      {
        UserId = MyUserId
      };
      // Goes through the same handler as a server BattleReady, so listeners get a
      // BattleReadyArgument whose UserId is this player.
      HandleBattleReady(result);
    }

    /// <summary>
    /// 味方の死亡メッセージを送信する処理
    /// </summary>
    private void Died()
    {
      // Died, Revived and GiveUp only send a type code. Listeners learn of these events only when
      // the server broadcasts them back.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeBattleDied
      };
      SendRequest(root);
    }

    /// <summary>
    /// 味方の蘇生メッセージを送信する処理
    /// </summary>
    private void Revived()
    {
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeBattleRevived
      };
      SendRequest(root);
    }

    /// <summary>
    /// プレイヤーが諦めてバトルから離脱(ゲームから離脱)したメッセージを送信する処理
    /// </summary>
    private void GiveUp()
    {
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeBattleGiveUp
      };
      SendRequest(root);
    }

    /// <summary>
    /// バトルに勝利したことをサーバーに送信する処理
    /// </summary>
    private void BattleWin(double BattleTimeInSeconds)
    {
      // Like Died, listeners learn of the win, this player's included, from the server's copy.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeBattleWin,
        BattleWin = new ClBattleWin { BattleTimeInSeconds = BattleTimeInSeconds },
      };
      SendRequest(root);
    }

    /// <summary>
    /// バトルチャット(全体チャット)を送信
    /// </summary>
    private void SendBattleChat(ClSendPublicChatForBattle Message)
    {
      // The chat message object is attached as is. Delivery and errors come back through
      // ChatClient in OnMessage.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeSendPublicChat,
        SendPublicChat = Message,
      };
      SendRequest(root);
    }

    /// <summary>
    /// バトルチャット(個人チャット)を送信
    /// </summary>
    private void SendPrivateChat(ClSendPrivateChat Message)
    {
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeSendPrivateChat,
        SendPrivateChat = Message,
      };
      SendRequest(root);
    }

    /// <summary>
    /// バトルチャットのメッセージを請求する
    /// </summary>
    private void UpdateChatMessage()
    {
      // Asks the server for chat messages. The reply is routed to
      // ChatClient.HandleUpdateChatMessage.
      Protocol root = new Protocol
      {
        Type = ClTypeCode.ClTypeCodeUpdateChatMessage,
      };
      SendRequest(root);
    }

    /// <summary>
    /// ルーム生成コールバック
    /// </summary>
    private void CallbackRequestCreateRoom(BattleLobbyUserData UserData)
    {
      // Each Callback* method passes two delegates to the base CallbackMessage. The callback
      // delegate serves the AtImmediate interfaces. The callbackOfListener delegate serves the
      // interfaces that may be notified on a later frame. Each listener is checked against its
      // interface and skipped if it does not implement it. A listener that implements both
      // interfaces is called twice.
      this.CallbackMessage
      (
        // フレームをまたがない
        callback: (Listener) =>
        {
          if (Listener is IRequestCreateRoomAtImmediateListener instance)
          {
            // A new argument object is created for each listener and each call, but the UserData
            // inside it is shared. A listener that changes it changes what the other listeners
            // see.
            instance.OnRequestCreateRoomAtImmediate(new RequestCreateRoomArgument
            {
              UserData = UserData,
            });
          }
        },
        // フレームを跨いで良い
        callbackOfListener: (Listener) =>
        {
          if (Listener is IRequestCreateRoomListener instance)
          {
            instance.OnRequestCreateRoom(new RequestCreateRoomArgument
            {
              UserData = UserData,
            });
          }
        }
      );
    }

    /// <summary>
    /// ルーム参加要求コールバック
    /// </summary>
    private void CallbackRequestJoinRoom(BattleLobbyUserData UserData)
    {
      this.CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IRequestJoinRoomAtImmediateListener instance)
          {
            instance.OnRequestJoinRoomAtImmediate(new RequestJoinRoomArgument
            {
              UserData = UserData,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IRequestJoinRoomListener instance)
          {
            instance.OnRequestJoinRoom(new RequestJoinRoomArgument
            {
              UserData = UserData,
            });
          }
        }
      );
    }

    /// <summary>
    /// プレイヤー離脱通知コールバック
    /// </summary>
    private void CallbackHasLeft(long UserId)
    {
      this.CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IHasLeftAtImmediateListener instance)
          {
            // UserId is the player who left, as reported by the server.
            instance.OnHasLeftAtImmediate(new HasLeftArgument { UserId = UserId, });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IHasLeftListener instance)
          {
            instance.OnHasLeft(new HasLeftArgument { UserId = UserId, });
          }
        }
      );
    }

    /// <summary>
    /// バトル時の作成権譲渡コールバック
    /// </summary>
    private void CallbackYourHost()
    {
      this.CallbackMessage
       (
        callback: (Listener) =>
        {
          if (Listener is IYourHostAtImmediateListener instance)
          {
            // Carries no data. Receiving it means the server has made this client the host.
            instance.OnYourHostAtImmediate(new YourHostArgument());
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IYourHostListener instance)
          {
            instance.OnYourHost(new YourHostArgument());
          }
        }
       );
    }

    /// <summary>
    /// ルーム作成通知コールバック
    /// </summary>
    private void CallbackCreateRoom(int MemberNumber)
    {
      this.CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is ICreateRoomAtImmediateListener instance)
          {
            // MemberNumber is passed through from the server reply unchanged.
            instance.OnCreateRoomAtImmediate(new CreateRoomArgument
            {
              MemberNumber = MemberNumber,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is ICreateRoomListener instance)
          {
            instance.OnCreateRoom(new CreateRoomArgument
            {
              MemberNumber = MemberNumber,
            });
          }
        }
      );
    }

    /// <summary>
    /// ルーム参加通知コールバック
    /// </summary>
    private void CallbackJoinRoom(int MemberNumber, BattleLobbyUserData[] UserDataList)
    {
      this.CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IJoinRoomAtImmediateListener instance)
          {
            // UserDataList is a single array shared by every listener for this event.
            instance.OnJoinRoomAtImmediate(new JoinRoomArgument
            {
              MemberNumber = MemberNumber,
              UserDataList = UserDataList,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IJoinRoomListener instance)
          {
            instance.OnJoinRoom(new JoinRoomArgument
            {
              MemberNumber = MemberNumber,
              UserDataList = UserDataList,
            });
          }
        }
      );
    }

    /// <summary>
    /// 他ユーザーが入室し終えた通知コールバック
    /// </summary>
    private void CallbackHadJoinedInBattle(BattleLobbyUserData UserData)
    {
      this.CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IHadJoinedInBattleAtImmediateListener instance)
          {
            instance.OnHadJoinedInBattleAtImmediate(new HadJoinedInBattleArgument
            {
              UserData = UserData,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IHadJoinedInBattleListener instance)
          {
            instance.OnHadJoinedInBattle(new HadJoinedInBattleArgument
            {
              UserData = UserData,
            });
          }
        }
      );
    }

    /// <summary>
    /// ダメージを受取コールバック
    /// </summary>
    private void CallbackDamage(BattleDamage Damege)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IDamageAtImmediateListener instance)
          {
            // The argument field is spelled Damege. It holds the already converted BattleDamage.
            instance.OnDamageAtImmediate(new DamageArgument
            {
              Damege = Damege,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IDamageListener instance)
          {
            instance.OnDamage(new DamageArgument
            {
              Damege = Damege,
            });
          }
        }
      );
    }

    /// <summary>
    /// データドレインのダメージを受取コールバック
    /// </summary>
    private void CallbackDataDrainDamage(BattleDataDrainDamage DataDrainDamage)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IDataDrainDamageAtImmediateListener instance)
          {
            instance.OnDataDrainDamageAtImmediate(new DataDrainDamageArgument
            {
              DataDrainDamage = DataDrainDamage,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IDataDrainDamageListener instance)
          {
            instance.OnDataDrainDamage(new DataDrainDamageArgument
            {
              DataDrainDamage = DataDrainDamage,
            });
          }
        }
      );
    }

    /// <summary>
    /// 誘爆に対する通知を受取コールバック
    /// </summary>
    private void CallbackNotEndChargeDataDrain(BattleNotEndChargeDataDrain NotEndChargeDataDrain)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is INotEndChargeDataDrainAtImmediateListener instance)
          {
            instance.OnNotEndChargeDataDrainAtImmediate(new NotEndChargeDataDrainArgument
            {
              NotEndChargeDataDrain = NotEndChargeDataDrain,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is INotEndChargeDataDrainListener instance)
          {
            instance.OnNotEndChargeDataDrain(new NotEndChargeDataDrainArgument
            {
              NotEndChargeDataDrain = NotEndChargeDataDrain,
            });
          }
        }
      );
    }

    /// <summary>
    /// データドレインの通知を受取コールバック
    /// </summary>
    private void CallbackChargedDataDrain(BattleChargedDataDrain ChargedDataDrain)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IChargedDataDrainAtImmediateListener instance)
          {
            instance.OnChargedDataDrainAtImmediate(new ChargedDataDrainArgument
            {
              ChargedDataDrain = ChargedDataDrain,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IChargedDataDrainListener instance)
          {
            instance.OnChargedDataDrain(new ChargedDataDrainArgument
            {
              ChargedDataDrain = ChargedDataDrain,
            });
          }
        }
      );
    }

    /// <summary>
    /// データドレインの発動を受取コールバック
    /// </summary>
    private void CallbackInvokeDataDrain(BattleInvokeDataDrain InvokeDataDrain)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IInvokeDataDrainAtImmediateListener instance)
          {
            instance.OnInvokeDataDrainAtImmediate(new InvokeDataDrainArgument
            {
              InvokeDataDrain = InvokeDataDrain,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IInvokeDataDrainListener instance)
          {
            instance.OnInvokeDataDrain(new InvokeDataDrainArgument
            {
              InvokeDataDrain = InvokeDataDrain,
            });
          }
        }
      );
    }

    /// <summary>
    /// エンチャントを受取コールバック
    /// </summary>
    private void CallbackUpdateEnchant(BattleUpdateEnchant UpdateEnchant)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IUpdateEnchantAtImmediateListener instance)
          {
            instance.OnUpdateEnchantAtImmediate(new UpdateEnchantArgument
            {
              UpdateEnchant = UpdateEnchant,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IUpdateEnchantListener instance)
          {
            instance.OnUpdateEnchant(new UpdateEnchantArgument
            {
              UpdateEnchant = UpdateEnchant,
            });
          }
        }
      );
    }

    /// <summary>
    /// 誘爆ゲージの加算を受取コールバック
    /// </summary>
    private void CallbackAddDataDrainGauge(BattleAddDataDrainGauge AddDataDrainGauge)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IAddDataDrainGaugeAtImmediateListener instance)
          {
            instance.OnAddDataDrainGaugeAtImmediate(new AddDataDrainGaugeArgument
            {
              AddDataDrainGauge = AddDataDrainGauge,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IAddDataDrainGaugeListener instance)
          {
            instance.OnAddDataDrainGauge(new AddDataDrainGaugeArgument
            {
              AddDataDrainGauge = AddDataDrainGauge,
            });
          }
        }
      );
    }

    /// <summary>
    /// 貢献度ポイントの加算を受取コールバック
    /// </summary>
    private void CallbackAddContributedPoint(BattleAddContributedPoint AddContributedPoint)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IAddContributedPointAtImmediateListener instance)
          {
            instance.OnAddContributedPointAtImmediate(new AddContributedPointArgument
            {
              AddContributedPoint = AddContributedPoint,
            });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IAddContributedPointListener instance)
          {
            instance.OnAddContributedPoint(new AddContributedPointArgument
            {
              AddContributedPoint = AddContributedPoint,
            });
          }
        }
      );
    }

    /// <summary>
    /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移したことを受け取る処理
    /// </summary>
    private void CallbackToBattle()
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IToBattleAtImmediateListener instance)
          {
            instance.OnToBattleAtImmediate(new ToBattleArgument());
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IToBattleListener instance)
          {
            instance.OnToBattle(new ToBattleArgument());
          }
        }
      );
    }

    /// <summary>
    /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移し切ったことを受け取る処理
    /// </summary>
    private void CallbackBattleReady(long UserId)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IBattleReadyAtImmediateListener instance)
          {
            instance.OnBattleReadyAtImmediate(new BattleReadyArgument { UserId = UserId });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IBattleReadyListener instance)
          {
            instance.OnBattleReady(new BattleReadyArgument { UserId = UserId });
          }
        }
      );
    }

    /// <summary>
    /// ルームが解散したことを受け取る処理
    /// </summary>
    private void CallbackDeleteRoom()
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IDeleteRoomAtImmediateListener instance)
          {
            instance.OnDeleteRoomAtImmediate(new DeleteRoomArgument());
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IDeleteRoomListener instance)
          {
            instance.OnDeleteRoom(new DeleteRoomArgument());
          }
        }
      );
    }

    /// <summary>
    /// 味方の死亡したことを通知する処理
    /// </summary>
    private void CallbackBattleDied(long UserId)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IBattleDiedAtImmediateListener instance)
          {
            instance.OnBattleDiedAtImmediate(new BattleDiedArgument { UserId = UserId });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IBattleDiedListener instance)
          {
            instance.OnBattleDied(new BattleDiedArgument { UserId = UserId });
          }
        }
      );
    }

    /// <summary>
    /// 味方の蘇生したことを通知する処理
    /// </summary>
    private void CallbackBattleRevived(long[] UserId)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IBattleRevivedAtImmediateListener instance)
          {
            // Revival reports an array of user IDs, unlike death and give-up, which report a
            // single ID. Several players can be revived by one message.
            instance.OnBattleRevivedAtImmediate(new BattleRevivedArgument { UserId = UserId });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IBattleRevivedListener instance)
          {
            instance.OnBattleRevived(new BattleRevivedArgument { UserId = UserId });
          }
        }
      );
    }

    /// <summary>
    /// プレイヤーが諦めて離脱したことを通知する処理
    /// </summary>
    private void CallbackBattleGiveUp(long UserId)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IBattleGiveUpAtImmediateListener instance)
          {
            instance.OnBattleGiveUpAtImmediate(new BattleGiveUpArgument { UserId = UserId });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IBattleGiveUpListener instance)
          {
            instance.OnBattleGiveUp(new BattleGiveUpArgument { UserId = UserId });
          }
        }
      );
    }

    /// <summary>
    /// プレイヤーがバトルに勝利したことを通知する処理
    /// </summary>
    private void CallbackBattleWin(long UserId)
    {
      CallbackMessage
      (
        callback: (Listener) =>
        {
          if (Listener is IBattleWinAtImmediateListener instance)
          {
            instance.OnBattleWinAtImmediate(new BattleWinArgument { UserId = UserId });
          }
        },
        callbackOfListener: (Listener) =>
        {
          if (Listener is IBattleWinListener instance)
          {
            instance.OnBattleWin(new BattleWinArgument { UserId = UserId });
          }
        }
      );
    }

    /// <summary>
    /// 接続を検知した時のイベント
    /// </summary>
    private void CallbackConnected()
    {
      // Connection listeners are notified from OnAuthenticated, so "connected" here means
      // authenticated.
      this.CallbackMessage
      (
        // フレームをまたがない
        callback: (Listener) =>
        {
          if (Listener is IConnectedAtImmediateListener instance)
          {
            instance.OnConnectedAtImmediate();
          }
        },
        // フレームを跨いで良い
        callbackOfListener: (Listener) =>
        {
          if (Listener is IConnectedListener instance)
          {
            instance.OnConnected();
          }
        }
      );
    }

    /// <summary>
    /// 切断を検知した時のイベント
    /// </summary>
    private void CallbackDisconnected()
    {
      // Called from OnDisconnected before the base class runs its own disconnect handling.
      this.CallbackMessage
      (
        // フレームをまたがない
        callback: (Listener) =>
        {
          if (Listener is IDisconnectedAtImmediateListener instance)
          {
            instance.OnDisconnectedAtImmediate();
          }
        },
        // フレームを跨いで良い
        callbackOfListener: (Listener) =>
        {
          if (Listener is IDisconnectedListener instance)
          {
            instance.OnDisconnected();
          }
        }
      );
    }

    /// <summary>
    /// Base processing runs first, so the base class sees every message before the result check,
    /// including messages that fail it.
    /// </summary>
    protected override void OnMessage(SvBattleRoot Message)
    {
      base.OnMessage(Message);

      // A result other than success closes the connection and skips the dispatch. Chat send
      // replies are the exception and go to their handlers with the failure result.
      if (!Message.Result.IsSuccess() && Message.Type != SvTypeCode.SvTypeCodeSendPublicChat && Message.Type != SvTypeCode.SvTypeCodeSendPrivateChat)
      {
        // A failure on any other message type, not only authentication, ends the session.
        Disconnect();
        return;
      }

      // Type codes without a case are ignored here. Authentication replies are handled by the base
      // class.
      switch (Message.Type)
      {
        // 他ユーザー離脱通知
        case SvTypeCode.SvTypeCodeHasLeft: HandleHasLeft(Message.HasLeft); break;

        // ホスト権譲渡通知
        case SvTypeCode.SvTypeCodeYourHost: HandleYourHost(); break;

        // ルーム作成通知
        case SvTypeCode.SvTypeCodeCreateRoom: HandleCreateRoom(Message.CreateRoom); break;

        // ルーム参加通知
        case SvTypeCode.SvTypeCodeJoinRoom: HandleJoinRoom(Message.JoinRoom); break;

        // 他ユーザーが入室し終えた通知
        case SvTypeCode.SvTypeCodeHadJoinedInBattle: HandleHadJoinedInBattle(Message.HadJoined); break;

        // ダメージを受け取る
        case SvTypeCode.SvTypeCodeDamage: HandleDamage(Message.Damage); break;

        // データドレインの通知を受け取る
        case SvTypeCode.SvTypeCodeChargedDataDrain: HandleChargedDataDrain(Message.ChargedDataDrain); break;

        // データドレイン発動の通知を受け取る
        case SvTypeCode.SvTypeCodeInvokeDataDrain: HandleInvokeDataDrain(Message.InvokeDataDrain); break;

        // データドレインのダメージを受け取る
        case SvTypeCode.SvTypeCodeDataDrainDamage: HandleDataDrainDamage(Message.DataDrainDamage); break;

        // 誘爆に対する通知を受け取る
        case SvTypeCode.SvTypeCodeNotEndChargeDataDrain: HandleNotEndChargeDataDrain(Message.NotEndChargeDataDrain); break;

        // エンチャントを受け取る
        case SvTypeCode.SvTypeCodeUpdateEnchant: HandleUpdateEnchant(Message.UpdateEnchant); break;

        // 誘爆ゲージの加算を受け入れる
        case SvTypeCode.SvTypeCodeAddDataDrainGauge: HandleAddDataDrainGauge(Message.AddDataDrainGauge); break;

        // 貢献度ポイントの加算を受け入れる
        case SvTypeCode.SvTypeCodeAddContributedPoint: HandleAddContributedPoint(Message.AddContributedPoint); break;

        // 味方全員がローディングシーンを開始し、バトル準備状態に遷移したことを受け取る
        case SvTypeCode.SvTypeCodeToBattle: HandleToBattle(); break;

        // 味方全員がバトルの準備状態に遷移し切ったことを受け取る
        case SvTypeCode.SvTypeCodeBattleReady: HandleBattleReady(Message.BattleReady); break;

        // ルームが解散したことを通知する処理
        case SvTypeCode.SvTypeCodeDeleteRoom: HandleDeleteRoom(); break;

        // 味方の死亡したことを通知する処理
        case SvTypeCode.SvTypeCodeBattleDied: HandleBattleDied(Message.BattleDied); break;

        // 味方の蘇生したことを通知する処理
        case SvTypeCode.SvTypeCodeBattleRevived: HandleBattleRevived(Message.BattleRevived); break;

        // プレイヤーが諦めて離脱したことを通知する処理
        case SvTypeCode.SvTypeCodeBattleGiveUp: HandleBattleGiveUp(Message.BattleGiveUp); break;

        // プレイヤーがバトルに勝利したことを通知する処理
        case SvTypeCode.SvTypeCodeBattleWin: HandleBattleWin(Message.BattleWin); break;

        // バトルチャット
        case SvTypeCode.SvTypeCodePublicChatWasDelivered: Chat.ChatClient.Methods.HandleBattleChatWasDelivered(Message.PublicChatWasDelivered);          break;  // チャットが送信された
        // The chat cases hand the raw protobuf payloads directly to ChatClient, without converting
        // them to client models.
        case SvTypeCode.SvTypeCodeUpdateChatMessage: Chat.ChatClient.Methods.HandleUpdateChatMessage     (Message.UpdateChatMessage);               break;  // チャットメッセージを受信
        // Result, ErrorAction and ErrorMessage are forwarded as they are, including failure
        // results, so the chat handlers can react to them.
        case SvTypeCode.SvTypeCodeSendPublicChat: Chat.ChatClient.Methods.HandleSendBattleChat        (Message.Result, Message.ErrorAction, Message.ErrorMessage, Message.SendPublicChat); break;  // バトルチャットの全体チャットを送信
        case SvTypeCode.SvTypeCodeSendPrivateChat:   Chat.ChatClient.Methods.HandleSendPrivateChat       (Message.Result, Message.ErrorAction, Message.ErrorMessage, Message.SendPrivateChat); break;  // バトルチャットの個人チャットを送信
      }
    }

    /// <summary>
    /// 他ユーザー離脱通知
    /// </summary>
    private void HandleHasLeft(SvHasLeft Message)
    {
      CallbackHasLeft(Message.UserId);
    }

    /// <summary>
    /// ホスト権譲渡通知
    /// </summary>
    private void HandleYourHost()
    {
      CallbackYourHost();
    }

    /// <summary>
    /// ルーム作成通知
    /// </summary>
    private void HandleCreateRoom(SvCreateRoomForBattle Message)
    {
      CallbackCreateRoom(Message.MemberNumber);
    }

    /// <summary>
    /// ルーム参加通知
    /// </summary>
    private void HandleJoinRoom(SvJoinRoomForBattle Message)
    {
      // The converted list is copied into an array, so every listener gets a fixed snapshot.
      CallbackJoinRoom(Message.MemberNumber, Message.UserDataList.Convert().ToArray());
    }

    /// <summary>
    /// 他ユーザーが入室し終えた通知
    /// </summary>
    private void HandleHadJoinedInBattle(SvHadJoinedInBattle Message)
    {
      // The user data is converted once per message and shared by both callback kinds.
      CallbackHadJoinedInBattle(Message.UserData.Convert());
    }

    /// <summary>
    /// ダメージを受取
    /// </summary>
    private void HandleDamage(DamageForBattle Message)
    {
      CallbackDamage(Message.Convert());
    }

    /// <summary>
    /// データドレインのダメージを受取
    /// </summary>
    private void HandleDataDrainDamage(DataDrainDamage Message)
    {
      CallbackDataDrainDamage(Message.Convert());
    }

    /// <summary>
    /// 誘爆に対する通知を受取
    /// </summary>
    private void HandleNotEndChargeDataDrain(SvNotEndChargeDataDrain Message)
    {
      CallbackNotEndChargeDataDrain(Message.Convert());
    }

    /// <summary>
    /// データドレインの通知を受取
    /// </summary>
    private void HandleChargedDataDrain(SvChargedDataDrainForBattle Message)
    {
      CallbackChargedDataDrain(Message.Convert());
    }

    /// <summary>
    /// データドレイン発動の通知を受取
    /// </summary>
    private void HandleInvokeDataDrain(SvInvokeDataDrainForBattle Message)
    {
      CallbackInvokeDataDrain(Message.Convert());
    }

    /// <summary>
    /// エンチャントを受取
    /// </summary>
    private void HandleUpdateEnchant(UpdateEnchantForBattle Message)
    {
      CallbackUpdateEnchant(Message.Convert());
    }

    /// <summary>
    /// 誘爆ゲージの加算を受入
    /// </summary>
    private void HandleAddDataDrainGauge(AddDataDrainGaugeForBattle Message)
    {
      CallbackAddDataDrainGauge(Message.Convert());
    }

    /// <summary>
    /// 貢献度ポイントの加算を受入
    /// </summary>
    private void HandleAddContributedPoint(AddContributedPointForBattle Message)
    {
      CallbackAddContributedPoint(Message.Convert());
    }

    /// <summary>
    /// 味方全員がローディングシーンを開始し、バトル準備状態に遷移したことを受け取る処理
    /// </summary>
    private void HandleToBattle()
    {
      CallbackToBattle();
    }

    /// <summary>
    /// 味方全員がバトルの準備状態に遷移し切ったことを受け取る処理
    /// </summary>
    private void HandleBattleReady(SvBattleReady Message)
    {
      CallbackBattleReady(Message.UserId);
    }

    /// <summary>
    /// ルームが解散したことを受け取る処理
    /// </summary>
    private void HandleDeleteRoom()
    {
      CallbackDeleteRoom();
    }

    /// <summary>
    /// 味方の死亡したことを受け取る処理
    /// </summary>
    private void HandleBattleDied(SvBattleDied Message)
    {
      CallbackBattleDied(Message.UserId);
    }

    /// <summary>
    /// 味方の蘇生したことを受け取る処理
    /// </summary>
    private void HandleBattleRevived(SvBattleRevived Message)
    {
      // The repeated UserId field is copied into a new array before it is handed to listeners.
      CallbackBattleRevived(Message.UserId.ToArray());
    }

    /// <summary>
    /// プレイヤーが諦めたことを受け取る処理
    /// </summary>
    private void HandleBattleGiveUp(SvBattleGiveUp Message)
    {
      CallbackBattleGiveUp(Message.UserId);
    }

    /// <summary>
    /// プレイヤーがバトルに勝利したことを受け取る処理
    /// </summary>
    private void HandleBattleWin(SvBattleWin Message)
    {
      CallbackBattleWin(Message.UserId);
    }

    /// <summary>
    /// The base class finishes authenticating before listeners learn of the connection.
    /// </summary>
    protected override void OnAuthenticated()
    {
      base.OnAuthenticated();
      // If a connection listener throws, the session is closed, and the exception is then rethrown
      // to the caller.
      try { CallbackConnected(); }
      catch
      {
        Disconnect();
        // A bare throw keeps the original stack trace.
        throw;
      }
    }

    /// <summary>
    /// Listeners are notified while the base class state still reflects the session that is
    /// closing.
    /// </summary>
    protected override void OnDisconnected(CloseEventArgs closeEventArgs)
    {
      // The finally block makes the base disconnect handling run even if a listener throws.
      try { CallbackDisconnected(); }
      finally { base.OnDisconnected(closeEventArgs); }
    }

    /// <summary>
    /// Any socket error is handled as a disconnect. The error details are not passed on from here.
    /// </summary>
    protected override void OnError(ErrorEventArgs ErrorEventArgs)
    {
      Disconnect();
    }

    /// <summary>
    /// The result, error action and message are not used. A failed authentication simply closes the
    /// connection.
    /// </summary>
    protected override void OnAuthenticationFailure(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage)
    {
      Disconnect();
    }

    /// <summary>
    /// These accessors expose the battle root fields to the generic base class, which reads type,
    /// result, errors and authentication without knowing SvBattleRoot.
    /// </summary>
    protected override SvTypeCode GetTypeCode(SvBattleRoot Message) { return Message.Type; }
    protected override SvResultCode GetResultCode(SvBattleRoot Message) { return Message.Result; }
    protected override SvErrorActionCode GetErrorActionCode(SvBattleRoot Message) { return Message.ErrorAction; }
    protected override string GetErrorMessage(SvBattleRoot Message) { return Message.ErrorMessage; }
    protected override string GetSystemMessage(SvBattleRoot Message) { return Message.SystemMessage; }
    /// <summary>
    /// The base class builds the authentication request through this method, wrapped in the battle
    /// client protocol root.
    /// </summary>
    protected override Protocol CreateRoot(ClTypeCode Type, ClAuthenticate Authenticate) { return new Protocol { Type = Type, Authenticate = Authenticate }; }
    protected override SvAuthenticate GetAuthenticate(SvBattleRoot Message) { return Message.Authenticate; }

    #endregion
  }

  #endregion
}
