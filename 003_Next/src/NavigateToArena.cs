/*
 * Runs a one-off tutorial coroutine that introduces the newly unlocked arena. It shows a popup,
 * lets a navigator character speak a localized message in parts, then asks the server for a held
 * arena season group and a season running now. If either lookup fails, the tutorial stops there.
 * Otherwise it waits for the button panel to finish its one-shot tweens, then highlights the arena
 * button with an enclosure and pointer until the player taps it. Input is blocked during the
 * animated and network phases and released before each wait on the player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace Next {
  public sealed class NavigateToArena : NavigateToUnlockedFeature {
    [SerializeField] UIButton arenaButton;
    [SerializeField] GameObject buttonRoot;

    [SerializeField] GameObject originalNaviChara;
    [SerializeField] GameObject naviCharaRoot;
    [SerializeField] UIGuideDialogue originaDialogue;


    public override Constant.OptionalTutorial.Topic Feature {
      get {
        return Constant.OptionalTutorial.Topic.Arena;
      }
    }

    protected override IEnumerator Running() {
      var system = TutorialSystem.Instance;

      var pointer = system.InstantiatePrefab<Tutorial.UIPointer>();
      pointer.gameObject.SetActive(false);

      var enclosure = system.InstantiatePrefab<Tutorial.UIEnclosure>();
      enclosure.gameObject.SetActive(false);

      // The navigator is cloned under naviCharaRoot and left with its dialogue closed and
      // navigation ended, so it stays out of view until the first popup is dismissed.
      var naviChara = PrefabFactory.create(originalNaviChara, null, naviCharaRoot).GetComponent<TutorialNaviChara>();
      naviChara.CreateDialogueObject(originaDialogue);
      naviChara.CloseDialogue();
      naviChara.EndNavi();

      var naviCharaTransform = naviChara.transform;
      // Gives the clone and all its children the same layer as naviCharaRoot.
      NGUITools.SetChildLayer(naviCharaTransform, naviCharaRoot.layer);

      var popup1 = system.OpenTutorialPopup(Feature, 1);
      while (popup1.IsOpen()) yield return null;

      system.Block();

      naviChara.StartNavi();
      while (naviChara.isPlayingNaviTweeners()) yield return null;

      naviChara.OpenDialogue();
      while (naviChara.isPlayingDialogueTweeners()) yield return null;

      naviChara.changingDialogueAlpha();

      naviChara.StartDelay();
      while (naviChara.IsDelay) yield return null;

      system.Unblock();

      // A blank line in the localized text marks a page break: "A\n\nB" becomes "A\tB" and splits
      // into two messages, and each must report IsDone before the next starts.
      var messages = Localization.Get("Label_UnlockFeature_ArenaUnlocked").Replace("\n\n", "\t").Split('\t');
      foreach (var message in messages) {
        naviChara.StartMessage(message);
        while (!naviChara.IsDone) yield return null;
      }

      naviChara.CloseDialogue();
      naviChara.EndNavi();

      system.Block();

      // Each step feeds the next: the first held group is taken (an empty list rejects), then that
      // group's seasons are fetched, then the one season is picked whose window covers the current
      // server time.
      var fetched = Promisify.Fetch<Model.Master.ParsedArenaSeasonGroup>(
        (onGot) => Network.RequestHelper.GetParsedArenaSeasonGroupListBeingHeld(
          new Network.RequestHelper.Listeners.ArenaSeasonGroup(onGot)
        )
      ).Then(
        (properties) => properties.Count > 0 ?
          Bellero.Promise.Resolve(properties[0]) :
          Bellero.Promise.Reject<Model.Master.ParsedArenaSeasonGroup>(new Exception("No arena season is held."))
      ).Then(
        (result) => Promisify.Fetch<Model.Master.ParsedArenaSeason>(
          (onGot) => Network.RequestHelper.GetParsedArenaSeasonListByArenaSeasonGroupId(
            new Network.RequestHelper.Listeners.ArenaSeason(onGot),
            result.Id.ToString()
          )
        )
      ).Then(
        (result) => {
          // The start bound is inclusive and the end is exclusive, so a season ending exactly at
          // the server time does not count; Find returns the first match.
          var season = result.Find(
            (x) => Utils.Methods.ParseToDateTime(x.StartDate) <= gv.Instance.Now.ServerTime &&
                   gv.Instance.Now.ServerTime < Utils.Methods.ParseToDateTime(x.EndDate)
          );

          return season != null ?
                 Bellero.Promise.Resolve(season) :
                 Bellero.Promise.Reject<Model.Master.ParsedArenaSeason>(new Exception("No arena season is running now."));
        }
      );

      while (fetched.State == Bellero.PromiseStatus.Pending) yield return null;

      system.Unblock();

      // A rejection, such as no group being held or no season running now, ends the coroutine
      // here, before the arena button is highlighted.
      if (fetched.State == Bellero.PromiseStatus.Rejected) yield break;

      system.Block();

      while (!buttonRoot.activeSelf) yield return null;

      // Only tweens with the Once style are awaited, because looping tweens stay enabled and would
      // keep this wait from ever ending.
      while (buttonRoot
             .GetComponentsInChildren<UITweener>()
             .Where((x) => x.style == UITweener.Style.Once)
             .Any((x) => x.enabled))
        yield return null;

      system.Unblock();

      var button = arenaButton;

      system.StartFocus(button.transform);

      pointer.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);

      var target = button.GetComponent<UIWidget>();

      enclosure.gameObject.SetActive(true);
      enclosure.Enclose(target, 1.2f);

      pointer.gameObject.SetActive(true);
      pointer.Point(target);
      pointer.TapMotion.enabled = true;

      var isClicked = false;

      // The hook hides the highlight and ends focus as part of the click itself, then sets the
      // flag that the loop below polls.
      UIEventHook.HookOnClick(button, () => {
        enclosure.gameObject.SetActive(false);
        pointer.gameObject.SetActive(false);

        system.EndFocus();

        isClicked = true;

        return true;
      });

      while (!isClicked) yield return null;

      // These checks use Unity's overloaded null test, so objects that have already been destroyed
      // are skipped.
      if (pointer != null) UnityEngine.Object.Destroy(pointer.gameObject);
      if (enclosure != null) UnityEngine.Object.Destroy(enclosure.gameObject);
      if (naviChara != null) UnityEngine.Object.Destroy(naviChara.gameObject);
    }
  }
}
