/*
 * Defers enemy item drops until battle presentation is idle. Each request creates its own
 * GameObject hosting this component. Its coroutine waits out skill activations and then combo
 * finishes, invokes the supplied drop method with the stored arguments, and destroys the host
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Bellero;

namespace Next {
    public class DropItemScheduler : RecycleObject {

        public delegate void DropItemMethod (List<BattleDataEnemyDrop> dropItems, Vector3 createPosition, CharacterCtrl attacker);

        /// <summary>
        /// Each call gets a fresh scheduler, so several drops can wait independently.
        /// </summary>
        public static void RequestSchedule (DropItemMethod function, List<BattleDataEnemyDrop> dropItems, Vector3 createPosition, CharacterCtrl attacker) {
            var go = new GameObject ("DropItemScheduler");
            var scheduler = go.RequireComponent<DropItemScheduler> ();
            scheduler.Request(function, dropItems, createPosition, attacker);
        }

        public void Request (DropItemMethod function, List<BattleDataEnemyDrop> dropItems, Vector3 createPosition, CharacterCtrl attacker) {
            // Nothing is scheduled for a null method or an empty drop list.
            if (function == null || dropItems.Count == 0) {
                return;
            }
            StartCoroutine (DropItemRoutine (function, dropItems, createPosition, attacker));
        }

        // ドロップアイテム出現スケジュール
        //  順番待ちコルーチン
        public IEnumerator DropItemRoutine (DropItemMethod function, List<BattleDataEnemyDrop> dropItems, Vector3 createPosition, CharacterCtrl attacker) {
            
            // スキル発動中のキャラが存在する間は待機
            while (SkillState.IsExistsSkillPlayer) {
                yield return null;
            }

            // 連撃演出中のキャラが存在する間は待機
            while (SkillState.IsExistsRengekiFinishCharacter) {
                yield return null;
            }

            // Runs the drop with the original position and attacker, then removes the host object,
            // since each one serves a single request.
            function.Invoke (dropItems, createPosition, attacker);
            Destroy(gameObject);
        }
    }
}
