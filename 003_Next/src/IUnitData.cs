/*
 * Two list-item contracts. One holds fusion UnitInfo, and the other holds an owned UnitData.
 */
namespace Next {
    /// <summary>
    /// ユニット融合のデータを編集.
    /// </summary>
    public interface IUnitFusion {
        UnitFusion.UnitInfo GetData();
        void SetData(UnitFusion.UnitInfo unitData);
    }

    /// <summary>
    /// 所持ユニットのデータを編集.
    /// </summary>
    public interface IUnitData {
        UnitData   GetData();
        /// <summary>
        /// sortType defaults to Level when the caller omits it.
        /// </summary>
        void SetData(UnitData unitData,
                     UnitSort.SortType sortType = UnitSort.SortType.Level);
    }
}
