/*
 * Contract for a customise-mode item that holds a UnitData. SetData's sort type defaults to Level
 * when omitted.
 */
namespace Next {
    /// <summary>
    /// カスタマイズモードのユニットデータを編集するクラス.
    /// </summary>
    public interface ICustomizeData {
        UnitData   GetData();
        void SetData(UnitData unitData,
                     CustomizeList.CustomizeType customizeType,
                     CustomizeSort.SortType sortType = CustomizeSort.SortType.Level);
    }
}
