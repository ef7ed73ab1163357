/*
 * Loads five master data tables into dictionaries keyed by id when the component wakes, and lets
 * callers put off work until that load finishes. StartLoad passes one order per table to
 * RequestHelper.LoadMaster. Each order's callback fills its dictionary, and the final callback
 * marks the component as loaded and drains the queue of waiting actions. Wait runs an action at
 * once if loading has finished, and otherwise queues it. The static Instance points to the live
 * component and is cleared when it is destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Model.Master;
using Network;
using UnityEngine;
using static Network.RequestHelper.Orders;
using Debug = UnityEngine.Debug;

namespace Next.Customize.Data
{
    public class Masters : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake and reset to null in OnDestroy, so readers get null while no component
        /// exists.
        /// </summary>
        public static Masters Instance;

        public readonly Dictionary<long, ParsedCharacter> Characters = new Dictionary<long, ParsedCharacter>();

        public readonly Dictionary<long, ParsedCharacterForm> CharacterForms =
            new Dictionary<long, ParsedCharacterForm>();

        public readonly Dictionary<long, ParsedCharacterModel> CharacterModels =
            new Dictionary<long, ParsedCharacterModel>();

        public readonly Dictionary<long, ParsedColorCategory> ColorCategories =
            new Dictionary<long, ParsedColorCategory>();

        public readonly Dictionary<long, ParsedEquipment> Equipments = new Dictionary<long, ParsedEquipment>();

        /// <summary>
        /// Holds actions deferred by Wait before loading completes; the completion callback runs
        /// them first-in, first-out.
        /// </summary>
        public readonly Queue<Action> Queue = new Queue<Action>();
        /// <summary>
        /// Starts true and is set false after Awake calls StartLoad; Wait starts a new load only
        /// while it is still true.
        /// </summary>
        public bool IsUnloaded = true;

        public bool IsLoaded { get; private set; }

        private void Awake()
        {
            IsLoaded = false;
            Instance = this;
            StartLoad();
            IsUnloaded = false;
        }

        private void OnDestroy() => Instance = null;

        private void StartLoad()
        {
            Debug.Log("StartLoad");

            var timer = Stopwatch.StartNew();

            RequestHelper.LoadMaster(
                new IOrder[]
                {
                    new RequestHelper.Orders.Character(items =>
                    {
                        // Dictionary.Add throws on a repeated id, so a duplicate id in a table
                        // stops the filling of that table.
                        foreach (var v in items)
                            Characters.Add(v.Id, v);
                    }),
                    new RequestHelper.Orders.CharacterForm(items =>
                    {
                        foreach (var v in items)
                            CharacterForms.Add(v.Id, v);
                    }),
                    new RequestHelper.Orders.CharacterModel(items =>
                    {
                        foreach (var v in items)
                            CharacterModels.Add(v.Id, v);
                    }),
                    new RequestHelper.Orders.ColorCategory(items =>
                    {
                        foreach (var v in items)
                            ColorCategories.Add(v.Id, v);
                    }),
                    new RequestHelper.Orders.Equipment(items =>
                    {
                        foreach (var v in items)
                            Equipments.Add(v.Id, v);
                    })
                },
                () =>
                {
                    Debug.Log($"<color=#99bbff>StartLoad {timer.Elapsed.TotalMilliseconds}ms</color>");
                    IsLoaded = true;

                    // IsLoaded is already true here, so any Wait call made inside a queued action
                    // runs at once instead of queuing again.
                    while (Queue.Count > 0)
                        Queue.Dequeue()();
                }
            );
        }

        public void Wait(Action OnWaited)
        {
            if (IsLoaded)
                OnWaited();
            else
            {
                Queue.Enqueue(OnWaited);
                if (IsUnloaded)
                {
                    StartLoad();
                    IsUnloaded = false;
                }
            }
        }
    }
}
