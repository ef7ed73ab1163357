/*
 * Stores an int as four copies: the value, its negation, and each of those XORed with its own
 * per-instance random key. Changing any one copy breaks the agreement that IsCheat checks. Reading
 * Value verifies the copies first. On a mismatch it reports every stored field and returns
 * int.MinValue; otherwise it rebuilds the number from the keyed negative copy.
 */
using UnityEngine;
using Next.Develop;

namespace Next.AntiCheatSystem
{
    public class CheckedValue
    {
        private static readonly int ErrorValue = int.MinValue;

        private int value;
        private int minusValue;
        private int exclusiveValue;
        private int exclusiveMinusValue;

        private int VKey = 2;
        private int MKey = 3;

        public bool IsCheat
        {
            get
            {
                // Worked example: with VKey 1234, setting 5 stores exclusiveValue 1239, and 1239 ^
                // 1234 gives back 5, so this clause stays false.
                return this.value != (this.exclusiveValue ^ VKey) ||
                    this.minusValue != (this.exclusiveMinusValue ^ MKey) ||
                    this.value != -this.minusValue;
            }
        }

        public int Value
        {
            get
            {
                if (IsCheat)
                {
                    ErrorReport.Send("[CheatDetector] : found cheating value !! \nuser_id : " + (UniqueComponent<gv>.Instance.UserData == null ? " not found." : UniqueComponent<gv>.Instance.UserData.UserId.ToString()) +
                        "\nvalue : " + value.ToString() + " minusValue : " + minusValue.ToString() + " exclusiveValue : " + exclusiveValue.ToString() + " exclusiveMinusValue : " + exclusiveMinusValue.ToString());
                    return ErrorValue;
                }

                return -(exclusiveMinusValue ^ MKey);
            }
            set
            {
                this.value = value;
                this.minusValue = -value;

                this.exclusiveValue = value ^ VKey;
                this.exclusiveMinusValue = -value ^ MKey;
            }
        }

        public CheckedValue(int value)
        {
            // The integer Random.Range excludes its upper bound, so each key falls in 1000..9999
            // and replaces the field default before the setter first runs.
            this.VKey = Random.Range(1000, 10000);
            this.MKey = Random.Range(1000, 10000);
            this.Value = value;
        }

        public void DebugSetValue(int value)
        {

        }
    }
}
