/*
 * Keeps the player's barter state for the scene: currency counts, event points and a map from
 * barter id to Inventory, reached through the static Instance set in Awake and cleared in
 * OnDestroy. Setup requests the barter list from the server and stores the counts. It then waits
 * for master data before building each Inventory and calling onSuccessed. Trade sends one
 * exchange, and on success or failure refreshes the counts, event points and the matching goods'
 * user state from the response. The private receiver classes adapt the network listener interfaces
 * to delegates.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Network;
using Next.Barter.UI;
using ModelsUtil;

namespace Next.Barter.Data
{
	public class InventoryManager : MyMonoBehaviour
	{
		public static InventoryManager Instance { get; private set; }

		private void Awake()
		{
			Instance = this;
		}

		private void OnDestroy()
		{
			Instance = null;
		}

		public long FriendPoint { get; private set; }

		public long ArenaMedalCount { get; private set; }

		public long LostPieceCount { get; private set; }

		public long SoulPieceCount { get; private set; }

		public long ArmPieceCount { get; private set; }

		public List<Model.EventPoint> EventPointList { get; private set; }

		public readonly Dictionary<long, Inventory> BarterList = new Dictionary<long, Inventory>();

		public void Setup(Action onSuccessed, Action onFailed)
		{
			EnterReceiver receiver = new EnterReceiver();
			receiver.OnBarterEnter = (response) =>
			{
				FriendPoint = response.FriendPoint;
				ArenaMedalCount = response.ArenaMedal;
				LostPieceCount = response.LostPiece;
				SoulPieceCount = response.CharacterFormPiece;
				ArmPieceCount = response.EquipmentPiece;
				EventPointList = response.EventPointList;

				// The barter and goods lookups below need the master tables, so building the
				// inventories and calling the success callback wait until Masters is ready.
				Masters.Instance.Wait(() =>
				{
					foreach (var userBarter in response.BarterList)
					{
						var barter = Masters.Instance.Barters.Find(x => x.Id == userBarter.Id);
						// Barters that the server lists but the master data lacks are skipped.
						if (barter != null)
						{
							Inventory inventory = null;
							// An existing Inventory for the same id is reused, so calling Setup
							// again appends goods to its list rather than replacing it.
							if (!BarterList.TryGetValue(barter.Id, out inventory))
							{
								inventory = new Inventory();
								inventory.Barter = barter;
								inventory.GoodsList = new List<GoodsData>();

								BarterList.Add(barter.Id, inventory);
							}

							foreach (var userMaterial in userBarter.MaterialList)
							{
								inventory.GoodsList.Add(Masters.Instance.CreateGoodsData(userMaterial));
							}
						}
					}

					if (onSuccessed != null) { onSuccessed(); }
				});
			};
			receiver.OnBarterEnterFailed = (errorCode) =>
			{
				if (onFailed != null) { onFailed(); }
			};
			RequestHelper.BarterEnter(receiver, new RequestOption.EnableFilter());
		}

		public void Trade(IBarterGoods iBarterGoods, Action<List<Model.Barter.Material>> onSuccessed, Action onFailed)
		{
			if (iBarterGoods != null)
			{
				BarterReceiver receiver = new BarterReceiver();
				receiver.OnBarterBarter = (response) =>
				{
					FriendPoint = response.FriendPoint;
					ArenaMedalCount = response.ArenaMedal;
					LostPieceCount = response.LostPiece;
					SoulPieceCount = response.CharacterFormPiece;
					ArmPieceCount = response.EquipmentPiece;
					UpdateEventPoint(response.EventPointList);
					// Only goods already held for this barter id are updated; their UserMaterial
					// is replaced in place by the returned material.
					updateBarterMaterialList(iBarterGoods.goodsData.Material.BarterId, response.BarterMaterialList);
					onSuccessed(response.BarterMaterialList);
				};
				// The failure response still carries current counts and materials, but they are
				// applied only when an onFailed callback was given.
				receiver.OnBarterBarterFailed = (errorCode, response) =>
				{
					if (onFailed != null)
					{
						FriendPoint = response.FriendPoint;
						ArenaMedalCount = response.ArenaMedal;
						LostPieceCount = response.LostPiece;
						SoulPieceCount = response.CharacterFormPiece;
						ArmPieceCount = response.EquipmentPiece;
						UpdateEventPoint(response.EventPointList);
						updateBarterMaterialList(iBarterGoods.goodsData.Material.BarterId, response.BarterMaterialList);
						onFailed();
					}
				};
				// The barter and material ids are sent as decimal strings taken from the chosen
				// goods' master row.
				RequestHelper.BarterBarter(receiver, iBarterGoods.goodsData.Material.BarterId.ToString(), iBarterGoods.goodsData.Material.Id.ToString(), new RequestOption.EnableFilter());
			}
			else if (onFailed != null)
			{
				onFailed();
			}
		}

		/// <summary>
		/// Matches each returned material to existing goods by user material Id within the given
		/// barter; materials with no match, or an unknown barter id, are ignored.
		/// </summary>
		private void updateBarterMaterialList(long barterId, List<Model.Barter.Material> list)
		{
			foreach (var userMaterial in list)
			{
				Inventory inventory = null;
				if (BarterList.TryGetValue(barterId, out inventory))
				{
					var goodsData = inventory.GoodsList.Find(x => x.UserMaterial.Id == userMaterial.Id);
					if (goodsData != null)
					{
						goodsData.UserMaterial = userMaterial;
					}
				}
			}
		}

		/// <summary>
		/// Replaces each stored event point whose EventId matches an incoming one, then sorts the
		/// list by EventId, ascending. Incoming points with no stored match are not added.
		/// </summary>
		private void UpdateEventPoint(List<Model.EventPoint> list)
		{
			foreach (var eventPoint in list)
			{
				for (int i = 0; i < EventPointList.Count; i++)
				{
					if (EventPointList[i].EventId == eventPoint.EventId)
					{
						EventPointList.RemoveAt(i);
						EventPointList.Add(eventPoint);
					}
				}
			}

			EventPointList.Sort((l, r) => (int)(l.EventId - r.EventId));
		}

		/// <summary>
		/// Returns 0 when no Inventory is held for the barter id; otherwise it returns the point
		/// for that barter's event.
		/// </summary>
		public long GetEventPointByBarterId(long barterId)
		{
			var i = this.BarterList.TryGetValue(barterId);
			if (i != null)
			{
				return GetEventPoint(i.Barter.EventId);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Reads the list through the static Instance, and returns 0 when no entry has this event
		/// id.
		/// </summary>
		public long GetEventPoint(long eventId)
		{
			var p = Instance.EventPointList.Find(x => x.EventId == eventId);
			return (p != null ? p.Point : 0);
		}

		/// <summary>
		/// Forwards each listener callback to its assignable delegate and does nothing when the
		/// delegate is unset.
		/// </summary>
		private class EnterReceiver : BarterEnterListener.IEventListener
		{
			public Action<BarterEnterResponse> OnBarterEnter;
			void BarterEnterListener.IEventListener.OnBarterEnter(BarterEnterResponse response)
			{
				if (OnBarterEnter != null) { OnBarterEnter(response); }
			}

			public Action<string> OnBarterEnterFailed;
			void BarterEnterListener.IEventListener.OnBarterEnterFailed(string resultCode)
			{
				if (OnBarterEnterFailed != null) { OnBarterEnterFailed(resultCode); }
			}
		}

		private class BarterReceiver : BarterBarterListener.IEventListener
		{
			public Action<BarterBarterResponse> OnBarterBarter;
			void BarterBarterListener.IEventListener.OnBarterBarter(BarterBarterResponse response)
			{
				if (OnBarterBarter != null) { OnBarterBarter(response); }
			}

			public Action<string, BarterBarterResponse> OnBarterBarterFailed;
			void BarterBarterListener.IEventListener.OnBarterBarterFailed(string resultCode, BarterBarterResponse response)
			{
				if (OnBarterBarterFailed != null) { OnBarterBarterFailed(resultCode, response); }
			}
		}
	}
}
