/*
 * Component that stores a serialized name, seeded from the GameObject's name when Unity calls
 * Reset. BelleroExtensions.Name reads it through INamed.
 */
using UnityEngine;

namespace Bellero.Sukunahikona
{
    public sealed class NamedObject : BelleroBehaviour, INamable, INamed
    {
        [SerializeField]
        private string publishedName;

        private NamedObject()
        {
        }

        private void Reset()
        {
            // Unity calls Reset when the component is added or reset in the editor, so renaming
            // the GameObject later does not change publishedName.
            publishedName = base.name;
        }

        public string Name
        {
            get { return publishedName; }
            set { publishedName = value; }
        }
    }
}
