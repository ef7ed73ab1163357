/*
 * Contract for an equipment fusion item holding EquipmentInfo. Its sort type defaults to Level.
 */
namespace Next {
    /// <summary>
    /// 武具合成のデータを編集.
    /// </summary>
    public interface IEquipmentFusion {
        EquipmentFusion.EquipmentInfo GetData();
        void SetData(EquipmentFusion.EquipmentInfo equipmentData,
                     EquipmentFusionSort.SortType sortType = EquipmentFusionSort.SortType.Level);
    }
}
