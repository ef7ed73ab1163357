using System;
using System.IO;
using System.Linq;
using Next;
using UnityEngine;
using Xunit;

/// <summary>Rules of the town's data: the find places' CSV and the actions' display names.</summary>
public class TownRuleTests
{
    /// <summary>Lines without exactly five fields (a blank line, a header, an extra field) are skipped.</summary>
    [Fact]
    public void PlacementDataKeepsOnlyLinesOfFiveFields()
    {
        string folder = Path.Combine(Path.GetTempPath(), "PlacementData-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "Data", "Town"));
        File.WriteAllText(Path.Combine(folder, "Data", "Town", "PlacementData.csv"),
            "id,category,x,y,z,memo\n1,0,1.5,0,-2\n\n2,6,3,0,4,extra\n# places\n3,6,-1,0.5,7\n");
        Resources.AddSearchPath(folder);

        var places = PlacementPointData.LoadPlacementData();

        Assert.Equal(new[] { "1 Item_Small (1.5, 0, -2)", "3 Item_Large (-1, 0.5, 7)" },
            places.Select(place => $"{place.Id} {place.Category} ({place.Position.x}, {place.Position.y}, {place.Position.z})"));
    }

    /// <summary>The names are read by the enum's value: each value has its own name.</summary>
    [Fact]
    public void EveryPurposeTypeHasItsDisplayName()
    {
        var displayName = typeof(ActionData).Assembly.GetType("Next.PurposeTypeExt").GetMethod("DisplayName");
        foreach (ActionData.PurposeType type in Enum.GetValues(typeof(ActionData.PurposeType)))
        {
            Assert.Equal(type == ActionData.PurposeType.None ? "" : type.ToString(), displayName.Invoke(null, new object[] { type }));
        }
    }
}
