/*
 * Holds one row of the "skill" master table as forty string properties and converts that row
 * between several shapes. A row comes in through createSkill, which reads from a generic
 * dictionary, or through deserialize, which reads from a Hashtable after the base class has
 * processed it. It goes out through serialize, which hands a Column list to the base class, or
 * through createTable, which builds a plain dictionary. setSchema declares every column as TEXT
 * with only id as primary key, so numbers, flags and dates all stay strings and callers must parse
 * them. The same snake_case column names appear in all five methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using System;
#region Model

namespace Model.Master
{
    /// <summary>
    /// スキル:Skill
    /// </summary>
    public class Skill : ModelBaseForMaster
    {
        /// <summary>
        /// Keeps the table name in a static class so code can reach it without a Skill instance,
        /// for example when it only needs to name the table in a query.
        /// </summary>
        public static class Constants
        {
            /// <summary>
            /// Both the TableName override and any static caller read this one constant, so
            /// renaming the table here changes both.
            /// </summary>
            public const string TableName = "skill";
        }

        /// <summary>
        /// Returns the shared constant, so each Skill instance reports the same table name,
        /// "skill".
        /// </summary>
        public override string TableName
        {
            get { return Constants.TableName; }
        }

        #region キー
        /// <summary>
        /// スキルid
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// スキル名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// スキル表記
        /// </summary>
        public string Caption { get; set; }
        /// <summary>
        /// スキル分類
        /// </summary>
        public string Category { get; set; }
        /// <summary>
        /// 最大レベル
        /// </summary>
        public string MaxLevel { get; set; }
        /// <summary>
        /// スキル性質id
        /// </summary>
        public string AttributeId { get; set; }
        /// <summary>
        /// スキル使用装備カテゴリコード
        /// </summary>
        public string EquipmentCategory { get; set; }
        /// <summary>
        /// スキル消費sp
        /// </summary>
        public string UseSp { get; set; }
        /// <summary>
        /// スキル発動タイミング
        /// </summary>
        public string Timing { get; set; }
        /// <summary>
        /// 固有効果-スキル効果呼出id列
        /// </summary>
        public string SkillEffectIds { get; set; }
        /// <summary>
        /// 効果付与効果種別
        /// </summary>
        public string EnchantType { get; set; }
        /// <summary>
        /// 効果付与効果値種別
        /// </summary>
        public string EnchantValueType { get; set; }
        /// <summary>
        /// 効果付与効果値
        /// </summary>
        public string EnchantValue { get; set; }
        /// <summary>
        /// 効果付与効果値上昇値
        /// </summary>
        public string EnchantValueUpRate { get; set; }
        /// <summary>
        /// 効果付与効果期間
        /// </summary>
        public string EnchantTime { get; set; }
        /// <summary>
        /// 効果付与効果発動率率
        /// </summary>
        public string EnchantRate { get; set; }
        /// <summary>
        /// 効果種別
        /// </summary>
        public string EffectType { get; set; }
        /// <summary>
        /// 効果値種別
        /// </summary>
        public string EffectValueType { get; set; }
        /// <summary>
        /// 効果値
        /// </summary>
        public string EffectValue { get; set; }
        /// <summary>
        /// 効果値上昇値
        /// </summary>
        public string EffectValueUpRate { get; set; }
        /// <summary>
        /// 効果範囲種別(0:単体、1:全体）１
        /// </summary>
        public string EffectRangeType { get; set; }
        /// <summary>
        /// 効果対象(0:対象、1:対象外）
        /// </summary>
        public string EffectTarget { get; set; }
        /// <summary>
        /// And/Or
        /// </summary>
        public string AndOr { get; set; }
        /// <summary>
        /// 発動条件種別
        /// </summary>
        public string ConditionType { get; set; }
        /// <summary>
        /// 条件評価スクリプト
        /// </summary>
        public string ConditionScript { get; set; }
        /// <summary>
        /// 攻撃力計算種別
        /// </summary>
        public string AttackType { get; set; }
        /// <summary>
        /// 攻撃指定(単体1/全体2/味方1/味方2/味方全体）
        /// </summary>
        public string RangeType { get; set; }
        /// <summary>
        /// SP回復基礎値
        /// </summary>
        public string SpRecoverPace { get; set; }
        /// <summary>
        /// 連携補正時間（msec）
        /// </summary>
        public string RengekiTime { get; set; }
        /// <summary>
        /// 連携補正開始時間（msec）
        /// </summary>
        public string RengekiStartTime { get; set; }
        /// <summary>
        /// 連携補正持続時間（msec）
        /// </summary>
        public string RengekiDuration { get; set; }
        /// <summary>
        /// 連携開始フラグ
        /// </summary>
        public string RengekiFlg { get; set; }
        /// <summary>
        /// 下位スキルid
        /// </summary>
        public string LowerSkillId { get; set; }
        /// <summary>
        /// スキル演出ID
        /// </summary>
        public string AnimId { get; set; }
        /// <summary>
        /// スキル演出遷移種別
        /// </summary>
        public string AnimTransType { get; set; }
        /// <summary>
        /// 合体先呼び出し対象分類
        /// </summary>
        public string CombiTargetCategory { get; set; }
        /// <summary>
        /// 合体先呼び出し対象ID
        /// </summary>
        public string CombiTargetNo { get; set; }
        /// <summary>
        /// 削除フラッグ
        /// </summary>
        public string DeleteFlg { get; set; }
        /// <summary>
        /// 登録日時
        /// </summary>
        public string InsertDate { get; set; }
        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Skill()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Skill:Skillオブジェクト生成
        /// </summary>
        public static Skill createSkill(IDictionary<string, object> param)
        {
            // Starts from an empty instance and sets each of the forty properties from the key
            // that matches its column name, so no other setup is needed before the object is
            // returned.
            var obj = new Skill();
            // Convert.ToString turns a null object into an empty string, so if the helper returns
            // null for a key, the property becomes "" rather than null; deserialize behaves
            // differently and leaves null in that case.
            obj.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
            obj.Name = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "name"));
            obj.Caption = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "caption"));
            obj.Category = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "category"));
            // Whatever type the source value has, it is stored as its string form, so an integer
            // max level of 10 becomes "10" and callers must parse it back before doing arithmetic.
            obj.MaxLevel = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "max_level"));
            obj.AttributeId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "attribute_id"));
            obj.EquipmentCategory = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "equipment_category"));
            obj.UseSp = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "use_sp"));
            obj.Timing = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "timing"));
            // This holds a whole sequence of effect ids in one string, and no method in this class
            // splits it, so the caller decides the separator and does the parsing.
            obj.SkillEffectIds = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "skill_effect_ids"));
            obj.EnchantType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "enchant_type"));
            obj.EnchantValueType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "enchant_value_type"));
            obj.EnchantValue = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "enchant_value"));
            obj.EnchantValueUpRate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "enchant_value_up_rate"));
            obj.EnchantTime = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "enchant_time"));
            obj.EnchantRate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "enchant_rate"));
            obj.EffectType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "effect_type"));
            obj.EffectValueType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "effect_value_type"));
            obj.EffectValue = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "effect_value"));
            obj.EffectValueUpRate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "effect_value_up_rate"));
            obj.EffectRangeType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "effect_range_type"));
            obj.EffectTarget = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "effect_target"));
            obj.AndOr = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "and_or"));
            obj.ConditionType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "condition_type"));
            // Script text passes through unchanged as a string; nothing in this class checks or
            // runs it.
            obj.ConditionScript = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "condition_script"));
            obj.AttackType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "attack_type"));
            obj.RangeType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "range_type"));
            obj.SpRecoverPace = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "sp_recover_pace"));
            obj.RengekiTime = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "rengeki_time"));
            obj.RengekiStartTime = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "rengeki_start_time"));
            obj.RengekiDuration = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "rengeki_duration"));
            obj.RengekiFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "rengeki_flg"));
            obj.LowerSkillId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "lower_skill_id"));
            obj.AnimId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "anim_id"));
            obj.AnimTransType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "anim_trans_type"));
            obj.CombiTargetCategory = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "combi_target_category"));
            obj.CombiTargetNo = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "combi_target_no"));
            // The delete flag is copied like every other column; nothing in this class filters out
            // rows by it.
            obj.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
            obj.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
            // The dates are stored in their string form, so any date parsing is left to the
            // caller.
            obj.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
            // The returned object has not been through setSchema or the base deserialize; it only
            // has its properties filled in.
            return obj;
        }
        /// <summary>
        /// Builds the full column definition for the table and passes it to the base class; the
        /// column names here must match the keys used by serialize, deserialize, createSkill and
        /// createTable, or that column is lost on the path where its name differs.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            // A new list is built here and handed to base.setSchema in place of the Param list it
            // receives.
            var parameter = new List<Schema>();
            // id is the only column with the Primary_Key attribute, so two rows with the same id
            // cannot both be stored, and every row needs an id.
            parameter.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            parameter.Add(new Schema("TEXT", "name"));
            parameter.Add(new Schema("TEXT", "caption"));
            parameter.Add(new Schema("TEXT", "category"));
            parameter.Add(new Schema("TEXT", "max_level"));
            parameter.Add(new Schema("TEXT", "attribute_id"));
            parameter.Add(new Schema("TEXT", "equipment_category"));
            parameter.Add(new Schema("TEXT", "use_sp"));
            parameter.Add(new Schema("TEXT", "timing"));
            parameter.Add(new Schema("TEXT", "skill_effect_ids"));
            parameter.Add(new Schema("TEXT", "enchant_type"));
            parameter.Add(new Schema("TEXT", "enchant_value_type"));
            parameter.Add(new Schema("TEXT", "enchant_value"));
            parameter.Add(new Schema("TEXT", "enchant_value_up_rate"));
            parameter.Add(new Schema("TEXT", "enchant_time"));
            parameter.Add(new Schema("TEXT", "enchant_rate"));
            parameter.Add(new Schema("TEXT", "effect_type"));
            parameter.Add(new Schema("TEXT", "effect_value_type"));
            parameter.Add(new Schema("TEXT", "effect_value"));
            parameter.Add(new Schema("TEXT", "effect_value_up_rate"));
            parameter.Add(new Schema("TEXT", "effect_range_type"));
            parameter.Add(new Schema("TEXT", "effect_target"));
            parameter.Add(new Schema("TEXT", "and_or"));
            parameter.Add(new Schema("TEXT", "condition_type"));
            parameter.Add(new Schema("TEXT", "condition_script"));
            parameter.Add(new Schema("TEXT", "attack_type"));
            parameter.Add(new Schema("TEXT", "range_type"));
            parameter.Add(new Schema("TEXT", "sp_recover_pace"));
            parameter.Add(new Schema("TEXT", "rengeki_time"));
            parameter.Add(new Schema("TEXT", "rengeki_start_time"));
            parameter.Add(new Schema("TEXT", "rengeki_duration"));
            parameter.Add(new Schema("TEXT", "rengeki_flg"));
            parameter.Add(new Schema("TEXT", "lower_skill_id"));
            parameter.Add(new Schema("TEXT", "anim_id"));
            parameter.Add(new Schema("TEXT", "anim_trans_type"));
            parameter.Add(new Schema("TEXT", "combi_target_category"));
            parameter.Add(new Schema("TEXT", "combi_target_no"));
            parameter.Add(new Schema("TEXT", "delete_flg"));
            parameter.Add(new Schema("TEXT", "insert_date"));
            parameter.Add(new Schema("TEXT", "update_date"));
            // The base class receives all forty definitions in the order they are added, which is
            // the same order used by the other four methods.
            base.setSchema(parameter);
        }

        /// <summary>
        /// Wraps each property in a Column keyed by its column name and lets the base class turn
        /// the list into its final form, so any column left out here is never written.
        /// </summary>
        public override List<Column> serialize()
        {
            // Null property values are passed to Column unchanged; what happens to them depends on
            // Column and the base class.
            var parameter = new List<Column>();
            parameter.Add(new Column("id", Id));
            parameter.Add(new Column("name", Name));
            parameter.Add(new Column("caption", Caption));
            parameter.Add(new Column("category", Category));
            parameter.Add(new Column("max_level", MaxLevel));
            parameter.Add(new Column("attribute_id", AttributeId));
            parameter.Add(new Column("equipment_category", EquipmentCategory));
            parameter.Add(new Column("use_sp", UseSp));
            parameter.Add(new Column("timing", Timing));
            parameter.Add(new Column("skill_effect_ids", SkillEffectIds));
            parameter.Add(new Column("enchant_type", EnchantType));
            parameter.Add(new Column("enchant_value_type", EnchantValueType));
            parameter.Add(new Column("enchant_value", EnchantValue));
            parameter.Add(new Column("enchant_value_up_rate", EnchantValueUpRate));
            parameter.Add(new Column("enchant_time", EnchantTime));
            parameter.Add(new Column("enchant_rate", EnchantRate));
            parameter.Add(new Column("effect_type", EffectType));
            parameter.Add(new Column("effect_value_type", EffectValueType));
            parameter.Add(new Column("effect_value", EffectValue));
            parameter.Add(new Column("effect_value_up_rate", EffectValueUpRate));
            parameter.Add(new Column("effect_range_type", EffectRangeType));
            parameter.Add(new Column("effect_target", EffectTarget));
            parameter.Add(new Column("and_or", AndOr));
            parameter.Add(new Column("condition_type", ConditionType));
            parameter.Add(new Column("condition_script", ConditionScript));
            parameter.Add(new Column("attack_type", AttackType));
            parameter.Add(new Column("range_type", RangeType));
            parameter.Add(new Column("sp_recover_pace", SpRecoverPace));
            parameter.Add(new Column("rengeki_time", RengekiTime));
            parameter.Add(new Column("rengeki_start_time", RengekiStartTime));
            parameter.Add(new Column("rengeki_duration", RengekiDuration));
            parameter.Add(new Column("rengeki_flg", RengekiFlg));
            parameter.Add(new Column("lower_skill_id", LowerSkillId));
            parameter.Add(new Column("anim_id", AnimId));
            parameter.Add(new Column("anim_trans_type", AnimTransType));
            parameter.Add(new Column("combi_target_category", CombiTargetCategory));
            parameter.Add(new Column("combi_target_no", CombiTargetNo));
            parameter.Add(new Column("delete_flg", DeleteFlg));
            parameter.Add(new Column("insert_date", InsertDate));
            parameter.Add(new Column("update_date", UpdateDate));
            // The result is whatever base.serialize builds from this list, so this override only
            // decides which columns go in and with what values.
            return base.serialize(parameter);
        }

        /// <summary>
        /// Lets the base class read the Hashtable first, then copies each column from it into the
        /// matching property.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            // The base call comes first, so if the base class sets any of these properties, the
            // casts that follow overwrite them with the table values.
            base.deserialize(param);
            // The Hashtable indexer returns null for a missing key and a null cast to string stays
            // null, so an absent column leaves the property null; a value of any other type, such
            // as a boxed integer, makes the cast throw InvalidCastException.
            Id = (string)param["id"];
            Name = (string)param["name"];
            Caption = (string)param["caption"];
            Category = (string)param["category"];
            // Unlike createSkill there is no Convert.ToString here, so a max level stored as a
            // number instead of text makes this line throw, and every column needs string values
            // for this method to succeed.
            MaxLevel = (string)param["max_level"];
            AttributeId = (string)param["attribute_id"];
            EquipmentCategory = (string)param["equipment_category"];
            UseSp = (string)param["use_sp"];
            Timing = (string)param["timing"];
            SkillEffectIds = (string)param["skill_effect_ids"];
            EnchantType = (string)param["enchant_type"];
            EnchantValueType = (string)param["enchant_value_type"];
            EnchantValue = (string)param["enchant_value"];
            EnchantValueUpRate = (string)param["enchant_value_up_rate"];
            EnchantTime = (string)param["enchant_time"];
            EnchantRate = (string)param["enchant_rate"];
            EffectType = (string)param["effect_type"];
            EffectValueType = (string)param["effect_value_type"];
            EffectValue = (string)param["effect_value"];
            EffectValueUpRate = (string)param["effect_value_up_rate"];
            EffectRangeType = (string)param["effect_range_type"];
            EffectTarget = (string)param["effect_target"];
            AndOr = (string)param["and_or"];
            ConditionType = (string)param["condition_type"];
            ConditionScript = (string)param["condition_script"];
            AttackType = (string)param["attack_type"];
            RangeType = (string)param["range_type"];
            SpRecoverPace = (string)param["sp_recover_pace"];
            RengekiTime = (string)param["rengeki_time"];
            RengekiStartTime = (string)param["rengeki_start_time"];
            RengekiDuration = (string)param["rengeki_duration"];
            RengekiFlg = (string)param["rengeki_flg"];
            LowerSkillId = (string)param["lower_skill_id"];
            AnimId = (string)param["anim_id"];
            AnimTransType = (string)param["anim_trans_type"];
            CombiTargetCategory = (string)param["combi_target_category"];
            CombiTargetNo = (string)param["combi_target_no"];
            // The delete flag is read the same way as the data columns, so a caller that wants to
            // skip deleted rows must check this property itself.
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Skill用テーブル作成
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            // Builds a fresh dictionary on each call, so changing the result does not change this
            // object.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // The keys are the same snake_case names createSkill reads, so the dictionary has the
            // shape createSkill expects; Dictionary.Add throws on a repeated key, so each name can
            // be added only once.
            dic.Add("id", Id);
            dic.Add("name", Name);
            dic.Add("caption", Caption);
            dic.Add("category", Category);
            dic.Add("max_level", MaxLevel);
            dic.Add("attribute_id", AttributeId);
            dic.Add("equipment_category", EquipmentCategory);
            dic.Add("use_sp", UseSp);
            dic.Add("timing", Timing);
            dic.Add("skill_effect_ids", SkillEffectIds);
            dic.Add("enchant_type", EnchantType);
            dic.Add("enchant_value_type", EnchantValueType);
            dic.Add("enchant_value", EnchantValue);
            dic.Add("enchant_value_up_rate", EnchantValueUpRate);
            dic.Add("enchant_time", EnchantTime);
            dic.Add("enchant_rate", EnchantRate);
            dic.Add("effect_type", EffectType);
            dic.Add("effect_value_type", EffectValueType);
            dic.Add("effect_value", EffectValue);
            dic.Add("effect_value_up_rate", EffectValueUpRate);
            dic.Add("effect_range_type", EffectRangeType);
            dic.Add("effect_target", EffectTarget);
            dic.Add("and_or", AndOr);
            dic.Add("condition_type", ConditionType);
            dic.Add("condition_script", ConditionScript);
            dic.Add("attack_type", AttackType);
            dic.Add("range_type", RangeType);
            dic.Add("sp_recover_pace", SpRecoverPace);
            dic.Add("rengeki_time", RengekiTime);
            dic.Add("rengeki_start_time", RengekiStartTime);
            dic.Add("rengeki_duration", RengekiDuration);
            dic.Add("rengeki_flg", RengekiFlg);
            dic.Add("lower_skill_id", LowerSkillId);
            dic.Add("anim_id", AnimId);
            dic.Add("anim_trans_type", AnimTransType);
            dic.Add("combi_target_category", CombiTargetCategory);
            dic.Add("combi_target_no", CombiTargetNo);
            dic.Add("delete_flg", DeleteFlg);
            dic.Add("insert_date", InsertDate);
            dic.Add("update_date", UpdateDate);
            // All forty entries are always present, including those whose property is null, so a
            // caller can index any column name without checking first.
            return dic;
        }

        #endregion
    }
}
#endregion
