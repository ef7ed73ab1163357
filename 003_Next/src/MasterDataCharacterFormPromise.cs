/*
 * Turns a callback-style character form master request into a Bellero promise. The returned
 * promise starts a coroutine on the given MonoBehaviour, which sends the request with this object
 * as listener and checks once per frame until OnGetCharacterFormList stores a list. A busy flag
 * makes a second load on the same instance reject while one is still waiting.
 */
using UnityEngine; //MonoBehavior
using System.Collections; //IEnumerator
using System.Collections.Generic; //List
using Bellero; //BelleroException

using Model.Master; //CharacterForm
using Network; // RequestHelper

namespace Next {
    [System.Obsolete("廃止予定クラスです。使用してる場所は変更をご検討ください.")]
	public class MasterDataCharacterFormPromise : IGetCharacterFormListListener {

		private List<Model.Master.CharacterForm> masterCharacterForm;

		private bool masterCharacterFormBusy;

		public MasterDataCharacterFormPromise() {}

		private IEnumerator loadMasterCharacterForm(List<string> idList, System.Action<List<Model.Master.CharacterForm>> resolve, System.Action<System.Exception> reject) {

            if(!masterCharacterFormBusy) {
                masterCharacterFormBusy = true;
                // Clearing the field first makes the wait loop below run until this request's
                // response arrives.
                masterCharacterForm = null;

				RequestHelper.GetCharacterFormList(this, idList);

				while(masterCharacterForm == null){
					yield return null;
				}

				masterCharacterFormBusy = false;
				
				// An empty result, including a null response, rejects instead of resolving.
				if(masterCharacterForm.Count > 0){
					resolve(masterCharacterForm);	
				} else {
					reject(new BelleroException("CharacterForm Master 0 Count"));	
				}
            } else {
				reject(new BelleroException("overlapping!"));	
			}

        }

        #region IGetCharacterFormListListener implementation
        public void OnGetCharacterFormList (List<CharacterForm> list)
        {
            if(list != null) {
				masterCharacterForm = list;
			} else {
				// A null response becomes an empty list so the waiting loop still ends.
				masterCharacterForm = new List<CharacterForm>();
			}
        }
        #endregion

		//execute
        public Bellero.Promise<List<Model.Master.CharacterForm>> GetMasterCharacterFormList (MonoBehaviour fetcher, List<string> idList){
			return new Bellero.Promise<List<Model.Master.CharacterForm>>((resolve, reject) => {
				fetcher.StartCoroutine(loadMasterCharacterForm(idList, resolve, reject));
			});
		}
	}
}
