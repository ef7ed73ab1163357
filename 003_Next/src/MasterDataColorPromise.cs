/*
 * Wraps the color category list request in a promise. A coroutine on the caller's MonoBehaviour
 * sends the request with this object as listener, then polls each frame until
 * OnGetColorCategoryList stores a list. A non-empty list resolves the promise, and an empty or
 * null answer rejects it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Model.Master;
using Network;
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// Marked obsolete with error set to true, so any code that refers to this class fails to
    /// compile.
    /// </summary>
    [Obsolete("廃止予定クラスのため使用してる場所は速やかに変更してください.", true)]
    public class MasterDataColorPromise : IGetColorCategoryListListener
    {
        private List<ColorCategory> masterColorCategory;

        private bool masterColorCategoryBusy;

        private IEnumerator loadMasterColorCategory(List<string> idList, Action<List<ColorCategory>> resolve, Action<Exception> reject)
        {
            // A call made while the busy flag is set rejects at once instead of sending a second
            // request.
            if (!masterColorCategoryBusy)
            {
                masterColorCategoryBusy = true;
                masterColorCategory = null;
                RequestHelper.GetColorCategoryList(this, idList);
                while (masterColorCategory == null)
                {
                    yield return null;
                }
                if (masterColorCategory.Count > 0)
                {
                    resolve(masterColorCategory);
                }
                else
                {
                    reject(new BelleroException("Character Master 0 Count"));
                }
            }
            else
            {
                reject(new BelleroException("overlapping!"));
            }
        }

        public void OnGetColorCategoryList(List<ColorCategory> list)
        {
            if (list != null)
            {
                masterColorCategory = list;
            }
            else
            {
                masterColorCategory = new List<ColorCategory>();
            }
        }

        public Promise<List<ColorCategory>> GetMasterColorCategoryList(MonoBehaviour fetcher, List<string> idList)
        {
            return new Promise<List<ColorCategory>>(delegate (Action<List<ColorCategory>> resolve, Action<Exception> reject)
            {
                fetcher.StartCoroutine(loadMasterColorCategory(idList, resolve, reject));
            });
        }
    }
}
