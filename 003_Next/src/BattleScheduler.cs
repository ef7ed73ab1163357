/*
 * Chooses an enemy's action from its list of pattern sequences. SetSchedule must run first: it
 * stores the list and initializes each pattern with the enemy engine, and it leaves earlier state
 * untouched when given a null or empty list. Sequences whose Priority equals firstActionPriority
 * are reserved for the opening action. ExecuteEnemyFirstAction runs those through
 * GetEnemyFirstAction for every enemy that has a scheduler. GetEnemyAction skips them and returns
 * the action of the highest-priority remaining sequence.
 */
namespace Next{
    using UnityEngine;
    using System.Collections.Generic;

    //スケジューラー
    public class BattleScheduler : MonoBehaviour {

        /// <summary>
        /// Set by SetSchedule and passed to every pattern's Initialize; it stays null until a
        /// non-empty schedule arrives.
        /// </summary>
        private BattleScripbelleRo.EnemyEngine engine = null;

        //行動パターン列
        private List<BattleDataEnemyPatternSequence> patternSequenceList = new List<BattleDataEnemyPatternSequence>();

        //行動パターン再生成補助用変数
        private static readonly int firstActionPriority = 999999;
        
        //行動パターン列
        public List<BattleDataEnemyPatternSequence> PatternSequenceList{
            get {
                return this.patternSequenceList;
            }
            set {
                patternSequenceList = value;
            }
        }

        //バトルスケジュールを設置
        public void SetSchedule(List<BattleDataEnemyPatternSequence> schedule){
            if( schedule == null || schedule.Count == 0 ) return;

            this.engine = BattleUtility.Instance.ScripbelleRo.Enemy;

            this.patternSequenceList = schedule;
            SortSchedule();

            // Patterns are initialized after SortSchedule, so they see the final list order; a
            // null pattern is skipped rather than stopping the rest.
            foreach( BattleDataEnemyPatternSequence pseq in patternSequenceList ) {
                if( pseq.Pattern == null ) {
                    //data loading error
                    continue;
                }
                pseq.Pattern.Initialize( this.engine );
            }
        }

        //スケジュールの整理、行動パターン列の再生成など
        public void SortSchedule(){
        }
        
        public static void ExecuteEnemyFirstAction(){
            foreach(CharacterCtrl enemy in BattleParty.Instance.EnemyUnits ){
                if( enemy == null ) continue;
                if( enemy.Scheduler == null ) continue;

                //敵キャラクター1体に対して、最初の行動パターンを取得し、実行する
                BattleDataEnemyAction act = enemy.Scheduler.GetEnemyFirstAction( enemy );
                if( act != null ) act.Execute( enemy );
            }
        }

        //この敵の最初の行動を取得
        public BattleDataEnemyAction GetEnemyFirstAction( CharacterCtrl character ) {

            if( patternSequenceList != null && patternSequenceList.Count <= 0 ) return null;
            // Find returns the first match, so if several sequences carry the marker priority,
            // only the earliest in list order is used.
            BattleDataEnemyPatternSequence pSeq = patternSequenceList.Find( ( x ) => ( x.Priority == firstActionPriority ) );
            if( pSeq == null ) return null;
            return pSeq.GetAction( character ); ;
        }

        //この敵の行動を抽出
        public BattleDataEnemyAction GetEnemyAction( CharacterCtrl character ) {

            if( patternSequenceList.Count <= 0 ) return null;

            // Starting at -1 means only sequences with priority -1 or higher can be chosen.
            // Example with priorities [3, 5, 5, 2] where the first 5 yields no action: 3 is taken,
            // the empty 5 is passed over, the second 5 replaces 3, and 2 is skipped.
            int currentPriority = -1;    //最適な行動パターン列の優先度
            BattleDataEnemyAction act_enemy = null;   //使用予定の行動パターン

            //優先度の高い行動パターン列の番号を検索（同一優先度なら番号の若い行動パターン列を優先）
            foreach( BattleDataEnemyPatternSequence pSeq in patternSequenceList ) {
                if( pSeq.Priority == firstActionPriority ) continue;    //2回行動のパターンはスキップ

                // Once an action is chosen, equal priorities are skipped, so among ties the first
                // sequence in the list that yields an action wins.
                if( pSeq.Priority < currentPriority || ( act_enemy != null && pSeq.Priority == currentPriority ) ) continue;
                
                BattleDataEnemyAction act = pSeq.GetAction( character );
                if( act == null ) continue;
                
                //パターンを置き換え
                currentPriority = pSeq.Priority;
                act_enemy = act;
            }

            return act_enemy;
        }
    }
}
