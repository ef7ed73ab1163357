/*
 * Builds a damage or heal number from digit sprites and lays it out by scale. The color call runs
 * first: SetAdvantageColor stores a sprite-name prefix, while SetDamageTypeColor clears it so
 * existing names are edited in place. A scale call then resizes the sprites and hands the scale to
 * Setting, which places each digit leftward from the ones place and stores labelScale.
 * SetDamageNum then writes the digits and, on the prefix-less path, uses labelScale through
 * GetOffsetToNumCenter to recentre them. Optional calls tint the sprites, raise their depth or
 * pick a random spawn offset.
 */
using System;
using UnityEngine;

namespace Next
{
    public class UiDamagePopup : MonoBehaviour
    {
        #region エディタ参照変数

        /// <summary>
        /// Within RefDamageNum, index j is the decimal place, with 0 as the ones digit.
        /// RefTweenForSpecific is indexed the same way, and RefTween is one tween for the whole
        /// set.
        /// </summary>
        [Serializable]
        public class DamageDigits
        {
            public UISprite[] RefDamageNum;
            public TweenPosition[] RefTweenForSpecific;
            public TweenPosition RefTween;
        }
        [SerializeField]
        private DamageDigits[] RefDigits = new DamageDigits[0];

        [SerializeField]
        private GameObject RefSpecificSprite;

        #endregion

        #region エディタ値

        [SerializeField]
        private Vector2 Offset = new Vector2(0, 128);
        [SerializeField]
        private Vector2 NumPosInterval = new Vector2(31, 0);
        /// <summary>
        /// GetOffset adds a random value in this range on each axis to Offset.
        /// </summary>
        [SerializeField]
        private Vector2 RandomOffsetMin = new Vector2(-24, -32);
        [SerializeField]
        private Vector2 RandomOffsetMax = new Vector2(24, 32);
        [SerializeField]
        private float AdvantageScale = 2.5f;
        [SerializeField]
        private float DefaultScale = 1.0f;
        [SerializeField]
        private float DisadvantageScale = 0.75f;
        [SerializeField]
        private float BigDamageToPartyScale = 1.5f;
        [SerializeField]
        private float BigDamageToUnitScale = 1.5f;

        #endregion

        private const string UiNumberSpritePreName = "A_UI_Battle_Dmg_Num_0";        //A_UI_Battle_Dmg_Num_01
        private string UiNumberSpriteName;
        private int damageNum;
        private float labelScale;

        public void SetDamageNum(int Num, bool isSpecific)     //数字をセットする
        {
            // The sign is dropped, so a heal and a hit of the same size show the same digits.
            Num = (Num >= 0) ? Num : -Num;

            damageNum = Num;

            // The digit count comes from the decimal string, so 1234 gives 4. Sprite slots from
            // index 4 upward are then disabled.
            int numDigit = Num.ToString().Length;
            float lastPositionY = 0f;

            for (int i = 0; i < this.RefDigits.Length; i++)
            {
                for (int j = 0; j < this.RefDigits[i].RefDamageNum.Length; j++)
                {
                    // For example, with Num 1234 and j 2, basis is 100, 1234 / 100 is 12, and 12 %
                    // 10 gives the digit 2.
                    int basis = (int)Math.Pow(10, j);
                    int divisionNum = (Num / basis) % 10;

                    if (j >= numDigit)
                    {
                        this.RefDigits[i].RefDamageNum[j].enabled = false;
                    }
                    else
                    {
                        //sprite nameを更新して、数字の表記を切り替える
                        //色サフィックスを付けて終端をセットする
                        this.RefDigits[i].RefDamageNum[j].enabled = true;
                        // With a prefix set, the name is the prefix plus the digit. Without one,
                        // only the last character of the current sprite name is replaced by the
                        // digit.
                        if (this.UiNumberSpriteName != string.Empty)
                        {
                            this.RefDigits[i].RefDamageNum[j].spriteName = UiNumberSpriteName + divisionNum.ToString();
                        }
                        else
                        {
                            string spriteName = this.RefDigits[i].RefDamageNum[j].spriteName;
                            this.RefDigits[i].RefDamageNum[j].spriteName = spriteName.Substring(0, spriteName.Length - 1) + divisionNum.ToString();

                            // テクスチャアトラス差し替えの影響でずれるので、それを修正する.
                            this.RefDigits[i].RefDamageNum[j].transform.localPosition += this.GetOffsetToNumCenter();
                        }

                        // Despite the variable name, this stores the x of the last enabled digit.
                        // That is the highest place and the leftmost sprite, and the value comes
                        // from the last digit set.
                        lastPositionY = this.RefDigits[i].RefDamageNum[j].transform.localPosition.x;
                    }
                }
            }

            if (isSpecific)
            {
                for (int i = 0; i < this.RefDigits.Length; i++)
                {
                    float delay = 0f;
                    DamageDigits digits = this.RefDigits[i];
                    // The loop runs from the top slot down to index 1, so the ones digit's tween
                    // is never changed here. For a 3-digit number in 5 slots, slots 4 and 3 have
                    // their tweens disabled, slot 2 gets delay 0 and slot 1 gets delay 0.06.
                    for (int j = digits.RefDamageNum.Length - 1; j > 0; j--)
                    {
                        UISprite sprite = digits.RefDamageNum[j];
                        TweenPosition tween = digits.RefTweenForSpecific[j];
                        if (sprite.enabled)
                        {
                            tween.delay = delay;
                            delay += 0.06f;
                        }
                        else
                        {
                            tween.enabled = false;
                        }
                    }
                }

                Transform spTransform = RefSpecificSprite.transform;
                // The specific sprite is lined up with the leftmost digit's x, and its y and z are
                // kept.
                spTransform.localPosition = new Vector3(lastPositionY, spTransform.localPosition.y, spTransform.localPosition.z);
            }
        }

        /// <summary>
        /// 数字の色を設定
        /// </summary>
        public void SetAdvantageColor(Constant.ElementAdvantageType advantage, bool IsSpecific)
        {
            string str = UiNumberSpritePreName;

            // The suffix number depends on both arguments. Advantage adds 2, or 6 when specific.
            // DisAdvantage adds 3, or 7 when specific. Any other value adds 1, or 5 when specific.
            // An underscore is appended after the number.
            switch (advantage)
            {
                case Constant.ElementAdvantageType.Advantage:
                    if (IsSpecific)
                    {
                        str = str + 6;
                    }
                    else
                    {
                        str = str + 2;
                    }


                    break;

                case Constant.ElementAdvantageType.DisAdvantage:
                    if (IsSpecific)
                    {
                        str = str + 7;
                    }
                    else
                    {
                        str = str + 3;
                    }

                    break;

                default:
                    if (IsSpecific)
                    {
                        str = str + 5;
                    }
                    else
                    {
                        str = str + 1;
                    }
                    break;
            }

            this.UiNumberSpriteName = str + "_";
        }

        /// <summary>
        /// 数字の色を設定
        /// </summary>
        public void SetDamageTypeColor(Constant.DamageType damageType)
        {
            // damageType is not read. Emptying the prefix makes SetDamageNum take the path that
            // edits the existing sprite names and recentres the digits.
            UiNumberSpriteName = string.Empty;
        }

        /// <summary>
        /// 数字の大きさを設定
        /// </summary>
        public void SetAdvantageScale(Constant.ElementAdvantageType advantage, bool isSpecific)
        {
            float scale = 1.0f;
            switch (advantage)
            {
                case Constant.ElementAdvantageType.Advantage:
                    scale = this.AdvantageScale;
                    break;

                case Constant.ElementAdvantageType.DisAdvantage:
                    scale = this.DisadvantageScale;
                    break;

                default:
                    scale = this.DefaultScale;
                    break;
            }

            for (int i = 0; i < this.RefDigits.Length; i++)
            {
                for (int j = 0; j < this.RefDigits[i].RefDamageNum.Length; j++)
                {
                    this.RefDigits[i].RefDamageNum[j].transform.localScale = new Vector3(scale, scale, scale);
                }
            }

            // Setting re-lays out the digits at the same scale that was just applied to the
            // sprites.
            Setting(scale, isSpecific);
        }

        public void SetDamageTypeScale(Constant.DamageType damageType)
        {
            float scale = 1.0f;

            switch (damageType)
            {
                case Constant.DamageType.BigDamageToParty:
                    scale = this.BigDamageToPartyScale;
                    break;
                case Constant.DamageType.BigDamageToUnit:
                    scale = this.BigDamageToUnitScale;
                    break;

                default:
                    // Other damage types return before any scale or layout change, so whatever an
                    // earlier scale call set stays in place.
                    return;
            }

            for (int i = 0; i < this.RefDigits.Length; i++)
            {
                for (int j = 0; j < this.RefDigits[i].RefDamageNum.Length; j++)
                {
                    this.RefDigits[i].RefDamageNum[j].transform.localScale = new Vector3(scale, scale, scale);
                }
            }

            Setting(scale, false);
        }

        /// <summary>
        /// 数字の色を設定
        /// </summary>
        public void SetRecoverColor()
        {
            for (int i = 0; i < this.RefDigits.Length; i++)
            {
                for (int j = 0; j < this.RefDigits[i].RefDamageNum.Length; j++)
                {
                    // Only the tint changes, and the sprite names chosen by the color calls above
                    // are kept.
                    this.RefDigits[i].RefDamageNum[j].color = Constant.WindColor;
                }
            }
        }

        public void SetPoizonColor()
        {
            for (int i = 0; i < this.RefDigits.Length; i++)
            {
                for (int j = 0; j < this.RefDigits[i].RefDamageNum.Length; j++)
                {
                    this.RefDigits[i].RefDamageNum[j].color = Constant.PoizonColor;
                }
            }
        }

        public void SetOtherPlayerAttackColor()
        {
            for (int i = 0; i < this.RefDigits.Length; i++)
            {
                for (int j = 0; j < this.RefDigits[i].RefDamageNum.Length; j++)
                {
                    this.RefDigits[i].RefDamageNum[j].color = Constant.OtherPlayerAttackColor;
                }
            }
        }

        /// <summary>
        /// 位置取得
        /// </summary>
        public Vector3 GetOffset()
        {
            // With the default values, x falls in -24 to 24 and y in 96 to 160.
            // UnityEngine.Random.Range with floats includes both ends.
            Vector3 vec3 = new Vector3(this.Offset.x + UnityEngine.Random.Range(this.RandomOffsetMin.x, this.RandomOffsetMax.x),
                                        this.Offset.y + UnityEngine.Random.Range(this.RandomOffsetMin.y, this.RandomOffsetMax.y),
                                        0f);

            return vec3;
        }

        /// <summary>
        /// 中央に持ってくるためのオフセット値を算出.
        /// </summary>
        public Vector3 GetOffsetToNumCenter()
        {
            int digitCount = this.damageNum.ToString().Length;

            float aveOffset = this.NumPosInterval.x * this.labelScale;

            // This shift offsets the digits, which extend leftward from x 0. For example, 1234
            // with an interval of 31 and a scale of 1 gives 31 × 0.5 × 3 = 46.5 to the right,
            // which moves the digits from 0..-93 to 46.5..-46.5.
            Vector3 offset = (Vector3.right * aveOffset * 0.5f) * (digitCount - 1);
            return offset;
        }

        /// <summary>
        /// 補正
        /// </summary>
        public void Setting(float scaling, bool isSpecific)
        {
            for (int i = 0; i < this.RefDigits.Length; i++)
            {
                for (int j = 0; j < this.RefDigits[i].RefDamageNum.Length; j++)
                {
                    // Each digit is placed at minus interval × place × scale. With the default
                    // interval and scale 2.5, place 1 sits at x -77.5.
                    this.RefDigits[i].RefDamageNum[j].transform.localPosition = -this.NumPosInterval * j * scaling;
                    if (isSpecific)
                    {
                        float sx = this.RefDigits[i].RefDamageNum[j].transform.localPosition.x;
                        // The rise height is rescaled from the tween's current to.y, and
                        // RefTween.from below is multiplied in the same way, so each call to
                        // Setting multiplies both again.
                        float sy = this.RefDigits[i].RefTweenForSpecific[j].to.y * scaling;
                        this.RefDigits[i].RefTweenForSpecific[j].from = new Vector3(sx, 0f, 0f);
                        this.RefDigits[i].RefTweenForSpecific[j].to = new Vector3(sx, sy, 0f);
                    }
                }

                if (RefDigits[i].RefTween != null)
                {
                    this.RefDigits[i].RefTween.from = this.RefDigits[i].RefTween.from * scaling;
                }
            }

            if (isSpecific)
            {
                Transform transform = RefSpecificSprite.transform;
                transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y * scaling, 0.0f);
            }

            // Stored for GetOffsetToNumCenter, which SetDamageNum calls after this.
            this.labelScale = scaling;
        }

        public void SetDepth(int Depth)
        {
            for (int i = 0; i < this.RefDigits.Length; i++)
            {
                for (int j = 0; j < this.RefDigits[i].RefDamageNum.Length; j++)
                {
                    // The depth is added to each sprite's existing depth rather than replacing it.
                    this.RefDigits[i].RefDamageNum[j].depth += Depth;
                }
            }
        }
    }
}
