/*
 * Builds a named tree of immediate-mode GUI widgets. Each widget paints itself, then its composed
 * contents beside it, then, only while expanded, each named child inside a box. Indexing by name
 * creates missing children on demand as collapsed toggle headers, and Compose attaches contents
 * that are removed again when the returned handle is disposed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Bellero;

namespace Bellero.DeveloperTools
{
	using Kuzuryu.Disposables;

    public abstract class Widget : IComposable<IWidget>, IWidget {
        readonly Dictionary<string, IWidget> children = new Dictionary<string, IWidget>();
        readonly List<IWidget> contents = new List<IWidget>();
        public Widget(bool isEnabled, bool isExpanded) {
            IsEnabled = isEnabled;
            IsExpanded = isExpanded;
        }

        /// <summary>
        /// A disabled widget skips its whole subtree. Composed contents are drawn whatever
        /// IsExpanded is; only named children depend on it.
        /// </summary>
        void IWidget.Traverse() {
            if (!IsEnabled) return;

            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            OnPaint();
            if (contents.Count > 0) {
                GUILayout.BeginVertical();
                foreach (var content in contents) content.Traverse();
                GUILayout.EndVertical();
            }
            GUILayout.EndHorizontal();
            if (IsExpanded && children.Count > 0) {
                foreach (var child in children.Values) {
                    GUILayout.BeginVertical(GUI.skin.box);
                    child.Traverse();
                    GUILayout.EndVertical();
                }
            }
            GUILayout.EndVertical();
        }

        protected abstract void OnPaint();
        public virtual bool IsEnabled { get; set; }
        public virtual bool IsExpanded { get; set; }

        public IWidget this[string name] {
            get {
                IWidget value = null;
                if (!children.TryGetValue(name, out value)) {
                    // A new child starts collapsed, and its paint step is a toggle labelled with
                    // the name that flips its own IsExpanded.
                    value = Widget.Create(true, false, (widget) => {
                        widget.IsExpanded = GUILayout.Toggle(widget.IsExpanded, name);
                    });
                    children.Add(name, value);
                }
                return value;
            }
            set {
                // Assigning adds the value to the child's contents and keeps earlier contents, so
                // tree["A"] = w twice attaches two entries.
                this[name].Compose(value);
            }
        }

        public IDisposable Compose(IWidget widget) {
            contents.Add(widget);
            // List.Remove drops only the first match, so disposing one handle of a widget composed
            // twice leaves the other.
            return Disposable.Create(() => contents.Remove(widget));
        }

        public static IWidget Create(
            bool isEnabled = true, bool isExpanded = false,
            System.Action<IWidget> paint = null
        ) {
            return new AnonymousWidget(isEnabled, isExpanded, paint);
        }

        sealed class AnonymousWidget : Widget {
            readonly System.Action<IWidget> paint;
            public AnonymousWidget(
                bool isEnabled, bool isExpanded,
                System.Action<IWidget> paint
            ) : base(isEnabled, isExpanded) { this.paint = paint; }

            /// <summary>
            /// With a null paint action the widget draws nothing for itself but still traverses its
            /// contents and children.
            /// </summary>
            protected override void OnPaint() { if (paint != null) paint(this); }
        }
    }
}
