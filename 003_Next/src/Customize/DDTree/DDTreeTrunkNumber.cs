/*
 * Draws a non-negative integer as a row of digit sprites centered on this object, cloning one
 * template sprite per digit as a child. Each SetNumber call first destroys the clones from the
 * previous call, so the characters list only ever holds the current digits.
 */
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 0649

namespace Next.Customize.DDTree
{
    public class DDTreeTrunkNumber : MonoBehaviour
    {
        [SerializeField]
        UISprite[] BaseCharacters;

        readonly List<UISprite> characters = new List<UISprite>();

        
        /// <summary>
        /// プラスマイナスの符号は使用不可能
        /// </summary>
        public void SetNumber(int number)
        {
            foreach (var sprite in characters)
            {
                if (sprite != null)
                    Destroy(sprite.gameObject);
            }
            characters.Clear();

            var chars = number.ToString();
            for (int i = 0; i < chars.Length; i++)
            {
                var c = chars[i];
                // The digit's value picks its template, so BaseCharacters must hold the sprite for
                // digit d at index d; a '-' sign would give a negative index.
                var cNum = c - '0';
                characters.Add(CloneSprite(BaseCharacters[cNum]));
            }

            int width = 0;

            foreach (var c in characters)
                width += c.width;

            // Starts half the total width to the left, so the row is centered on x = 0. For
            // example, widths 10 and 20 give a total of 30 and a start of -15, which puts the
            // sprite centers at -10 and 5.
            int xPos = width / -2;
            foreach (var c in characters)
            {
                var transform = c.GetComponent<Transform>();
                var pos = transform.localPosition;
                var cWidth = c.width;
                pos.x = xPos + cWidth / 2;

                transform.localPosition = pos;
                xPos += cWidth;
            }
        }

        UISprite CloneSprite(UISprite sprite)
        {
            var instance = Instantiate(sprite.gameObject);
            instance.name = sprite.name;

            var transform = instance.GetComponent<Transform>();
            // Passing false keeps local values, and the resets that follow leave placement to
            // SetNumber.
            transform.SetParent(GetComponent<Transform>(), false);
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;

            return instance.GetComponent<UISprite>();
        }
    } 
}
