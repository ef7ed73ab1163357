// Every text key the code hands to Localization has its line in 003_Next/Resources/Localization.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using Next;
using Next.Customize.DDTree;
using Xunit;

public class LocalizationTests
{
    /// <summary>
    /// A scan of 003/004 for the calls that reach Localization (Localization.Get/Format, the message
    /// box's Ok/YesNo/Open, the shop's OpenOkOnly, the error helper's ShowError), their literal keys
    /// and the literals of the file that a named argument holds; a literal followed by "+" is a
    /// prefix, checked for the values the code completes it with. A key missing shows as itself.
    /// </summary>
    [Fact]
    public void EveryTextKeyTheCodeHandsToLocalizationIsInTheTable()
    {
        Host.AddResources();
        var keys = new HashSet<string>();
        var prefixes = new HashSet<string>();
        foreach (string file in new[] { "003_Next", "004_Network" }.SelectMany(part => Directory.GetFiles(Path.Combine(Host.RepositoryRoot(), part), "*.cs", SearchOption.AllDirectories)))
        {
            string code = Regex.Replace(File.ReadAllText(file), "//[^\n]*", "");
            var named = Regex.Matches(code, "\\b(\\w+)\\s*=\\s*\"([^\"]*)\"").ToLookup(m => m.Groups[1].Value, m => m.Groups[2].Value);
            foreach (Match call in Regex.Matches(code, "(?:Localization\\.(?:Get|Format)|\\.Ok|\\.YesNo|UIMessageBox\\.Instance\\.Open|OpenOkOnly|ShowError)\\s*\\(([^;{]*)"))
            {
                foreach (Match argument in Regex.Matches(call.Groups[1].Value, "\"([^\"]*)\"(\\s*\\+)?|\\b([A-Za-z_]\\w*)\\b(\\s*\\+)?"))
                {
                    var values = argument.Groups[1].Success ? new[] { argument.Groups[1].Value } : named[argument.Groups[3].Value];
                    foreach (string value in values.Where(value => Regex.IsMatch(value, "^[A-Za-z][A-Za-z0-9_]*\\+?$")))
                    {
                        (argument.Groups[2].Success || argument.Groups[4].Success ? prefixes : keys).Add(value);
                    }
                }
            }
        }

        var master = JsonDocument.Parse(File.ReadAllText(Path.Combine(Host.RepositoryRoot(), "stubs", "GameServer", "masterdata.json"))).RootElement;
        Func<string, string, IEnumerable<object>> served = (table, column) => master.GetProperty(table).EnumerateArray().Select(row => (object)row.GetProperty(column).GetString()).Distinct();
        // Tutorial topics with a popup: every one but None and SelectPlayerUnit, page 0 (the arena's
        // unlock shows page 1 only); the fusions show page 1 too.
        var topics = Enum.GetValues<Constant.OptionalTutorial.Topic>().Except(new[] { Constant.OptionalTutorial.Topic.None, Constant.OptionalTutorial.Topic.SelectPlayerUnit });
        var completions = new Dictionary<string, IEnumerable<object>>
        {
            { "Label_Tutorial_", topics.Select(topic => topic + "_Title").Concat(topics.Where(topic => topic != Constant.OptionalTutorial.Topic.Arena).Select(topic => topic + "_0"))
                .Concat(new[] { "Arena_1", "UnitFusion_1", "EquipmentFusion_1" }) },
            { "Label_Sort_Type_", Enum.GetValues<GridBase.SortType>().Cast<object>() },
            { "Label_Sort_Order_", Enum.GetValues<GridBase.OrderType>().Cast<object>() },
            { "Label_Sort_Filter_", Enum.GetValues<GridBase.FilterType>().Cast<object>() },
            { "Label_SkillCategory_", Enum.GetValues<Constant.SkillCategory>().Cast<object>() },
            { "Label_EquipmentCategory_", Enumerable.Range(1, 5).Select(category => (object)(Constant.EquipmentCategory)category) },
            { "Label_ObjectType_", Enum.GetValues<Constant.ObjectType>().Cast<object>() },
            { "Label_DDTree_Parameter_", Enum.GetValues<DDTreeNode.Constants.ParameterType>().Cast<object>() },
            { "Battle_Enchant_", Enum.GetValues<Constant.EnchantType>().Where(type => type != Constant.EnchantType.None).Cast<object>() },
            // The selected data drain's id (DataDrainType + 1, as the drain tree list is searched) less one.
            { "Battle_Result_GODType", Enum.GetValues<Constant.DataDrainType>().Select(type => (object)(int)type) },
            { "Label_Org_Armed", Enum.GetValues<OrganizeManager.eEquips>().Select(slot => (object)((int)slot + 1)) },
            { "Label_OneTapChat_Message_", Enumerable.Range(1, OneTap.MaxCount).Cast<object>() },
            { "Label_Quest_Boost_", served("quest_boost", "boost_type") },
            { "Label_Quest_Ranking_Category_", served("quest_ranking_rank_category", "rank_category") },
            // MenuHelper.GetQuestCategoryName has no caller.
            { "Label_Quest_Category_", new object[0] },
        };
        Assert.Empty(prefixes.Except(completions.Keys));
        keys.UnionWith(completions.SelectMany(prefix => prefix.Value.Select(value => prefix.Key + value)));
        Assert.Empty(keys.Where(key => !Localization.Exists(key)).OrderBy(key => key));
    }
}
