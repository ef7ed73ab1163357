/*
 * Builds a character's render description, an Information object, from user data plus master data
 * fetched over the network, then passes it to a callback. The public Initialize overloads pack
 * their arguments into a ModelInitializeDataSet and start the Loading coroutine on the given
 * MonoBehaviour. Loading starts the Fetch helpers and yields each frame until every callback has
 * stored its result in that shared data set; it then gathers equipment ids and fetches those too.
 * The SetModel methods fill body, colour, weapon, head and armor fields, resolving each slot
 * through GetEquipment and OR-ing every resolved item's hide flags into info.HideFlags. The nested
 * ColorCategory and EquipmentRequestor helpers build the id lists that the requests send.
 */
using System;
using System.Collections.Generic;
using Bellero;
using static Model.User;
using CharacterForm = Model.User.CharacterForm;
using Equipment = Model.User.Equipment;
using Information = Next.Character.Information;
using Model.Master;
using static Constant;
using UnityEngine;
using Network;
using Next.Character;

namespace Next {
// CharacterModelInitializer
public static class CharacterModelInitializer {
    /// <summary>
    /// Mutable state shared by one Loading run. Initialize fills the ids and user objects, the
    /// fetch callbacks fill the master fields, and the SetModel methods read both. Any user field
    /// may be null; a null userPlayerModel switches most lookups to the master character model.
    /// </summary>
    public class ModelInitializeDataSet {
        public long characterId;
        public long characterFormId;
        public long modelId;

        //CharacterData
        public Model.User.Character userCharacter;
        public CharacterForm userCharacterForm;
        public Player userPlayer;

        //ModelData
        public PlayerModel userPlayerModel;
        public List<Equipment> userEquipmentList;
        public ParsedCharacter masterCharacter;
        public ParsedCharacterForm masterCharacterForm;
        public ParsedCharacterModel masterCharacterModel;

        public List<ParsedColorCategory> masterColorCategory;
        public List<ParsedEquipment> masterEquipmentList;

        // Work
        public Information characterInfo;
        public ParsedEquipment weponEquipment;
        public ParsedEquipment topArmorEquipment;
        public ParsedEquipment bottomArmorEquipment;
        public ParsedEquipment backArmorEquipment;
        public ParsedEquipment headArmorEquipment;
    }

    /// <summary>
    /// Selects which field GetModelPartId reads. Only BaseType through Weapon have cases there, so
    /// the armor parts and DisplayPattern fall through to 0.
    /// </summary>
    public enum ModelPart {
        BaseType,
        BodySize,
        BustSize,
        HairColor,
        SkinColor,
        EyeColor,
        PatternColor,
        HairModel,
        FaceModel,
        PatternTexture,
        Weapon,
        TopArmor,
        BottomArmor,
        HeadArmor,
        BackArmor,
        DisplayPattern
    }

    /// <summary>
    /// Values written into Information when a slot resolves to nothing: -1 for model ids and 0 for
    /// material ids. disableEquipmentId is the default weapon id when no master form is loaded.
    /// </summary>
    private static readonly int disableEquipmentId = 0;
    private static readonly int disabledModelId = -1;
    private static readonly int disabledMaterialId = 0;

    //Character Model Init – Task
    public static void Initialize(MonoBehaviour target, long modelId, Action<Information> onFinished) {
        // Model-only path. Form and character ids are 0, so Loading skips those fetches and loads
        // the character model straight from modelId. With no user data, master data decides every
        // part.
        Initialize(target, 0L, 0L, modelId, null, null, null, null, null, onFinished);
    }

    //Character Model Init – Task
    public static void Initialize(MonoBehaviour target, CharacterForm userUnit, Model.User.Character userChara, List<Equipment> equipment, Action<Information> onFinished) {
        // Takes the form and character ids from the user objects, so both must be non-null.
        // modelId becomes 0 here, so the model comes from the fetched character's
        // CharacterModelId. No player or player model is passed.
        Initialize(target, userUnit.CharacterFormId, userChara.CharacterId, null, null, userUnit, userChara, equipment, onFinished);
    }

    //Character Model Init – Task
    public static void Initialize(MonoBehaviour target, long characterFormId, long characterId, Player userPlayer, PlayerModel userPlayerModel, CharacterForm userUnit, Model.User.Character userChara, List<Equipment> equipment, Action<Information> onFinished) {
        // Forwards with modelId 0. Loading reads that value only when characterId is not positive.
        Initialize(target, characterFormId, characterId, 0L, userPlayer, userPlayerModel, userUnit, userChara, equipment, onFinished);
    }

    //Character Model Init – Task
    public static void Initialize(MonoBehaviour target, long characterFormId, long characterId, long modelId, Player userPlayer, PlayerModel userPlayerModel, CharacterForm userUnit, Model.User.Character userChara, List<Equipment> equipment, Action<Information> onFinished) {

        // Only stores the arguments; all fetching happens in Loading, which runs as a coroutine on
        // target. The caller gets the result solely through onFinished and must not read it before
        // that callback runs.
        var dataSet = new ModelInitializeDataSet();
        dataSet.characterId = characterId;
        dataSet.characterFormId = characterFormId;
        dataSet.modelId = modelId;
        dataSet.userCharacter = userChara;
        dataSet.userCharacterForm = userUnit;
        dataSet.userPlayer = userPlayer;
        dataSet.userPlayerModel = userPlayerModel;
        dataSet.userEquipmentList = equipment;
        target.StartCoroutine(Loading(dataSet, onFinished));
    }

    // ModelFetch
    static void FetchCharacterForm(long id, Action<ParsedCharacterForm> onFetched) {
        // Wraps the listener-based request in a promise. It asks for a one-element id list, and
        // only the first parsed entry reaches onFetched. On failure the error goes to
        // BattleStartup.OnError and onFetched is not called.
        Promisify.Fetch<ParsedCharacterForm>(onGot => {
            RequestHelper.Listeners.CharacterForm listener2 = new RequestHelper.Listeners.CharacterForm(onGot);
            RequestHelper.GetParsedCharacterFormListVer2(listener2, new System.Collections.Generic.List<long>{ id });
        }).Then(onFulfilled => {
            onFetched(onFulfilled[0]);
            return onFulfilled;
        }).Catch(error => {
            BattleStartup.OnError(error);
        });
    }

    /// <summary>
    /// Same single-id pattern as FetchCharacterForm, for the character master.
    /// </summary>
    static void FetchCharacter(long id, Action<ParsedCharacter> onFetched) {
        Promisify.Fetch<ParsedCharacter>(onGot => {
            RequestHelper.Listeners.Character listener2 = new RequestHelper.Listeners.Character(onGot);
            RequestHelper.GetParsedCharacterListVer2(listener2, new System.Collections.Generic.List<long>{ id });
        }).Then(onFulfilled => {
            onFetched(onFulfilled[0]);
            return onFulfilled;
        }).Catch(error => {
            BattleStartup.OnError(error);
        });
    }

    /// <summary>
    /// Same single-id pattern, for the character model. Loading chains the colour fetch from this
    /// callback because the colour ids are read from the model.
    /// </summary>
    static void FetchCharacterModel(long id, Action<ParsedCharacterModel> onFetched) {
        Promisify.Fetch<ParsedCharacterModel>(onGot => {
            RequestHelper.Listeners.CharacterModel listener2 = new RequestHelper.Listeners.CharacterModel(onGot);
            RequestHelper.GetParsedCharacterModelListVer2(listener2, new System.Collections.Generic.List<long>{ id });
        }).Then(onFulfilled => {
            onFetched(onFulfilled[0]);
            return onFulfilled;
        }).Catch(error => {
            BattleStartup.OnError(error);
        });
    }

    /// <summary>
    /// Sends the whole id list in one request and hands on the full parsed list, which GetColor
    /// later searches by Id.
    /// </summary>
    static void FetchColorCategory (List<long> id, Action<List<ParsedColorCategory>> onFetched) {
        Promisify.Fetch<ParsedColorCategory>(onGot => {
            RequestHelper.Listeners.ColorCategory listener2 = new RequestHelper.Listeners.ColorCategory(onGot);
            RequestHelper.GetParsedColorCategoryListVer2(listener2, id);
        }).Then(onFulfilled => {
            onFetched(onFulfilled);
            return onFulfilled;
        }).Catch(error => {
            BattleStartup.OnError(error);
        });
    }

    /// <summary>
    /// One request for every collected equipment id. The result becomes masterEquipmentList, which
    /// every GetEquipment lookup searches.
    /// </summary>
    static void FetchEquipment (List<long> id, Action<List<ParsedEquipment>> onFetched) {
        Promisify.Fetch<ParsedEquipment>(onGot => {
            RequestHelper.Listeners.Equipment listener2 = new RequestHelper.Listeners.Equipment(onGot);
            RequestHelper.GetParsedEquipmentListVer2(listener2, id);
        }).Then(onFulfilled => {
            onFetched(onFulfilled);
            return onFulfilled;
        }).Catch(error => {
            BattleStartup.OnError(error);
        });
    }

    /// <summary>
    /// Called only when no combined mesh is used. Each value comes from the player model's field
    /// when one is present, otherwise from the master model's. Body size is rounded by GetBodySize,
    /// and each colour id is looked up in the fetched colour list, falling back to gray when
    /// absent.
    /// </summary>
    static void SetModelPartInformation(Information info, ModelInitializeDataSet dataSet) {
        info.BodySize = (Constant.Character.BodySize)GetModelPartId(dataSet.masterCharacterModel, dataSet.userPlayerModel, ModelPart.BodySize);
        info.BustSize = (Constant.Character.BustSize)GetModelPartId(dataSet.masterCharacterModel, dataSet.userPlayerModel, ModelPart.BustSize);
        info.HairColor = GetColor(dataSet.masterColorCategory, GetModelPartId(dataSet.masterCharacterModel, dataSet.userPlayerModel, ModelPart.HairColor));
        info.SkinColor = GetColor(dataSet.masterColorCategory, GetModelPartId(dataSet.masterCharacterModel, dataSet.userPlayerModel, ModelPart.SkinColor));
        info.EyeColor = GetColor(dataSet.masterColorCategory, GetModelPartId(dataSet.masterCharacterModel, dataSet.userPlayerModel, ModelPart.EyeColor));
        info.PatternColor = GetColor(dataSet.masterColorCategory, GetModelPartId(dataSet.masterCharacterModel, dataSet.userPlayerModel, ModelPart.PatternColor));
    }

    /// <summary>
    /// A null item writes the disabled values (model -1, material 0) and leaves HideFlags alone.
    /// Otherwise ModelId is parsed with int.Parse, which throws if it is not a plain integer, and
    /// the item's hide flags are OR-ed in.
    /// </summary>
    static void SetModelHeadInfomation(Information info, ParsedEquipment target) {
        info.HairModelID = target == null ? disabledModelId : int.Parse(target.ModelId);
        info.HairMaterialID = target == null ? disabledMaterialId : (int)target.MaterialId;
        if (target != null)
            info.HideFlags |= target.GetEquipmentHideFlags();
    }

    /// <summary>
    /// Same handling as the hair setter, writing the face fields instead.
    /// </summary>
    static void SetModelFaceInfomation(Information info, ParsedEquipment target) {
        info.FaceModelID = target == null ? disabledModelId : int.Parse(target.ModelId);
        info.FaceMaterialID = target == null ? disabledMaterialId : (int)target.MaterialId;
        if (target != null)
            info.HideFlags |= target.GetEquipmentHideFlags();
    }

    /// <summary>
    /// Resolves hair, face and pattern texture. With a player model, its id is passed as both the
    /// owned and the master id, so GetEquipment first looks for an owned item with that Id and
    /// otherwise treats it as a master id. Without one, only the master model's id is tried, with
    /// the gender check against info.BaseType. Hair uses isHearDisp; face and pattern use
    /// isViewPlayerSettingModel. masterCharacterModel is read in every branch, so it must be
    /// loaded.
    /// </summary>
    static void SetModelHeadInformation(Information info, ModelInitializeDataSet dataSet, bool isHearDisp, bool isViewPlayerSettingModel) {
        // set hear

        {
            // get hear model
            long hearModelId = dataSet.masterCharacterModel.HairId;
            ParsedEquipment hearModel;
            if (dataSet.userPlayerModel != null) {
                hearModel = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, dataSet.userPlayerModel.HairModelId, dataSet.userPlayerModel.HairModelId, isHearDisp, (int)info.BaseType);
                SetModelHeadInfomation(info, hearModel);
            }
            else {
                // Owned id 0 skips the owned lookup, so hair comes only from the master model's
                // HairId. It is dropped when its Gender is neither BaseType nor 2.
                hearModel = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, 0L, hearModelId, isHearDisp, (int)info.BaseType);
                SetModelHeadInfomation(info, hearModel);
            }
        }

        {
            // get face model
            long faceModelId = dataSet.masterCharacterModel.FaceId;
            ParsedEquipment faceModel;
            if (dataSet.userPlayerModel != null) {
                faceModel = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, dataSet.userPlayerModel.FaceModelId, dataSet.userPlayerModel.FaceModelId, isViewPlayerSettingModel, (int)info.BaseType);
                SetModelFaceInfomation(info, faceModel);
            } else {
                faceModel = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, 0L, faceModelId, isViewPlayerSettingModel, (int)info.BaseType);
                SetModelFaceInfomation(info, faceModel);
            }
        }

        {
            // get patternTexture
            long patternTextureId = dataSet.masterCharacterModel.PatternTextureId;
            if (dataSet.userPlayerModel != null) {
                ParsedEquipment patternTexture = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, dataSet.userPlayerModel.PatternTextureId, dataSet.userPlayerModel.PatternTextureId, isViewPlayerSettingModel, (int)info.BaseType);
                // Only the model id is kept for the pattern texture; no material or hide flags are
                // written for it here.
                info.PatternTextureID = patternTexture == null ? disabledModelId : int.Parse(patternTexture.ModelId);
            } else {
                ParsedEquipment patternTexture = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, 0L, patternTextureId, isViewPlayerSettingModel, (int)info.BaseType);
                info.PatternTextureID = patternTexture == null ? disabledModelId : int.Parse(patternTexture.ModelId);
            }
        }
    }

    /// <summary>
    /// The owned weapon id comes from the user form when there is one, otherwise from
    /// GetEquipmentMaster over the owned and master lists. The fallback id is the form's
    /// DefaultWeaponId. If isDefaultWeaponDisp is false, this first result is discarded and a
    /// second attempt uses the master model's WeaponId. Both attempts write the same fields.
    /// </summary>
    static void SetModelWeaponInformaiton(Information info, ModelInitializeDataSet dataSet, bool isDefaultWeaponDisp, bool isWeaponDisp) {
        {//weapon
            long weapon = dataSet.userCharacterForm != null ? dataSet.userCharacterForm.WeaponId : GetEquipmentMaster(EquipmentCategory.Weapon, dataSet.userEquipmentList, dataSet.masterEquipmentList);
            long defaultWeapon = dataSet.masterCharacterForm != null ? dataSet.masterCharacterForm.DefaultWeaponId : disableEquipmentId;
            // Example: if the form's WeaponId is 5 and the owned item with Id 5 has EquipmentId
            // 300, the result is the master entry found for 300, with no gender check. Otherwise
            // DefaultWeaponId is tried and kept only if its Gender equals BaseType or is 2.
            ParsedEquipment weich = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, weapon, defaultWeapon, isWeaponDisp, (int)info.BaseType);
            if (!isDefaultWeaponDisp)
                weich = null;

            info.WeaponModelID = weich == null ? disabledModelId : int.Parse(weich.ModelId);
            info.WeaponMaterialID = weich == null ? disabledMaterialId : (int)weich.MaterialId;
            // Weapon type is 0 when nothing resolved; otherwise the item's numeric type is cast as
            // it stands.
            info.WeaponType = (WeaponType)(weich == null ? 0 : (int)weich.WeaponType);
            // Only Light weapons carry a second model and material. For other types the second ids
            // are not written.
            if (info.WeaponType == WeaponType.Light) {
                info.WeaponSecondModelID = weich == null ? disabledModelId : weich.SubModelId.ToInteger();
                info.WeaponSecondMaterialID = weich == null ? disabledMaterialId : weich.SubMaterialId.ToInteger();
            }
            if (weich != null)
                info.HideFlags |= weich.GetEquipmentHideFlags();

            // Runs only when the first pass produced nothing and a master model exists. It passes
            // owned id 0, so only the master model's WeaponId is tried, read through
            // GetModelPartId with a null player model. It is not affected by isDefaultWeaponDisp.
            if (weich == null && dataSet.masterCharacterModel != null) {// ゲームデータ使用の時だけ
                weich = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, 0L, GetModelPartId(dataSet.masterCharacterModel, null, ModelPart.Weapon), isWeaponDisp, (int)info.BaseType);
                info.WeaponModelID = weich == null ? disabledModelId : int.Parse(weich.ModelId);
                info.WeaponMaterialID = weich == null ? disabledMaterialId : (int)weich.MaterialId;
                info.WeaponType = (WeaponType)(weich == null ? 0 : (int)weich.WeaponType);
                if (info.WeaponType == WeaponType.Light) {
                    info.WeaponSecondModelID = weich == null ? disabledModelId : weich.SubModelId.ToInteger();
                    info.WeaponSecondMaterialID = weich == null ? disabledMaterialId : weich.SubMaterialId.ToInteger();
                }
                if (weich != null)
                    info.HideFlags |= weich.GetEquipmentHideFlags();
            }
        }
    }

    /// <summary>
    /// Fills top, bottom, back and head armor with one pattern. The owned id comes from the user
    /// form, or from GetEquipmentMaster when there is no form. The fallback master id comes from
    /// the player model when present, else from the master model, which is then dereferenced. With
    /// isViewPlayerSettingModel false the owned id is ignored and only the gender-checked fallback
    /// is tried.
    /// </summary>
    static void SetModelEquipmentInformation(Information info, ModelInitializeDataSet dataSet, bool isViewPlayerSettingModel) {

        {//top Armor
            long armorCategoryId = dataSet.userCharacterForm != null ? dataSet.userCharacterForm.TopArmorId : GetEquipmentMaster(EquipmentCategory.UpperArmor, dataSet.userEquipmentList, dataSet.masterEquipmentList);
            long armorId = dataSet.userPlayerModel == null ? dataSet.masterCharacterModel.TopArmorId : dataSet.userPlayerModel.TopArmorId;
            ParsedEquipment armor = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, armorCategoryId, armorId, isViewPlayerSettingModel, (int)info.BaseType);
            info.TopArmorModelID = armor == null ? disabledModelId : int.Parse(armor.ModelId);
            info.TopArmorMaterialID = armor == null ? disabledMaterialId : (int)armor.MaterialId;
            if (armor != null)
                info.HideFlags |= armor.GetEquipmentHideFlags();
        }

        {//bottom Armor
            long armorCategoryId = (dataSet.userCharacterForm != null) ? dataSet.userCharacterForm.BottomArmorId : GetEquipmentMaster(EquipmentCategory.LowerArmor, dataSet.userEquipmentList, dataSet.masterEquipmentList);
            long armorId = dataSet.userPlayerModel == null ? dataSet.masterCharacterModel.BottomArmorId : dataSet.userPlayerModel.BottomArmorId;
            ParsedEquipment armor = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, armorCategoryId, armorId, isViewPlayerSettingModel, (int)info.BaseType);
            info.BottomArmorModelID = armor == null ? disabledModelId : int.Parse(armor.ModelId);
            info.BottomArmorMaterialID = armor == null ? disabledMaterialId : (int)armor.MaterialId;
            if (armor != null)
                info.HideFlags |= armor.GetEquipmentHideFlags();
        }

        {//back Armor
            long armorCategoryId = (dataSet.userCharacterForm != null) ? dataSet.userCharacterForm.BackArmorId : GetEquipmentMaster(EquipmentCategory.BackArmor, dataSet.userEquipmentList, dataSet.masterEquipmentList);
            long armorId = dataSet.userPlayerModel == null ? dataSet.masterCharacterModel.BackArmorId : dataSet.userPlayerModel.BackArmorId;
            ParsedEquipment backArmor = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, armorCategoryId, armorId, isViewPlayerSettingModel, (int)info.BaseType);
            info.BackArmorModelID = backArmor == null ? disabledModelId : int.Parse(backArmor.ModelId);
            info.BackArmorMaterialID = backArmor == null ? disabledMaterialId : (int)backArmor.MaterialId;
            // Back armor also records its attach point and the gender it was built for.
            // disabledModelId (-1) marks both as unset, and -1 is cast straight into
            // BaseModelType.
            info.BackArmorLocatePoint = backArmor == null ? disabledModelId : (int)backArmor.LocatePoint;
            info.BackArmorEquipType = (BaseModelType)(backArmor == null ? disabledModelId : (int)backArmor.Gender);
            if (backArmor != null)
                info.HideFlags |= backArmor.GetEquipmentHideFlags();
        }

        {//head Armor

            long headCategoryId = (dataSet.userCharacterForm != null) ? dataSet.userCharacterForm.HeadArmorId : GetEquipmentMaster(EquipmentCategory.HeadArmor, dataSet.userEquipmentList, dataSet.masterEquipmentList);
            long headId = dataSet.userPlayerModel == null ? dataSet.masterCharacterModel.HeadArmorId : dataSet.userPlayerModel.HeadArmorId;
            ParsedEquipment headArmor = GetEquipment(dataSet.userEquipmentList, dataSet.masterEquipmentList, headCategoryId, headId, isViewPlayerSettingModel, (int)info.BaseType);
            info.HeadArmorModelID = headArmor == null ? disabledModelId : int.Parse(headArmor.ModelId);
            info.HeadArmorMaterialID = headArmor == null ? disabledMaterialId : (int)headArmor.MaterialId;
            // Head armor uses a literal -1, the same value as disabledModelId, for its unset
            // attach point and equip type.
            info.HeadArmorLocatePoint = headArmor == null ? -1 : (int)headArmor.LocatePoint;
            info.HeadArmorEquipType = (BaseModelType)(headArmor == null ? -1 : (int)headArmor.Gender);
            if (headArmor != null)
                info.HideFlags |= headArmor.GetEquipmentHideFlags();
        }
    }

    // Loading
    static System.Collections.IEnumerator Loading(ModelInitializeDataSet dataSet, Action<Information> OnFinished) {
        // Each flag is set before its fetch starts and cleared in that fetch's callback. The wait
        // loops below yield one frame at a time until each flag is clear, so the loops' order only
        // sets which flag is waited on first.
        bool isLoadingCharacterForm = false;
        bool isLoadingCharacter = false;
        bool isLoadingColorCategory = false;
        bool isLoadingCharacterModel = false;

        // The form is fetched only for a positive id when it is not already present. Initialize
        // never sets masterCharacterForm, so any positive id triggers the fetch.
        if (dataSet.characterFormId > 0 && dataSet.masterCharacterForm == null) {
            isLoadingCharacterForm = true;
            FetchCharacterForm(dataSet.characterFormId, (ParsedCharacterForm onFetched) => {
                dataSet.masterCharacterForm = onFetched;
                isLoadingCharacterForm = false;
            });
        }

        // With a character id the fetches are chained: the character supplies CharacterModelId,
        // and the model supplies the colour ids. All three flags are raised up front so the wait
        // loops cannot pass before the chain finishes.
        if (dataSet.characterId > 0 && dataSet.masterCharacter == null) {
            isLoadingCharacter = true;
            isLoadingCharacterModel = true;
            isLoadingColorCategory = true;

            FetchCharacter(dataSet.characterId, delegate(ParsedCharacter onFetched) {
                dataSet.masterCharacter = onFetched;
                isLoadingCharacter = false;

                long modelId = dataSet.masterCharacter.CharacterModelId;
                FetchCharacterModel(modelId, delegate(ParsedCharacterModel characterModel) {
                    dataSet.masterCharacterModel = characterModel;
                    isLoadingCharacterModel = false;

                    if (dataSet.masterColorCategory == null) {
                        // Colour ids come from the player model when present, else from the master
                        // model, in the order hair, skin, eye, pattern.
                        List<long> colorCategoryId = dataSet.userPlayerModel == null ? ColorCategory.GetColorCategoryId(dataSet.masterCharacterModel) : ColorCategory.GetColorCategoryId(dataSet.userPlayerModel);
                        FetchColorCategory(colorCategoryId, colorCategory => {
                            dataSet.masterColorCategory = colorCategory;
                            isLoadingColorCategory = false;
                        });
                    }
                });
            });
        }
        else {
            // Without a positive character id, the model is fetched directly from dataSet.modelId,
            // and masterCharacter stays null.
            isLoadingCharacterModel = true;
            isLoadingColorCategory = true;

            long modelId = dataSet.modelId;

            FetchCharacterModel(modelId, delegate(ParsedCharacterModel characterModel) {
                dataSet.masterCharacterModel = characterModel;
                isLoadingCharacterModel = false;

                if (dataSet.masterColorCategory == null) {
                    List<long> colorCategoryId = dataSet.userPlayerModel == null ? ColorCategory.GetColorCategoryId(dataSet.masterCharacterModel) : ColorCategory.GetColorCategoryId(dataSet.userPlayerModel);
                    FetchColorCategory(colorCategoryId, colorCategory => {
                        dataSet.masterColorCategory = colorCategory;
                        isLoadingColorCategory = false;
                    });
                }
            });
        }

        while (isLoadingCharacterForm) yield return null;
        while (isLoadingCharacter) yield return null;
        while (isLoadingCharacterModel) yield return null;
        while (isLoadingColorCategory) yield return null;

        // Equipment is requested only after the model and form have arrived, because their ids
        // feed the request list.
        bool isLoadingEquipment = false;

        // Concatenates ids from the player model, the master model, owned equipment and the form's
        // default weapon. Null sources add nothing, and duplicate or zero ids are sent as they
        // are. Example: a master model alone, with no player model, owned items or form, gives
        // seven ids.
        List<long> idList = new List<long>();
        idList.AddRange(EquipmentRequestor.GetEquipmentId(dataSet.userPlayerModel));
        idList.AddRange(EquipmentRequestor.GetEquipmentId(dataSet.masterCharacterModel));
        idList.AddRange(EquipmentRequestor.GetEquipmentId(dataSet.userEquipmentList));
        idList.AddRange(EquipmentRequestor.GetEquipmentId(dataSet.masterCharacterForm));

        isLoadingEquipment = true;
        FetchEquipment(idList, resolve => {
            dataSet.masterEquipmentList = resolve;
            isLoadingEquipment = false;
        });

        while (isLoadingEquipment) yield return null;

        Information info = new Information();

        // Model View flag
        bool isViewPlayerSettingModel = true;
        // No player model means the character comes from master data. The flag then also turns off
        // owned-equipment lookups for face, pattern and armor.
        if(dataSet.userPlayerModel == null)
        {
            // Player Object
            isViewPlayerSettingModel = false;
        }

        // A combined mesh is used only for master-data characters whose model names an integrated
        // model. In that case the body, colour, head and armor steps are skipped, and only base
        // type, weapon and pooling fields are written.
        bool isCombinedMesh = !isViewPlayerSettingModel && (dataSet.masterCharacterModel.IntegratedModelId != 0);
        if (isCombinedMesh)
            info.CombinedModelID = (int)dataSet.masterCharacterModel.IntegratedModelId;

        // Base type must be set before the weapon, head and armor steps, which pass it to
        // GetEquipment as the gender to match.
        info.BaseType   = (BaseModelType)GetModelPartId(dataSet.masterCharacterModel, dataSet.userPlayerModel, ModelPart.BaseType);
        if (!isCombinedMesh)
            SetModelPartInformation(info, dataSet);

        // head armer Display
        int headArmorDispPattern = 0;

        if(dataSet.userPlayer != null)
        {
            // The player's pattern takes precedence over the form's. TryParse yields 0 when the
            // string does not parse.
            int.TryParse(dataSet.userPlayer.DisplayPattern, out headArmorDispPattern);
        }
        else if(dataSet.userCharacterForm != null)
        {
            int.TryParse(dataSet.userCharacterForm.DisplayPattern, out headArmorDispPattern);
        }

        // A master form whose Type is 1 turns all three flags off. That skips owned weapon and
        // hair lookups and discards the first weapon result. A player model forces the flags back
        // on.
        bool isWeaponDisp = !(dataSet.masterCharacterForm != null && dataSet.masterCharacterForm.Type == 1);
        bool isDefaultWeaponDisp = !(dataSet.masterCharacterForm != null && dataSet.masterCharacterForm.Type == 1);
        bool isHearDisp = !(dataSet.masterCharacterForm != null && dataSet.masterCharacterForm.Type == 1);
        if (dataSet.userPlayerModel != null) {
            isWeaponDisp = true;
            isDefaultWeaponDisp = true;
            isHearDisp = true;
        }

        // Set Weapon
        SetModelWeaponInformaiton(info, dataSet, isDefaultWeaponDisp, isWeaponDisp);

        // Set Head
        if (!isCombinedMesh)
            SetModelHeadInformation(info, dataSet, isHearDisp, isViewPlayerSettingModel);

        // Set CharacterForm Equipments
        if (!isCombinedMesh)
            SetModelEquipmentInformation(info, dataSet, isViewPlayerSettingModel);

        // Others
        info.IsPooling = false;
        // Pooling is turned off. The pooling character id is characterId cast to int when no
        // player is given, and 0 when one is.
        info.PoolingCharacterID = (dataSet.userPlayer == null) ? (int)dataSet.characterId : 0;

        // Reached only after every wait loop has cleared, so info is complete when the callback
        // receives it.
        OnFinished(info);
        yield break;
    }

    static List<long> ToIdList(long id) {
        List<long> idList = new List<long>();
        idList.Add(id);
        return idList;
    }

    /// <summary>
    /// Each part reads the player model's field when one is given, otherwise the master model's, so
    /// charaModel may be null only when playerModel is not. Hair and face read HairModelId and
    /// FaceModelId on the player but HairId and FaceId on the master.
    /// </summary>
    public static long GetModelPartId(ParsedCharacterModel charaModel, PlayerModel playerModel, ModelPart part) {
        switch (part) {
        case ModelPart.BaseType:
            return playerModel == null ? charaModel.BaseType : playerModel.BaseType;

        case ModelPart.BodySize:
            // Body size is normalized through GetBodySize before it is returned.
            return GetBodySize(playerModel == null ? charaModel.BodySize : playerModel.BodySize);

        case ModelPart.BustSize:
            return playerModel == null ? charaModel.BustSize : playerModel.BustSize;

        case ModelPart.HairColor:
            return playerModel == null ? charaModel.HairColor : playerModel.HairColor;

        case ModelPart.SkinColor:
            return playerModel == null ? charaModel.SkinColor : playerModel.SkinColor;

        case ModelPart.EyeColor:
            return playerModel == null ? charaModel.EyeColor : playerModel.EyeColor;

        case ModelPart.PatternColor:
            return playerModel == null ? charaModel.PatternColor : playerModel.PatternColor;

        case ModelPart.HairModel:
            return playerModel == null ? charaModel.HairId : playerModel.HairModelId;

        case ModelPart.FaceModel:
            return playerModel == null ? charaModel.FaceId : playerModel.FaceModelId;

        case ModelPart.PatternTexture:
            return playerModel == null ? charaModel.PatternTextureId : playerModel.PatternTextureId;

        case ModelPart.Weapon:
            return playerModel == null ? charaModel.WeaponId : playerModel.WeaponId;
        }
        return 0L;
    }

    /// <summary>
    /// Truncates to a multiple of ten by integer division, then clamps to the range 10 to 80.
    /// Examples: 47 gives 40; 5 gives 0, then 10; 95 gives 90, then 80; -15 gives -10, then 10.
    /// </summary>
    public static long GetBodySize(long size) {
        size /= 10;
        size *= 10;
        size = size >= 10 ? size : 10;
        size = size <= 80 ? size : 80;
        return size;
    }

    /// <summary>
    /// Returns white unless this single category's Id matches colorId. Channels stored as 0–255 are
    /// scaled to Unity's 0–1 range, so Red 255 and Green 128 become 1.0 and about 0.502.
    /// </summary>
    public static Color GetColor(ParsedColorCategory category, long colorId) {
        if (category == null || category.Id != colorId) return Color.white;
        return new Color(category.Red / 255F, category.Green / 255F, category.Blue / 255F, category.Alpha / 255F);
    }

    /// <summary>
    /// List form used for model colours. The first entry with a matching Id wins, and a missing id
    /// gives gray rather than white. master must be non-null, since Find is called on it.
    /// </summary>
    public static Color GetColor(List<ParsedColorCategory> master, long colorId) {
        ParsedColorCategory cate = master.Find(elem => elem.Id == colorId);
        if (cate == null)
            return Color.gray;
        return new Color(cate.Red / 255F, cate.Green / 255F, cate.Blue / 255F, cate.Alpha / 255F);
    }

    /// <summary>
    /// Delegates to BattleEquipmentInitializer to derive an equipment id for a category when there
    /// is no user form.
    /// </summary>
    private static long GetEquipmentMaster(EquipmentCategory category, List<Equipment> userEquipmentList, List<ParsedEquipment> masterEquipmentList) {
        return BattleEquipmentInitializer.GetEquipmentMaster(category, userEquipmentList, masterEquipmentList);
    }

    /// <summary>
    /// Resolves one equipment slot. Preference order: the owned item named by userEquipmentId, then
    /// the master item named by masterEquipmentId if it fits the gender. Returns null when neither
    /// resolves.
    /// userEquipmentList must be non-null whenever isDisp is true and userEquipmentId is positive,
    /// since Find is called on it.
    /// </summary>
    public static ParsedEquipment GetEquipment(List<Equipment> userEquipmentList, List<ParsedEquipment> masterEquipmentList, long userEquipmentId, long masterEquipmentId, bool isDisp, int gender) {
        ParsedEquipment equip = null;

        //表示がON　かつ　装備IDが０以上のとき
        if (isDisp && userEquipmentId > 0) {
            //Equipment　に装備されているUserが持ってるIDとマスターデータのIDが一致する
            Equipment hasEquipment = userEquipmentList.Find(userEquipment => userEquipment.Id == userEquipmentId);
            // An owned item found by Id is mapped to master data through its EquipmentId, and this
            // path applies no gender check.
            if (hasEquipment != null) {
                //そのときマスターもちIDを返す
                equip = BattleEquipmentInitializer.GetEquipmentMaster(hasEquipment.EquipmentId, masterEquipmentList);
			}
        }

        //if Master Null or Display is enavle || gender is ohter or master
        if (equip == null) {
            // Reached when nothing owned matched or display is off: fall back to the master id. A
            // master hit is returned only if its Gender equals the base type or is 2 (unisex).
            equip = BattleEquipmentInitializer.GetEquipmentMaster(masterEquipmentId, masterEquipmentList);
            if (equip != null) {
                //装備マスターが存在かつ性別が一致
                if (equip.Gender == gender || equip.Gender == 2) {
                    return equip;
                }
            }
            return null;
        }

        return equip;
    }

    /// <summary>
    /// Builds colour id request lists in the fixed order hair, skin, eye, pattern. A null source
    /// yields an empty list, which Loading still sends as a request.
    /// </summary>
    public static class ColorCategory {
        public static List<long> GetColorCategoryId(PlayerModel userPlayerModel) {
            List<long> idList = new List<long>();
            if (userPlayerModel != null) {
                idList.Add(userPlayerModel.HairColor);
                idList.Add(userPlayerModel.SkinColor);
                idList.Add(userPlayerModel.EyeColor);
                idList.Add(userPlayerModel.PatternColor);
            }
            return idList;
        }

        public static List<long> GetColorCategoryId(ParsedCharacterModel characterModel) {
            List<long> idList = new List<long>();
            if (characterModel != null) {
                idList.Add(characterModel.HairColor);
                idList.Add(characterModel.SkinColor);
                idList.Add(characterModel.EyeColor);
                idList.Add(characterModel.PatternColor);
            }
            return idList;
        }
    }

    /// <summary>
    /// Collects the ids each source may need resolved, so a single FetchEquipment call covers every
    /// slot. Each model contributes weapon, four armors, face and hair.
    /// </summary>
    public static class EquipmentRequestor {
        public static List<long> GetEquipmentId(PlayerModel userPlayerModel) {
            List<long> idList = new List<long>();
            if (userPlayerModel != null) {
                idList.Add(userPlayerModel.WeaponId);
                idList.Add(userPlayerModel.TopArmorId);
                idList.Add(userPlayerModel.BottomArmorId);
                idList.Add(userPlayerModel.BackArmorId);
                idList.Add(userPlayerModel.HeadArmorId);
                idList.Add(userPlayerModel.FaceModelId);
                idList.Add(userPlayerModel.HairModelId);
            }
            return idList;
        }
        public static List<long> GetEquipmentId(ParsedCharacterModel masterCharacterModel) {
            List<long> idList = new List<long>();
            if (masterCharacterModel != null) {
                idList.Add(masterCharacterModel.WeaponId);
                idList.Add(masterCharacterModel.TopArmorId);
                idList.Add(masterCharacterModel.BottomArmorId);
                idList.Add(masterCharacterModel.BackArmorId);
                idList.Add(masterCharacterModel.HeadArmorId);
                idList.Add(masterCharacterModel.FaceId);
                idList.Add(masterCharacterModel.HairId);
            }
            return idList;
        }
        /// <summary>
        /// Owned items contribute their EquipmentId rather than their own Id, matching how
        /// GetEquipment maps an owned hit to master data.
        /// </summary>
        public static List<long> GetEquipmentId(List<Equipment> userEquipmentList) {
            List<long> idList = new List<long>();

            if (userEquipmentList != null) {
                foreach (Equipment equipment in userEquipmentList) {
                    idList.Add(equipment.EquipmentId);
                }
            }

            return idList;
        }

        /// <summary>
        /// Only the default weapon is taken from the form.
        /// </summary>
        public static List<long> GetEquipmentId(ParsedCharacterForm masterCharacterForm) {
            List<long> idList = new List<long>();

            if (masterCharacterForm != null)
            {
                idList.Add(masterCharacterForm.DefaultWeaponId);
            }

            return idList;
        }
    }
}

}
