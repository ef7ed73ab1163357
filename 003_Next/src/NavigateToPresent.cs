/*
 * Leads the player to give an item to a home-screen character once the present feature unlocks.
 * Running disables home tapping and object events, blocks, and fetches the optional tutorial. A
 * finished tutorial, or a character form the user lacks, re-enables those components and exits.
 * Otherwise it shows the popups, marks the tutorial finished and makes sure the character is on
 * screen. It runs FollowPointer to keep the pointer on the character's head until the present
 * button is ready, then waits for that button's click.
 */
using Bellero;
using Next.Tutorial;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Next
{
	public sealed class NavigateToPresent : NavigateToUnlockedFeature
	{
		[SerializeField]
		HomeUnitAllControl homeUnitAllControl;
		[SerializeField]
		UIButton presentButton;
		[SerializeField]
		GameObject waitTarget;
		[SerializeField]
		HomeTap homeTap;
		[SerializeField]
		HomeObjectEvent homeObjectEvent;

		/// <summary>
		/// Static flag set true by the present button's click hook; nothing in this class clears
		/// it.
		/// </summary>
		public static bool IsNavigating { get; set; }

		/// <summary>
		/// Loops until the caller stops it, one pass per frame. Each frame projects the target
		/// through camera3d to a viewport point and back through camera2d to a world point. Inside
		/// the 0..1 horizontal range the pointer sits on the target with the tap motion. Outside
		/// it, the pointer starts at a quarter-screen point and swipes toward the other side.
		/// </summary>
		internal static IEnumerator FollowPointer(Camera camera3d, Camera camera2d, Transform target, UIPointer pointer)
		{
			var pointerTransform = pointer.transform;
			var min = -Constant.ScreenWidth / 2.0f;
			var max = Constant.ScreenWidth / 2.0f;
			bool? lastVisibility = null;
			var tap = pointer.TapMotion;
			var swipe = pointer.SwipeMotion;
			var left = new Vector3(min / 2.0f, 0, 0);
			var right = new Vector3(max / 2.0f, 0, 0);
			while (true)
			{
				var viewport = camera3d.WorldToViewportPoint(target.position);
				if (viewport.z < 0)
				{
					// Behind the camera the horizontal coordinate is pushed off screen: x = -0.3
					// becomes 1.3 and x = 0.4 becomes -0.4, so a target behind the camera never
					// counts as visible.
					viewport.x = viewport.x < 0 ? 1 - viewport.x : -viewport.x;
				}
				var p = camera2d.ViewportToWorldPoint(viewport);
				p.z = 0;
				var visibility = 0 < viewport.x && viewport.x < 1;
				// Tweens and swipe endpoints change only on the first frame or when visibility
				// flips, so a running swipe isn't restarted every frame.
				var needTweenUpdate = !lastVisibility.HasValue || lastVisibility.Value != visibility;
				if (needTweenUpdate)
				{
					tap.enabled = visibility;
					swipe.enabled = !visibility;
				}
				if (viewport.x < 0)
				{
					if (needTweenUpdate)
					{
						pointerTransform.position = right;
						swipe.from = right;
						swipe.to = left;
					}
				}
				else if (viewport.x > 1)
				{
					if (needTweenUpdate)
					{
						pointerTransform.position = left;
						swipe.from = left;
						swipe.to = right;
					}
				}
				else
				{
					pointerTransform.position = p;
				}
				lastVisibility = visibility;
				yield return null;
			}
		}

		public override Constant.OptionalTutorial.Topic Feature
		{
			get { return Constant.OptionalTutorial.Topic.Present; }
		}

		protected override IEnumerator Running()
		{
			homeTap.enabled = false;
			homeObjectEvent.enabled = false;

			var system = TutorialSystem.Instance;
			system.Block();

			Model.Master.ParsedTutorial tutorial = null;
			{
				var fetched = OptionalTutorial.Fetch(Feature)
					.Then(result =>
						{
							tutorial = result;
						});
				while (fetched.State == Bellero.PromiseStatus.Pending)
				{
					yield return null;
				}
			}

			if (OptionalTutorial.IsFinished(tutorial))
			{
				system.Unblock();
				homeTap.enabled = true;
				homeObjectEvent.enabled = true;
				yield break;
			}

			// チュートリアルの報酬が届くことをお知らせする
			{
				var popup = system.OpenTutorialPopup(Feature);
				while (popup.IsOpen())
				{
					yield return null;
				}
			}

			{
				var fetched = OptionalTutorial.Finish(tutorial);
				while (fetched.State == Bellero.PromiseStatus.Pending)
				{
					yield return null;
				}
			}

			{
				var popup = UIMessageBox.Instance;
				popup.Ok(string.Empty, "特別にハーティアイテムをお送りします。\n早速ソウルにプレゼントしてみましょう。", "Label_MessageBox_Ok");
				while (popup.IsOpen())
				{
					yield return null;
				}
			}

			long characterFormId = 0;
			long unitId = 0;

			{
				// Picks the constant property named DEFAULT_HEARTY_CHARACTER_FORM, parses its
				// value as a character form id and looks it up in the user's forms; the form's Id
				// becomes unitId, and a missing form turns the chain into a rejection.
				var fetched = Promisify.Fetch<Model.Master.ParsedConstantProperty>(onGot => Network.RequestHelper.GetParsedConstantPropertyListVer2(new Network.RequestHelper.Listeners.ConstantProperty(onGot), null))
					.Then(properties => properties.Find(x => x.Name == "DEFAULT_HEARTY_CHARACTER_FORM"))
					.Then(property =>
						{
							characterFormId = long.Parse(property.Value);
							var characterForm = gv.Instance.UserData.CharacterFormList.Find(x => x.CharacterFormId == characterFormId);
							if (characterForm != null)
							{
								unitId = characterForm.Id;
							}
							return characterForm == null
								? Bellero.Promise.Reject<Model.Master.ParsedConstantProperty>(null)
								: Bellero.Promise.Resolve(property);
						});
				while (fetched.State == Bellero.PromiseStatus.Pending)
				{
					yield return null;
				}

				if (fetched.State == Bellero.PromiseStatus.Rejected)
				{
					system.Unblock();
					homeTap.enabled = true;
					homeObjectEvent.enabled = true;
					yield break;
				}
			}

			{
				// マップキャラが表示状態に成るまで
				HomeUnitControl unit = null;
				// A unit absent from the home screen is inserted. A unit that is present but
				// flagged for removal is retried next frame. Both exits apply
				// SetNotRemoveCharacter.
				while (true)
				{
					unit = homeUnitAllControl.GetHomeUnitControl(unitId);
					// ホーム画面に居ない
					if (unit == null)
					{
						homeUnitAllControl.InsertCharacterId(unitId);
						homeUnitAllControl.SetNotRemoveCharacter(unitId);
						break;
					}
					// 非表示
					if (unit.GetRemoveFlag())
					{
						// 待機
					}
					else
					{
						// 表示
						homeUnitAllControl.SetNotRemoveCharacter(unitId);
						break;
					}
					yield return null;
				}
			}

			var pointer = system.InstantiatePrefab<UIPointer>();
			pointer.gameObject.SetActive(false);
			var enclosure = system.InstantiatePrefab<UIEnclosure>();
			enclosure.gameObject.SetActive(false);

			Coroutine followPointer = null;
			{
				HomeUnitControl unit = null;
				// An inserted unit may not be returned at once, so this polls every frame,
				// yielding at least once even when found.
				while (unit == null)
				{
					unit = homeUnitAllControl.GetHomeUnitControl(unitId);
					yield return null;
				}
				// アニメ完了まで
				while (!unit.ReadyFlag)
				{
					yield return null;
				}

				homeTap.SetTapUserCharacterFormId(unitId);
				homeTap.enabled = true;

				// First throws if no PersonId child has a name containing Head.
				var target = unit.GetComponentsInChildren<PersonId>().Where(x => x.name.Contains("Head")).First();
				var targetCamera = NGUITools.FindCameraForLayer(target.gameObject.layer);
				pointer.gameObject.SetActive(true);
				pointer.TapMotion.enabled = true;
				var pointerCamera = NGUITools.FindCameraForLayer(pointer.gameObject.layer);
				followPointer = StartCoroutine(FollowPointer(targetCamera, pointerCamera, target.transform, pointer));
			}

			var button = presentButton;
			while (!button.isActiveAndEnabled)
			{
				yield return null;
			}

			var uilock = button.gameObject.GetComponent<UILockedFeature>();
			if (uilock != null)
			{
				while (!uilock.IsDone)
				{
					yield return null;
				}
			}

			// Following stops once the button is active and any UILockedFeature on it reports
			// IsDone; the pointer stays hidden until waitTarget goes inactive.
			StopCoroutine(followPointer);
			pointer.gameObject.SetActive(false);

			while (waitTarget.activeSelf)
			{
				yield return null;
			}

			system.Unblock();
			system.StartFocus(button.transform);
			{
				var target = button.GetComponent<UIWidget>();
				enclosure.gameObject.SetActive(true);
				enclosure.Enclose(target, 1.2f);
				pointer.gameObject.SetActive(true);
				pointer.Point(target);
				pointer.TapMotion.enabled = true;
				// Swipe is turned off because FollowPointer may have left it enabled.
				pointer.SwipeMotion.enabled = false;
			}
			var isClicked = false;
			button.HookOnClick(() =>
			{
				enclosure.gameObject.SetActive(false);
				pointer.gameObject.SetActive(false);
				system.EndFocus();
				isClicked = true;
				IsNavigating = true;
				return true;
			});
			while (!isClicked)
			{
				yield return null;
			}

			homeUnitAllControl.SetNotRemoveCharacter(0);

			homeTap.SetTapUserCharacterFormId(0);
			homeObjectEvent.enabled = true;

			if (pointer != null)
			{
				Destroy(pointer.gameObject);
			}
			if (enclosure != null)
			{
				Destroy(enclosure.gameObject);
			}
		}
	}
}
