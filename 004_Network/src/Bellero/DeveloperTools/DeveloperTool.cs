/*
 * Draws a collapsible, draggable in-game tools window each GUI pass and renders the widget tree
 * under Root inside a scroll view when expanded. On mobile the GUI is scaled so a
 * reference-resolution layout fills the screen, then magnified three times; on other platforms the
 * raw screen size is used. The window rect persists between passes so a collapsed header keeps its
 * dragged position.
 */
using UnityEngine;
using Bellero;

namespace Bellero.DeveloperTools
{
    public sealed class DeveloperTool : BelleroBehaviour
    {
        [SerializeField]
        Vector2 referenceResolution = new Vector2(1136, 640);

        public Vector2 ReferenceResolution {
            get { return referenceResolution; }
            set { referenceResolution = value; }
        }

        Rect clientRect;
        Vector2 scrollPosition = Vector2.zero;
        bool isExpanded;

        IWidget root = Widget.Create(true, true);

        public IWidget Root { get { return root; } }
        public bool IsExpanded { get { return isExpanded; } }

        void OnGUI()
        {
            var resolution = ReferenceResolution;
            if (Application.isMobilePlatform)
            {
                // Scales GUI units so the reference resolution maps onto the screen; e.g. 1136x640
                // on a 2272x1280 screen gives a scale of 2.
                GUI.matrix *= Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / resolution.x, Screen.height / resolution.y, 1.0f));
                
                const int factor = 3;
                GUI.matrix *= Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(factor, factor, 1.0f));
                // After the extra 3x zoom the usable area shrinks to match: 1136/3 ≈ 378.7 by
                // 640/3 ≈ 213.3 units, which at a scale of 2×3 = 6 still covers 2272x1280 pixels.
                resolution /= factor;
            }
            else
            {
                resolution.Set(Screen.width, Screen.height);
            }

            // A zero size lets the layout window shrink to fit just the header row when collapsed;
            // expanded, it requests the whole usable area.
            clientRect.size = isExpanded ? resolution : Vector2.zero;
            

            // The instance ID serves as the window ID, so each DeveloperTool gets its own window.
            clientRect = GUILayout.Window(GetInstanceID(), clientRect
                , (int _) => {
                    GUILayout.BeginHorizontal();
                    if (GUILayout.Button(isExpanded ? "-" : "+", GUILayout.Width(20)))
                    {
                        isExpanded = !isExpanded;
                    }
                    var content = new GUIContent("Tools");
                    var size = GUI.skin.label.CalcSize(content);
                    GUILayout.Label(content, GUILayout.Width(size.x));
                    GUILayout.EndHorizontal();

                    if (!isExpanded) {
                        GUI.DragWindow();
                        return;
                    }
                    // An expanded window fills the area, so its position goes back to the top-left
                    // corner.
                    clientRect.position = Vector2.zero;

                    scrollPosition = GUILayout.BeginScrollView(scrollPosition);
                    root.Traverse();
                    GUILayout.EndScrollView();
                },
                GUIContent.none,
                GUI.skin.box);

            // The clamps keep the window on screen; when expanded, width equals resolution.x, so
            // the upper bound is 0 and x is forced to 0.
            clientRect.x = Mathf.Clamp(clientRect.x, 0, resolution.x - clientRect.width);
            clientRect.y = Mathf.Clamp(clientRect.y, 0, resolution.y - clientRect.height);
        }
    }
}
