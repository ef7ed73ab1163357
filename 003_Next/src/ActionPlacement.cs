/*
 * Runs one pickup of a placed town find for a character. kickAction resolves the find's material
 * id from the user's TownFindList and starts navigation, and execAction stops the agent and begins
 * the pickup. The pickup fetches the parsed material list. For the local user it then sends a
 * HomeTakeFind request, whose listener callbacks OnHomeTakeFind and OnHomeTakeFindFailed continue
 * the flow; for any other user it goes straight to the result handlers. Results appear by type as
 * an item label, a gold effect or an exp label at targetPosition. Every path finishes in
 * actionEnd, which hides this object and clears busyFlag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model;
using Model.Master;
using Network;
using Bellero;
using UnityEngine;
using Item = Model.Master.Item;

namespace Next
{

    public class ActionPlacement : ActionBase, HomeTakeFindListener.IEventListener
    {
        [SerializeField]
        private PlacementPanelDraw pointLabel;

        /// <summary>
        /// Becomes stopDistance once navigation toward the parent starts, so the agent halts within
        /// one unit.
        /// </summary>
        private readonly float placementDistance = 1f;

        private readonly float moveDistance = 20f;

        /// <summary>
        /// Id of the TownFindMaterial for the find named by actionData.Arg1; pickup uses it to pick
        /// the matching parsed entry.
        /// </summary>
        private long townFindMaterialId = 0L;

        /// <summary>
        /// False until navigation starts: at once for PlacementAnimal, or after the MovingDistance
        /// promise resolves for Placement. Motion changes the user's motion only while this is
        /// still false.
        /// </summary>
        private bool notMoveFlag = false;

        /// <summary>
        /// World position copied from actionData.Target; every result effect and label is placed
        /// here.
        /// </summary>
        private Vector3 targetPosition;

        /// <summary>
        /// Scene object of the find, taken only for the Placement purpose; it is destroyed when the
        /// take request answers, on success or failure.
        /// </summary>
        private GameObject targetObj;

        private ParsedTownFindMaterial parsedTownFindMaterial;

        [SerializeField]
        private GameObject placementResultExp;

        [SerializeField]
        private GameObject resultRoot;

        [SerializeField]
        private GameObject placementResultGold;

        [SerializeField]
        private PlacementGoldRoot placementGoldRoot;

        /// <summary>
        /// Marker child added under placementGoldRoot for a gold pickup; actionEnd destroys it and
        /// resets the field to null.
        /// </summary>
        private GameObject dummyObject;

        private static Action<Action<List<ParsedTownFindMaterial>>> dbi = null;

        protected override void kickAction()
        {
            targetPosition = new Vector3(actionData.Target.x, actionData.Target.y, actionData.Target.z);
            TownFind townFind = UniqueComponent<gv>.Instance.ExtraUserData.TownFindList.Where((TownFind tfl) => tfl.Id == actionData.Arg1).FirstOrDefault();
            townFindMaterialId = townFind.TownFindMaterialId;
            targetObj = null;
            dummyObject = null;
            if (actionData.PurposeId == ActionData.PurposeType.Placement)
            {
                notMoveFlag = false;
                targetObj = actionData.TargetObject;
                gameObject.SetActive(true);
                // For Placement, navigation starts only after TownUtility.MovingDistance resolves,
                // and the distance is passed through unchanged.
                TownUtility.MovingDistance(this, rpc.gameObject.transform.position, actionData.Target).Then((Func<float, float>)delegate (float dist)
                {
                    notMoveFlag = true;
                    rpc.NavigationCtrl.navAgentStart(gameObject.transform.parent.position, 4f);
                    stopDistance = placementDistance;
                    return dist;
                });
            }
            else if (actionData.PurposeId == ActionData.PurposeType.PlacementAnimal)
            {
                notMoveFlag = true;
                rpc.NavigationCtrl.navAgentStart(gameObject.transform.parent.position, 4f);
                stopDistance = placementDistance;
            }
        }

        protected override void execAction()
        {
            // The agent is stopped before pickup begins, and busyFlag stays set until actionEnd.
            rpc.NavigationCtrl.naviStop();
            pickup();
        }

        private void pickup()
        {
            busyFlag = true;
            Promisify.Fetch(delegate (Action<List<ParsedTownFindMaterial>> onGot)
            {
                RequestHelper.GetParsedTownFindMaterialListVer2(new RequestHelper.Listeners.TownFindMaterial(onGot), null);
            }).Then((Func<List<ParsedTownFindMaterial>, List<ParsedTownFindMaterial>>)delegate (List<ParsedTownFindMaterial> townFindList)
            {
                parsedTownFindMaterial = townFindList.Where((ParsedTownFindMaterial mtfl) => mtfl.Id == townFindMaterialId).FirstOrDefault();
                // actionData may have been cleared while the list loaded. In that case, or when
                // the category is neither 0 nor Animal_ChimuChimu, the action just ends.
                if (actionData != null)
                {
                    if (parsedTownFindMaterial.Category == 0 || parsedTownFindMaterial.Category == (long)PlacementPointData.TownFindCategory.Animal_ChimuChimu)
                    {
                        // Only the local user's character sends the take request; other users'
                        // characters replay the result without one.
                        if (rpc.UserId == UniqueComponent<gv>.Instance.UserData.UserId)
                        {
                            switch ((PlacementPointData.TownFindType)parsedTownFindMaterial.Type)
                            {
                                case PlacementPointData.TownFindType.Gold:
                                    {
                                        // A DUMMY child is added only when placementGoldRoot has
                                        // none, so this code never stacks two markers.
                                        if (!placementGoldRoot.gameObject.transform.Cast<Transform>().Any((Transform child) => child.gameObject.name.Equals("DUMMY")))
                                        {
                                            dummyObject = new GameObject("DUMMY");
                                            TownUtility.ChangeParent(dummyObject.transform, placementGoldRoot.gameObject.transform);
                                        }
                                        break;
                                    }
                                case PlacementPointData.TownFindType.Item:
                                case PlacementPointData.TownFindType.Exp:
                                    break;
                            }
                            RequestHelper.HomeTakeFind(this, actionData.Arg1.ToString());
                        }
                        else
                        {
                            pickupResponce();
                        }
                    }
                    else
                    {
                        actionEnd();
                    }
                }
                else
                {
                    actionEnd();
                }
                return townFindList;
            }).Catch((Action<Exception>)delegate
            {
                actionEnd();
            });
        }

        public void OnHomeTakeFind(HomeTakeFindResponse response)
        {
            // targetObj is removed on success before actionData is checked, just as it is on
            // failure.
            if (targetObj != null)
            {
                UnityEngine.Object.Destroy(targetObj);
            }
            if (actionData == null)
            {
                actionEnd();
                return;
            }
            pickupResponce();
        }

        public void OnHomeTakeFindFailed(string errorCode)
        {
            if (targetObj != null)
            {
                UnityEngine.Object.Destroy(targetObj);
            }
            actionEnd();
        }

        /// <summary>
        /// Dispatches on the find's Type: items load in a coroutine, while gold and exp show at
        /// once. Any other Type throws ArgumentException.
        /// </summary>
        private void pickupResponce()
        {
            switch ((PlacementPointData.TownFindType)parsedTownFindMaterial.Type)
            {
                case PlacementPointData.TownFindType.Item:
                    StartCoroutine(itemPickup(parsedTownFindMaterial.ObjectId));
                    break;
                case PlacementPointData.TownFindType.Gold:
                    goldPickup(parsedTownFindMaterial.Count);
                    break;
                case PlacementPointData.TownFindType.Exp:
                    expPickup(parsedTownFindMaterial.Count);
                    break;
                default:
                    throw new ArgumentException("type error");
            }
        }

        /// <summary>
        /// Clones pointLabel and sets its sprite, text and type at targetPosition; a clone lacking
        /// PlacementPanelDraw is destroyed at once.
        /// </summary>
        private void PointDraw(string text, string spriteName, PlacementData.PlacementDataType type)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate(pointLabel.gameObject);
            if (gameObject != null)
            {
                PlacementPanelDraw component = gameObject.GetComponent<PlacementPanelDraw>();
                if (component != null)
                {
                    gameObject.SetActive(true);
                    component.Set(spriteName, text, targetPosition, type);
                }
                else
                {
                    UnityEngine.Object.Destroy(gameObject);
                }
            }
        }

        private void Motion()
        {
            if (!notMoveFlag)
            {
                RealTimeData userData = Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.GetUserData(rpc.UserId);
                if (userData != null)
                {
                    userData.Motion = 101L;
                }
            }
        }

        /// <summary>
        /// Only the local user gets a label. The master item list is loaded and searched by parsing
        /// each Item.Id as a long, and other users' characters end at once.
        /// </summary>
        private IEnumerator itemPickup(long id)
        {
            if (actionData == null)
            {
                actionEnd();
            }
            else
            {
                bool error = false;
                Item item = null;
                if (rpc.UserId == UniqueComponent<gv>.Instance.UserData.UserId)
                {
                    MasterData.GetMasterItemList(this).Then((Func<List<Item>, List<Item>>)delegate (List<Item> itemList)
                    {
                        item = itemList.Where((Item i) => long.Parse(i.Id) == id).FirstOrDefault();
                        if (item == null)
                        {
                            throw new ArgumentException("not found item : " + id);
                        }
                        return itemList;
                    }).Catch((Action<Exception>)delegate
                    {
                        error = true;
                    });
                    // Polls every 0.1 s until the item is found or the Catch handler flags an
                    // error; on error no label is shown.
                    while (item == null)
                    {
                        if (error) break;
                        yield return new WaitForSeconds(0.1f);
                    }
                    if (!error)
                    {
                        PointDraw("[b] " + item.Name + "[/b]", "A_UI_Cmn_Icon_Equip_04", PlacementData.PlacementDataType.Item);
                        // Waits frame by frame until this object has no children left, then calls
                        // Motion and ends.
                        while (gameObject.transform.childCount > 0)
                        {
                            yield return null;
                        }
                        Motion();
                    }
                }
                actionEnd();
            }
        }

        /// <summary>
        /// Spawns the gold result at targetPosition and plays the coin sound; actionEnd runs
        /// immediately, without waiting for the effect.
        /// </summary>
        private void goldPickup(long gold)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate(placementResultGold);

            if (gameObject != null)
            {
                gameObject.transform.position = targetPosition;
                PlacementResultGold component = gameObject.GetComponent<PlacementResultGold>();
                if (component != null)
                {
                    Sound.PlaySE("SE_UI_Get_Coin");
                    component.Set(gold, targetPosition);
                }
            }
            actionEnd();
        }

        private void expPickup(long exp)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate(placementResultExp);
            if (gameObject != null)
            {
                gameObject.SetActive(true);
                // The exp amount fills the localized Label_TownFind_Exp format string.
                TownUtility.SetUILabelText(gameObject, null, string.Format(Localization.Get("Label_TownFind_Exp"), exp));
                Sound.PlaySE("SE_UI_Get_Exp");
                TownUIPanel3DTo2D component = gameObject.GetComponent<TownUIPanel3DTo2D>();
                if (component != null)
                {
                    gameObject.transform.position = targetPosition;
                    // Maps targetPosition from the 3D town camera to the 2D UI camera, under
                    // resultRoot.
                    component.Initialize(TownCamera2.Get3DCamera(), TownCamera2.Get2DCamera(), resultRoot);
                    component.SetPosition(targetPosition);
                }
                TownUtility.TweenStartChildren(gameObject.transform);
            }
            actionEnd();
        }

        /// <summary>
        /// Tears down per-action state: the gold marker is destroyed, this object hidden and
        /// busyFlag cleared. Every exit path of the action calls it.
        /// </summary>
        private void actionEnd()
        {
            if (dummyObject != null)
            {
                UnityEngine.Object.Destroy(dummyObject);
                dummyObject = null;
            }
            gameObject.SetActive(false);
            busyFlag = false;
        }
    }
}
