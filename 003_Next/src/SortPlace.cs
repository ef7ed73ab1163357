namespace Next {
    /// <summary>
    /// Only the first three values are explicit. The rest count up from 3 (UnitPictorial = 3
    /// through PossessionEquipment = 9), so inserting a member renumbers every later one.
    /// </summary>
    public enum SortPlace {
      SelectUnit = 0,               //ユニット編成
      SelectEquipment = 1,           //武具合成
      ConfirmEquipment = 2,          //合成武具選択
      UnitPictorial 	                 //諸因子図鑑 ユニット
      , WeaponPictorial 	             // 諸因子図鑑 武器
      , ArmorPictorial                 // 諸因子図鑑 防具
      , UnitDisposal                   // 所持ユニット処分
      , EquipDisposal                  // 所持武具処分
      , PossessionUnit                 // 所持
      , PossessionEquipment 
    };

}
