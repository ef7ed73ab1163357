/*
 * Shows the data drain gauge and its execute button, reading the gauge value and its maximum from
 * BattleViewData each frame. Update first lights the charge effect when the gauge has risen, then
 * copies the clamped value into the number and fill bar. It then enables or disables the button
 * from DataDrainCtrl.IsPossibleViewEffect and the forced-disable flag. Enabling the button also
 * switches on the full-charge visuals and swaps its sprite and sound type, so these follow execute
 * readiness rather than GaugeRate. A coroutine started in Start waits for battle setup, then shows
 * the single or multi battle objects and attaches the matching effect under the full-charge
 * object.
 */
using Next.BattleViewUtility;
using Next.Tutorial;
using System.Collections;
using UnityEngine;

namespace Next
{
    public class DataDrainView : MonoBehaviour
    {
        [SerializeField]
        private UiNumber RefUiNumber = null;

        [SerializeField]
        private UISprite RefGauge = null;

        [SerializeField]
        private GameObject RefChargeAddBlendObj = null;

        [SerializeField]
        private GameObject RefFullChargeAddBlendObj = null;

        [SerializeField]
        private UISprite RefExcuteIcon = null;

        [SerializeField]
        private DataDrainCtrl RefDataDrainCtrl = null;

        [SerializeField]
        private GameObject RefFullCharged = null;

        [SerializeField]
        private GameObject[] RefSingleBattleActivateObj = null;

        [SerializeField]
        private GameObject[] RefMultiBattleActivateObj = null;

        [SerializeField]
        private GameObject RefSingleBattleEffectPrefab = null;

        [SerializeField]
        private GameObject RefMultiBattleEffectPrefab = null;

        [SerializeField]
        private UISprite[] RefNumberSprites = null;

        /// <summary>
        /// データドレインゲージ割合。
        /// </summary>
        public float GaugeRate { get; private set; }

        /// <summary>
        /// Compares against 1, not against DataDrainGaugeMax.
        /// </summary>
        public bool IsFull
        {
            get{ return GaugeRate >= 1; }

        }

        /// <summary>
        /// Holds the button state last applied by SetEnableGauge, which also reads it to skip
        /// repeated calls; OnClickExcute reads it too.
        /// </summary>
        public bool IsEnableExcute
        {
            get;
            set;
        }

        protected void Awake()
        {
            // Created by code, the view makes the parts its prefab would hold; the effects are
            // blank placeholders (the art is not shipped).
            ChildObjects.FindOrCreate(this, ref RefUiNumber, "Number");
            ChildObjects.FindOrCreate(this, ref RefGauge, "Gauge");
            ChildObjects.FindOrCreate<Transform>(this, ref RefChargeAddBlendObj, "ChargeAddBlend");
            ChildObjects.FindOrCreate<Transform>(this, ref RefFullChargeAddBlendObj, "FullChargeAddBlend");
            ChildObjects.FindOrCreate<Transform>(this, ref RefFullCharged, "FullCharged");
            // A created icon gets UIButton and UIButtonSound here because SetEnableGauge fetches
            // both with GetComponent; an icon assigned in the inspector must already carry them.
            if (RefExcuteIcon == null)
            {
                ChildObjects.FindOrCreate(this, ref RefExcuteIcon, "ExcuteIcon");
                EventDelegate.Add(RefExcuteIcon.gameObject.AddComponent<UIButton>().onClick, OnClickExcute);
                RefExcuteIcon.gameObject.AddComponent<UIButtonSound>();
            }
            if (RefDataDrainCtrl == null)
            {
                RefDataDrainCtrl = BattleUtility.Instance.ComponentCache.DataDrain;
            }
            // Null arrays become empty, so the loops over them in Initialize and Update run zero
            // times.
            RefSingleBattleActivateObj = RefSingleBattleActivateObj ?? new GameObject[0];
            RefMultiBattleActivateObj = RefMultiBattleActivateObj ?? new GameObject[0];
            RefNumberSprites = RefNumberSprites ?? new UISprite[0];
            ChildObjects.FindOrCreate<Transform>(this, ref RefSingleBattleEffectPrefab, "SingleBattleEffect");
            ChildObjects.FindOrCreate<Transform>(this, ref RefMultiBattleEffectPrefab, "MultiBattleEffect");
        }

        protected void Start()
        {

            // Setting the flag to true first lets SetEnableGauge(false) get past its early return,
            // so the disabled sprite, the Error0 sound type and the hidden full-charge visuals are
            // applied at start.
            IsEnableExcute = true;

            SetEnableGauge(false);
            // SetFullCharge returns early when the full-charge blend object is already inactive,
            // so FullCharged is hidden here as well.
            RefFullCharged.SetActive(false);

            StartCoroutine(Initialize());
        }

        protected void Update()
        {
            // This check must run before UpdateGuageSlider, which copies the gauge into GaugeRate.
            // Example: gauge 0.4, GaugeRate 0.3 and maximum 1 turn on the charge effect, then the
            // slider moves to 0.4.
            if (BattleViewData.ToReadInstance.DataDrainGauge > GaugeRate && GaugeRate < BattleViewData.ToReadInstance.DataDrainGaugeMax)
            {
                PlayChargeAction();
            }

            UpdateGuageSlider();

            // The button is enabled only when DataDrainCtrl allows the effect and
            // DataDrainButtonMode has not forced it off; SetEnableGauge does nothing when the
            // state is unchanged.
            bool IsEnable = RefDataDrainCtrl.IsPossibleViewEffect();
            
            IsEnable = IsEnable && (isForceDisableMode == false);
            
            SetEnableGauge(IsEnable);

            //チュートリアルでなければ通常の色に変更
            if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Tutorial)
            {
                if (!IntroductionTutorial.IsFinished || isForceDisableMode)
                {
                    // IsWhite true selects the grey numberColor (0.8 per channel) and false
                    // selects white; each digit's alpha is saved and restored because assigning
                    // color also overwrites alpha.
                    var IsWhite = IntroductionTutorial.CurrentTopic == Constant.IntroductionTutorial.Topic.OpeningBattle
                        || IntroductionTutorial.CurrentTopic == Constant.IntroductionTutorial.Topic.TutorialBattle
                        || isForceDisableMode == true;

                    for (int i = 0; i < RefNumberSprites.Length; ++i)
                    {
                        if (RefNumberSprites[i] == null)
                        {
                            continue;
                        }

                        var a = RefNumberSprites[i].alpha;

                        RefNumberSprites[i].color = IsWhite ? numberColor : Color.white;
                        RefNumberSprites[i].alpha = a;
                    }
                }
                else
                {
                    ChangeNumberSpritesColorToWhite();
                }
            }
            else
            {
                ChangeNumberSpritesColorToWhite();
            }
        }

        IEnumerator Initialize()
        {
            // Polls once per frame until the battle reports it is initialized, since the battle
            // type is read below.
            while (!BattleOptionSetting.Instance.IsBattleInitialized)
            {
                yield return null;
            }

            // Only Single counts here, so Arena shows the multi battle objects while still using
            // the single battle effect below.
            var IsSingleBattle = BattleOptionSetting.Instance.BattleType == Constant.BattleType.Single;

            foreach (var obj in RefSingleBattleActivateObj)
            {
                obj.SetActive(IsSingleBattle);
            }

            foreach (var obj in RefMultiBattleActivateObj)
            {
                obj.SetActive(!IsSingleBattle);
            }

            GameObject effObject = null;
            switch (BattleOptionSetting.Instance.BattleType)
            {
                case Constant.BattleType.Single:
                case Constant.BattleType.Arena:
                    effObject = Instantiate(RefSingleBattleEffectPrefab);
                    break;
                case Constant.BattleType.Multi:
                    effObject = Instantiate(RefMultiBattleEffectPrefab);
                    break;
            }

            // Battle types other than Single, Arena and Multi, such as Tutorial, get no effect.
            if (effObject == null)
            {
                yield break;
            }
            effObject.transform.SetParent(RefFullChargeAddBlendObj.transform);
            effObject.transform.localPosition = Vector3.zero;
            // The effect is parented at the origin of the full-charge object, so it shows and
            // hides with that object.
            effObject.transform.localScale = new Vector3(360, 360, 1.0f);
        }

        /// <summary>
        /// Index 0 is the disabled button and index 1 the enabled one, matching iconIndex in
        /// SetEnableGauge; excuteButtonSoundType below uses the same order.
        /// </summary>
        static readonly string[] dataDrainIconName = new string[]{
            "A_UI_Battle_GOD_Button_01",
            "A_UI_Battle_GOD_Button_02",
        };

        static readonly UIButtonSound.ButtonSoundType[] excuteButtonSoundType = new UIButtonSound.ButtonSoundType[]
        {
            UIButtonSound.ButtonSoundType.Error0,
            UIButtonSound.ButtonSoundType.None,
        };

        /// <summary>
        /// ゲージスライダーの更新
        /// </summary>
        void UpdateGuageSlider()
        {

            // Equals compares the boxed floats exactly, so any change in the gauge value goes on
            // to the update.
            if (Equals( BattleViewData.ToReadInstance.DataDrainGauge, GaugeRate))
            {
                return;
            }

            // The max sound plays on the update where the gauge reaches its maximum from below.
            // Example: gauge 1.2 with maximum 1 plays it once and GaugeRate clamps to 1; on later
            // frames the exact check above still differs, but GaugeRate already equals the
            // maximum, so the sound is not repeated.
            if (BattleViewData.ToReadInstance.DataDrainGauge >= BattleViewData.ToReadInstance.DataDrainGaugeMax
                && !BattleViewData.ToReadInstance.DataDrainGaugeMax.IsEquarl(GaugeRate)
                )
            {
                Sound.PlaySE("SE_UI_DDGaugeMax");
            }

            GaugeRate = BattleViewData.ToReadInstance.DataDrainGauge;
            GaugeRate = Mathf.Clamp(GaugeRate, 0, BattleViewData.ToReadInstance.DataDrainGaugeMax);

            // The number shows the clamped rate as a truncated percentage: 0.756 displays 75.
            RefUiNumber.Value = (int)(GaugeRate * 100);
            RefGauge.fillAmount = GaugeRate;
        }

        /// <summary>The execute button: a gauge ready to execute starts the data drain.</summary>
        public void OnClickExcute()
        {
            // A click while disabled changes nothing; in that state SetEnableGauge has set the
            // button's sound type to Error0.
            if (IsEnableExcute)
            {
                PhaseManager.Instance.ChangePhase(Constant.PhaseType.DataDrain);
            }
        }

        void SetFullCharge(bool IsFullCharge)
        {
            if (RefFullChargeAddBlendObj.activeSelf == IsFullCharge)
            {
                return;
            }

            // When reached from SetEnableGauge, the flag already equals the argument, so this
            // check passes there.
            if (IsEnableExcute != IsFullCharge) { return; }

            RefFullChargeAddBlendObj.SetActive(IsFullCharge);
            RefFullCharged.SetActive(IsFullCharge);
            RefUiNumber.gameObject.SetActive(!IsFullCharge);
        }

        void PlayChargeAction()
        {
            RefChargeAddBlendObj.SetActive(true);
        }

        void SetGauge(float value)
        {
            GaugeRate = value;
        }


        public void SetEnableGauge(bool Enable)
        {
            if (IsEnableExcute == Enable) { return; }

            IsEnableExcute = Enable;
            SetFullCharge(Enable);

            var iconIndex = Enable ? 1 : 0;
            RefExcuteIcon.spriteName = dataDrainIconName[iconIndex];
            RefExcuteIcon.GetComponent<UIButton>().normalSprite = dataDrainIconName[iconIndex];
            RefExcuteIcon.GetComponent<UIButtonSound>().SoundType = excuteButtonSoundType[iconIndex];
        }

        #region inline

        Color numberColor = new Color(0.8f,0.8f,0.8f,1);

        /// <summary>
        /// チュートリアル戦闘用の数字の色を通常の色に変更
        /// </summary>
        void ChangeNumberSpritesColorToWhite()
        {
            //通常時は白く戻す
            for (int i = 0; i < RefNumberSprites.Length; ++i)
            {
                if (RefNumberSprites[i] == null)
                {
                    continue;
                }

                var a = RefNumberSprites[i].alpha;

                RefNumberSprites[i].color = Color.white;
                RefNumberSprites[i].alpha = a;
            }
        }

        #endregion

        bool isForceDisableMode = false;

        /// <summary>
        /// イベントでDataDrainをを強制無効にする場合に使用
        /// </summary>
        /// <param name="isForceDisable">使用しなければ必ずfalseを設定しておくこと</param>
        public void DataDrainButtonMode(bool isForceDisable)
        {
            // Read every frame in Update, where true keeps the button disabled and, in tutorial
            // battles, turns the digits grey.
            isForceDisableMode = isForceDisable;
        }
    }
}
