using System;

namespace Next.Character {
    /// ステートの定義をマークします
    [AttributeUsage(AttributeTargets.Class)]
    public class FacialStateDefinedAttribute : Attribute {}

    /// レイヤーの定義をマークします
    [AttributeUsage(AttributeTargets.Class)]
    public class FacialLayerDefinedAttribute : Attribute {}

    /// パーツの定義をマークします
    [AttributeUsage(AttributeTargets.Class)]
    public class FacialPartsDefinedAttribute : Attribute {}
}
