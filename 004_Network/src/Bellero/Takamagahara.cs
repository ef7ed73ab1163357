/*
 * Static hub that owns a single GameObject named after this class. The object is found by name or
 * created, moved to first sibling, and marked persistent and global. AssetBundleSystem and
 * AssetFetcher components are added to it on first use and cached. The static constructor creates
 * the object on first access to the class. Each gameObject read checks it again, so a destroyed
 * object is replaced.
 */
using Bellero.Obmelia;
using Bellero.Sukunahikona;

using UnityEngine;
using System.Collections.Generic;

namespace Bellero
{
    public static class Takamagahara
    {
        static Takamagahara()
        {
            RequireGameObject();
        }

        private static AssetBundleSystem _assetBundles_;

        public static AssetBundleSystem assetBundles
        {
            get
            {
                if (_assetBundles_ == null)
                {
                    // The null test uses Unity's overloaded ==, so a cached component that was
                    // destroyed is looked up or added again on the next read.
                    _assetBundles_ = gameObject.RequireComponent<AssetBundleSystem>();
                }
                return _assetBundles_;
            }
        }

        private static AssetFetcher _assetFetcher_;

        public static AssetFetcher assets
        {
            get
            {
                if (_assetFetcher_ == null)
                {
                    _assetFetcher_ = gameObject.RequireComponent<AssetFetcher>();
                }
                return _assetFetcher_;
            }
        }

        private static GameObject _gameObject_;

        private static void RequireGameObject()
        {
            if (_gameObject_ == null)
            {
                var name = typeof(Takamagahara).Name;
                // GameObject.Find returns a real null when nothing matches, so ?? falls through to
                // creating a new object.
                GameObject created = GameObject.Find(name) ?? new GameObject(name);
                created.transform.SetAsFirstSibling();
                // Both calls add a marker only when one is missing, so running this again on a
                // found object does not stack components.
                created.IsPersistent(true);
                created.IsGlobal(true);
                _gameObject_ = created;
            }
        }

        public static GameObject gameObject
        {
            get
            {
                RequireGameObject();
                return _gameObject_;
            }
        }

        public static BelleroBehaviour belleroBehaviour
        {
            get
            {
                // GetComponent also matches subclasses, so this can return the PersistentObject or
                // GlobalObject already on the object, since both derive from BelleroBehaviour,
                // instead of adding a new component.
                return gameObject.RequireComponent<BelleroBehaviour>();
            }
        }

        public static Transform transform
        {
            get
            {
                return gameObject.transform;
            }
        }

        public static IEnumerable<GameObject> gameObjects
        {
            get
            {
                // This lists every object that has a GlobalObject component, including this hub's
                // own object.
                return GlobalObject.gameObjects;
            }
        }
    }
}
