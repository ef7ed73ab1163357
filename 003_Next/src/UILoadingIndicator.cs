/*
 * Progress display driven by LoadNum and LoadNumMax, which callers set. Each frame, Update redraws
 * the number labels and scales the gauge horizontally to the ratio of the two values.
 */
using UnityEngine;

namespace Next
{
    public class UILoadingIndicator : MyMonoBehaviour
    {
        public int LoadNum { get; set; }

        public int LoadNumMax { get; set; }

        [SerializeField] GameObject progressGauge;
        [SerializeField] UILabel loadNumLabel;
        [SerializeField] UILabel loadNumMaxLabel;
        [SerializeField] UILabel percentLabel;

        private void Awake()
        {
            ChildObjects.FindOrCreate<Transform>(this, ref progressGauge, "progressGauge");
            ChildObjects.FindOrCreate(this, ref loadNumLabel, "loadNumLabel");
            ChildObjects.FindOrCreate(this, ref loadNumMaxLabel, "loadNumMaxLabel");
        }

        private void Update()
        {
            UpdateProgressGauge();
        }

        // プログレスゲージを更新する
        public void UpdateProgressGauge()
        {
            // The indicator turns itself on once a maximum above 0 is set; nothing here turns it
            // off again.
            if (!gameObject.activeSelf && LoadNumMax > 0)
            {
                gameObject.SetActive(true);
            }

            loadNumLabel.text = LoadNum.ToString();
            loadNumMaxLabel.text = LoadNumMax.ToString();

            // Example: LoadNum 3 of LoadNumMax 12 scales the gauge to 0.25. A maximum of 0 shows
            // the gauge full, which also avoids dividing by zero.
            if (LoadNumMax != 0)
            {
                progressGauge.transform.localScale = new Vector3((float)LoadNum / (float)LoadNumMax, 1.0f);
            }
            else
            {
                progressGauge.transform.localScale = new Vector3(1.0f, 1.0f);
            }
        }
    }
}
