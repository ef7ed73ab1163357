namespace Next
{
    /// <summary>
    /// 呪い効果
    /// </summary>
    public class CharacterEnchantCurse : CharacterEnchant
    {
    }
}
