/*
 * A character slot in the quest UI showing a face thumbnail, leader and friend marks and a level
 * label. Each SetCharaData overload fills a lazily created CharacterIconParameter. All overloads
 * then share one path that updates the widgets and loads the thumbnail by illustration number. In
 * Default mode, a face click opens the profile window with that parameter. In the Profile and
 * Customize modes, set in the inspector, OnClickFaceIcon is sent upward from the target object
 * with the stored detail character. create builds the slot from a prefab at its parent's origin.
 */
using UnityEngine;

namespace Next
{
    public class UIQuestCharaItem : MyMonoBehaviour, Network.DownloadFaceIconListener.IEventListener
    {
        [SerializeField]
        private UITexture faceIcon = null;

        [SerializeField]
        private UISprite leaderIcon = null;
    
        [SerializeField]
        private UISprite friendIcon = null;
    
        [SerializeField]
        private UILabel levelLabel = null;

        private GameObject _target = null;

        private CharacterIconParameter _characterIconParameter = null;
        /// <summary>
        /// Created on first read, so param is never null. SetCharaData(CharacterIconParameter)
        /// passes values to its Set method rather than replacing the object.
        /// </summary>
        public CharacterIconParameter param
        {
            get
            {
                if (_characterIconParameter == null)
                {
                    _characterIconParameter = new CharacterIconParameter();
                }
                return _characterIconParameter;
            }
            private set
            {
                _characterIconParameter = value;
            }
        }

        private enum ViewMode
        {
            Default,
            Profile,
            Customize
        }

        [SerializeField]
        private ViewMode viewMode = ViewMode.Default;

        private GameObject target
        {
            get { return _target; }
            set { _target = value; }
        }

        Model.UserDetail.Character userDetailCharacter;

        public static UIQuestCharaItem create(GameObject item, GameObject target, GameObject parent)
        {
            GameObject obj = PrefabFactory.create(item, "UIQuestCharaItem", parent);

            UIQuestCharaItem uiComp = obj.GetComponent<UIQuestCharaItem>();
            uiComp.target = target;
            uiComp.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

            return uiComp;
        }

        public void SetCharaData()
        {
            leaderIcon.gameObject.SetActive(param.IsLeader);
            friendIcon.gameObject.SetActive(param.IsFriend);
            levelLabel.text = "Lv." + param.Level.ToString();

            // A loading icon is shown first; LoadAsset then fills the same texture with the
            // thumbnail named by the illustration number.
            TextureLoader.SetLoadingIcon(faceIcon, TextureLoader.TextureSizeType.NoAlpha128x128);
            TextureLoader.LoadAsset(param.IllustNo.ToString(), faceIcon, TextureLoader.IllustCategory.CharaThumbnail);
        }

        public void SetCharaData(Model.User.CharacterForm formStatus, Model.Master.ParsedCharacterForm form)
        {
            // This overload always clears the leader mark.
            param
                .SetUnitData(form, formStatus)
                .SetLeader(false);

            SetCharaData();
        }

        public void SetCharaData(Model.User.CharacterForm formStatus, Model.Master.ParsedCharacterForm form, bool isLeader)
        {
            param
                .SetUnitData(form, formStatus)
                .SetLeader(isLeader);

            SetCharaData();
        }

        public void SetCharaData(Model.UserDetail.Character userCharacter, Model.Master.ParsedCharacterForm form, bool isLeader)
        {
            // Only this overload stores userDetailCharacter, which the Profile and Customize click
            // modes send. After the other overloads it keeps its earlier value, or null.
            userDetailCharacter = userCharacter;
            param
                .SetUnitData(form, userCharacter)
                .SetLeader(isLeader);

            SetCharaData();
        }

        public void SetCharaData(CharacterIconParameter param)
        {
            this.param.Set(param);

            SetCharaData();
        }

        public void SetIconDispOff()
        {
            leaderIcon.gameObject.SetActive(false);
            friendIcon.gameObject.SetActive(false);
        }

        public void OnDownloadFaceIcon(Network.DownloadFaceIconResponse response)
        {
            // Replaces the face texture with the downloaded one; a failed download leaves the
            // current texture in place.
            faceIcon.mainTexture = response.FaceTexture;
        }

        public void OnDownloadFaceIconFailed(string errorCode)
        {
            return;
        }

        public void SetTargetGo(GameObject target)
        {
            this.target = target;
        }

        public void OnClick_FaceIcon()
        {
            switch (viewMode)
            {
                case ViewMode.Default:
                    Next.UIProfileWindow.Instance.Open(param);
                    break;
                case ViewMode.Profile:
                    // target must have been set, by create or SetTargetGo, before a click in these
                    // modes.
                    target.SendMessageUpwards("OnClickFaceIcon", userDetailCharacter);
                    break;
                case ViewMode.Customize:
                    target.SendMessageUpwards("OnClickFaceIcon", userDetailCharacter);
                    break;
                default:
                    break;
            }
        }
    }
}
