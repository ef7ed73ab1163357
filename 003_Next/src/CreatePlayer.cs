/*
 * Builds the player character model and reports it through callbacks. Load adds a
 * CreatePlayerCharacterInfo helper and starts a coroutine that waits for gv user data before
 * asking the helper for character information. The answer returns through the
 * ICreatePlayerCharacterInfo methods. SetInformation then loads the animator controller and model,
 * wires them together, reports success and removes the helper, while any failure removes the
 * helper and reports failure.
 */
using UnityEngine;
using System.Collections;
using System;
using Next.Character;
using Bellero;
using System.Collections.Generic;

namespace Next
{

  public class CreatePlayer : MonoBehaviour, ICreatePlayerCharacterInfo
  {
    #region SerializeFields

    /// <summary>
    /// Object on which a CharacterLoader is required; that loader fetches the model from the pool
    /// or by download.
    /// </summary>
    [SerializeField] protected GameObject createPersonModel;
    /// <summary>
    /// When set, both weapon model IDs become -1 before loading.
    /// </summary>
    [SerializeField] bool weaponDisable = false;

    #endregion

    #region ICreatePlayerCharacterInfo
    // ベースモデルタイプ
    public Constant.BaseModelType BaseType { get; private set; }
    // 体系
    public Constant.Character.BodySize BodySize { get; private set; }
    #endregion


    /// <summary>
    /// Exists from Load until the model is ready or loading fails; both paths destroy it.
    /// </summary>
    private CreatePlayerCharacterInfo createPlayerCharacterInfo;

    // 読み込み開始
    public void Load(Action<GameObject> onSucceed, Action onFailed)
    {
      // Kept in fields because the result arrives later through the interface callbacks.
      succeed = onSucceed;
      failed = onFailed;

      createPlayerCharacterInfo = gameObject.AddComponent<CreatePlayerCharacterInfo>();
      if (createPlayerCharacterInfo != null)
      {
        StartCoroutine(CreatePlayerModel());
      }
      else
      {
        failed.Invoke();
      }
    }

    private System.Collections.IEnumerator CreatePlayerModel()
    {
      // ユーザー情報取得
      while (UniqueComponent<gv>.Instance == null)
      {
        // Polls once per frame with no timeout.
        yield return null;
      }
      while (UniqueComponent<gv>.Instance.UserData == null)
      {
        yield return null;
      }

      createPlayerCharacterInfo.CreateInfo(this);

      yield break;
    }


    private Action<GameObject> succeed;
    private Action failed;

    public void OnGetPlayerCharacterInformation(CreatePlayerCharacterInfo.Info info)
    {
      // Failure goes through LoaderFailed so the helper is removed before the caller is told.
      SetInformation(info.characterInfo, succeed, LoaderFailed);
    }

    public void OnGetPlayerCharacterInformationError(long unitId)
    {
      LoaderFailed();
    }

    private void LoaderFailed()
    {
      Destroy(createPlayerCharacterInfo);
      failed.Invoke();
    }


    /// <summary>
    /// 設定の反映
    /// </summary>
    private void SetInformation(Information characterInfo, Action<GameObject> suc, Action fail)
    {
      if (weaponDisable == true)
      {
        characterInfo.WeaponModelID = -1;
        characterInfo.WeaponSecondModelID = -1;
      }

      // 完了時のための保持
      BaseType = characterInfo.BaseType;
      // Stored before loading so these properties are set by the time success is reported.
      BodySize = characterInfo.BodySize;

      var animationInfo = new AnimationInformation.Controller()
      {
        Category = Constant.Character.AnimationCategory.Home,
        BaseType = characterInfo.BaseType
      };
      var controllerController = AnimationLoader.LoadAnimatorController(animationInfo);
      characterInfo.IsPooling = true;

      var factory = createPersonModel.gameObject.RequireComponent<Next.Character.CharacterLoader>();
      var modelController = factory.LoadFromPoolOrDownload(characterInfo);

      // The model step runs only after the controller resolves; a failure in either load reaches a
      // Catch that calls fail.
      controllerController.Then(controller =>
        modelController.Then(character =>
        {
          // The model must carry an Animator. The success callback runs before the layer, local
          // position and rotation below are applied.
          character.GetComponent<Animator>().runtimeAnimatorController = controller;

          // ロード完了
          suc.Invoke(character);

          //レイヤーの設定
          NGUITools.SetChildLayer(character.transform, gameObject.layer);
          character.transform.localPosition = Vector3.zero;
          character.transform.localRotation = Quaternion.identity;
          StartCoroutine(Next.Character.MaterialFade.CharacterFadeInOnVisibleRoutine(character, 0.5f));

          Destroy(createPlayerCharacterInfo);

          return character;
        }).Catch(e => fail())
      ).Catch(e => fail()
      );
    }
  }
}
