/*
 * Controls a navigator character and its guide dialogue. Awake builds the dialogue from
 * refDialogue and loads the character image. StartNavi and EndNavi play the character tweeners
 * forward or backward, and Update fires the registered callback once every Once-style tweener has
 * stopped. StartMessage, OnTapScreen and ClearMessage drive the IsDone flag that callers poll to
 * advance text. StartNaviAndDialogue sequences the character entry, the window opening, an alpha
 * fix and an optional delay.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Linq;

using Next;

public class TutorialNaviChara : MyMonoBehaviour {

	[SerializeField]
	private GameObject refDialogue;

	[SerializeField]
	private UITweener[] naviTweeners;

	[SerializeField]
	private UITexture characterTexture;

	[SerializeField]
	private GameObject colider;

	[SerializeField]
	private GameObject dialogueParent;

	private UIGuideDialogue dialogue;

	/// <summary>
	/// True means no message is waiting on the player: StartMessage clears it, and OnTapScreen or
	/// ClearMessage sets it again.
	/// </summary>
	private bool isDone = true;
	/// <summary>
	/// Starts true and is cleared only when DelayTimer finishes, so it reads true until StartDelay
	/// has run its full time.
	/// </summary>
	private bool isDelay = true;

	public bool IsDone{ get { return isDone; } private set { isDone = value; } }

	public bool IsDelay { get { return isDelay; } private set { isDelay = value; } }

	/// <summary>
	/// ダイアログの生成
	/// </summary>
	public void CreateDialogueObject(UIGuideDialogue dialoguePrefab) {
		// Keeps the previous dialogue until the new one is fully set up, so any failure leaves the
		// old one in use.
		var beforeDialogue = this.dialogue;
		var obj = PrefabFactory.create(dialoguePrefab.gameObject, "UIGuideDialogue", this.dialogueParent, isAutoDestroy: true);
		try {
			var reference = this.GetComponent<UIWidget>();// キャラデプスを基準にする
			var widgets = obj.GetComponentsInChildren<UIWidget>(true);
			if(widgets != null) {
				foreach(var widget in widgets) {
					if(widget != reference) {
						// Offsets child depths by the character widget's depth so the dialogue
						// draws relative to it; character depth 10 and child depth 2 gives 12.
						widget.depth += reference.depth;
					}
				}
			}

			var dialogue = obj.GetComponent<UIGuideDialogue>();
			dialogue.transform.localPosition = new Vector3(0,0,0);
			NGUITools.SetChildLayer(obj.transform, this.dialogueParent.layer);

			this.dialogue = dialogue;

		}catch{
			// Removes the half-built instance and rethrows, leaving this.dialogue pointing at the
			// old one.
			Destroy(obj);
			throw;
		}

		if(beforeDialogue != null) {
			Destroy(beforeDialogue.gameObject);
		}
	}

	private string showingMessage = string.Empty;
	private System.Action onStartNavi = null;
	private System.Action onEndNavi = null;

	/// <summary>
	/// Awake
	/// </summary>
	private void Awake() {
		this.CreateDialogueObject(this.refDialogue.GetComponent<UIGuideDialogue>());
		TextureLoader.LoadAsset(TextureLoader.GetNaviCharaIconImageId(), this.characterTexture, TextureLoader.IllustCategory.CharaWholeBody, null);
	}

	/// <summary>
	/// Update
	/// </summary>
	private void Update() {
		// Callbacks wait until every Once-style tweener is inactive; looping styles are ignored.
		// With no Once tweeners, All is true and the callback fires on the next Update.
		if(this.onStartNavi != null || this.onEndNavi != null) {
			if(this.naviTweeners.Where(x => x.style == UITweener.Style.Once).All(x => !x.isActiveAndEnabled)) {
				this.ExecAndClear(ref this.onStartNavi);
				this.ExecAndClear(ref this.onEndNavi);
			}
		}
	}

	/// <summary>
	/// ref makes the clear reach the field itself, so each callback runs once; a handler that
	/// throws is left set.
	/// </summary>
	private void ExecAndClear(ref System.Action hander)
	{
		if(hander != null) {
			hander();
			hander = null;
		}
	}

	/// <summary>
	/// ナビ開始
	/// </summary>
	public void StartNavi(System.Action onStartNavi=null) {

		colider.SetActive(true);
		// Clearing the other callback lets only the latest start or end transition report
		// completion.
		this.onStartNavi = onStartNavi;
		this.onEndNavi = null;
		foreach(var tweener in this.naviTweeners) {

			tweener.PlayForward();

		}

	}

	/// <summary>
	/// ナビ終了
	/// </summary>
	public void EndNavi(System.Action onEndNavi=null) {
		colider.SetActive(false);
		this.onEndNavi = onEndNavi;
		this.onStartNavi = null;

		foreach(var tweener in this.naviTweeners) {

			tweener.PlayReverse();

		}

	}

	/// <summary>
	/// メッセージ表示開始
	/// </summary>
	public void StartMessage(string message) {
		this.IsDone = false;

		this.dialogue.MessageEffect.Finish();// 元テキスト場合、finishにしてリセットしないと、続きから始まってしまう
		this.dialogue.Message.text = message;
		// Captures the full processed text before the effect restarts; OnTapScreen compares
		// lengths against it.
		this.showingMessage = this.dialogue.Message.processedText;
		this.dialogue.MessageEffect.ResetToBeginning();

	}

	/// <summary>
	/// ダイアログ描画ON
	/// </summary>
	public void OpenDialogue ()
	{
		foreach(var tweener in this.dialogue.WindowTweeners) {
			tweener.PlayForward();
			tweener.ResetToBeginning();
		}
	}

	/// <summary>
	/// ダイアログ描画OFF
	/// </summary>
	public void CloseDialogue ()
	{
		foreach(var tweener in this.dialogue.WindowTweeners) {

			tweener.PlayReverse();

		}
	}

	/// <summary>
	/// 一時送り
	/// </summary>
	public void OnTapScreen() {
		// The first tap during reveal jumps to the full text, and a second tap sets IsDone; the
		// sound plays on both taps.
		if(!this.IsDone)
		{
			if(this.showingMessage.Length == this.dialogue.Message.processedText.Length)//メッセージ送りきった状態
			{
				this.IsDone = true;
			}else{
				this.dialogue.MessageEffect.Finish();
			}

			Sound.PlaySE("SE_UI_Menu_Fix2");
		}
	}

	/// <summary>
	/// Returns to the idle state: IsDone is true and both the stored and the displayed text are
	/// empty.
	/// </summary>
	public void ClearMessage() {
		this.IsDone = true;
		this.dialogue.MessageEffect.Finish();
		this.showingMessage = string.Empty;
		this.dialogue.Message.text = string.Empty;
	}

	/// <summary>
	/// Blanks only the label, leaving IsDone and showingMessage as they were.
	/// </summary>
	public void ClearMessageText()
    {
        this.dialogue.Message.text = string.Empty;
    }

	/// <summary>
	/// ナビ描画中かどうか
	/// </summary>
	public bool isPlayingNaviTweeners() {
		// True while every Once-style tweener is active and enabled, so the wait in
		// StartNaviAndDialogue ends as soon as any one of them stops.
		return this.naviTweeners.Where(x=>x.style == UITweener.Style.Once).All(x => x.isActiveAndEnabled);
	}

	/// <summary>
	/// ダイログのの描画中か
	/// </summary>
	public bool isPlayingDialogueTweeners() {
		return this.dialogue.IsTweening;
	}

	/// <summary>
	/// Shared by StartDelay and by the optional wait at the end of StartNaviAndDialogue.
	/// </summary>
	[SerializeField]
	public float delayTime = 0.0f;

	/// <summary>
	/// ディレイ開始
	/// </summary>
	public void StartDelay() {
		// Set before the coroutine starts so callers see the delay at once; overlapping calls run
		// separate timers, and the first to end clears the flag.
		IsDelay = true;
		StartCoroutine(DelayTimer());
	}

	private IEnumerator DelayTimer()
	{
		yield return new WaitForSeconds(delayTime);
		IsDelay = false;
		yield break;
	}

	/// <summary>
	/// ナビとダイアログの表示開始
	/// </summary>
	public IEnumerator StartNaviAndDialogue(bool delay = false) {
		// Blanks the old text first so it does not show while the window opens.
		ClearMessageText();
		StartNavi();

		while(isPlayingNaviTweeners()) {
			yield return null;
		}

		OpenDialogue();

		while(isPlayingDialogueTweeners()) {

			yield return null;

		}

		// Runs after the window tween so a window left fully transparent becomes visible.
		changingDialogueAlpha();

		if(delay) {
			yield return new WaitForSeconds(delayTime);
		}
	}

	/// <summary>
	/// Alphaが0なら、Alphaを修正する
	/// </summary>
	public void changingDialogueAlpha()
	{
		// An exact match to 0 only; a partly faded window is left as it is.
		if(this.dialogue.Window.alpha == 0.0f) {
			this.dialogue.Window.alpha = 1.0f;
		}
	}
}
