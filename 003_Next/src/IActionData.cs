using UnityEngine;

namespace Next {
    // アクションデータの共通インターフェイス
    public interface IActionData {
        // アクション中か
        bool Busy();
        // 対象座標
        Vector3 GetTargetPosition();

        // IActionDataとActionDataを設定する
        void SetData(GameObject gobj, ActionData actData);
        // ActionData::recastTimer以外の情報を更新する
        bool UpdateData(ActionData actData);

        // アクションデータへの参照を返す
        ActionData GetData();
    }
}
