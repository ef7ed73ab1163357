// The battle debug tools (BattleDevelopViewer drawing BattleDevelopTools' enemy skill
// tool on the developer tool widgets).
using System.Collections.Generic;
using System.Reflection;
using Bellero.DeveloperTools;
using Next;
using UnityEngine;
using Xunit;

public class DebugToolTests
{
    /// <summary>
    /// With the enemy skill view chosen, the viewer builds the tool's widget tree once and draws
    /// it on each GUI event: the rows of each section are painted beside its header, a section's
    /// own sub-sections only while it is expanded. Another view hides the tool.
    /// </summary>
    [Fact]
    public void ViewerDrawsTheEnemySkillToolOnItsWidgets()
    {
        Host.Start();
        var errors = new List<string>();
        Application.RegisterLogCallback((condition, stackTrace, type) =>
        {
            if (type == LogType.Error || type == LogType.Exception) errors.Add(condition);
        });
        BattleDevelopTools.Common.debugViewType = BattleDevelopTools.Common.DebugViewType.EnemySkillView;
        var viewer = Host.Add("DevelopViewer", typeof(BattleDevelopViewer));
        try
        {
            viewer.SendMessage("OnGUI");
            var tool = (BattleDevelopTools.EnemyScheduler.WidgetTool)typeof(BattleDevelopViewer)
                .GetField("EnemyScheduleWidgetTool", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer.GetComponent<BattleDevelopViewer>());
            IWidget root = tool.Root;
            Assert.True(tool.IsEnable);
            Assert.True(root.IsEnabled);
            Assert.True(root.IsExpanded);

            int rows = 0, hidden = 0;
            root["スキル"] = Widget.Create(paint: _ => rows++);
            root["スキル"]["詳細"] = Widget.Create(paint: _ => hidden++);
            viewer.SendMessage("OnGUI");
            Assert.Same(root, tool.Root);
            Assert.Equal(1, rows);
            Assert.Equal(0, hidden);
            root["スキル"].IsExpanded = true;
            viewer.SendMessage("OnGUI");
            Assert.Equal(2, rows);
            Assert.Equal(1, hidden);

            BattleDevelopTools.Common.debugViewType = BattleDevelopTools.Common.DebugViewType.None;
            viewer.SendMessage("OnGUI");
            Assert.False(tool.IsEnable);
            Assert.Equal(2, rows);
            Assert.Empty(errors);

            BattleDevelopViewer.SetDebugFontSize(20);
            Assert.Equal(20, BattleDevelopViewer.GetDebugFontSize());
        }
        finally
        {
            BattleDevelopTools.Common.debugViewType = BattleDevelopTools.Common.DebugViewType.None;
            PlayerLoop.Reset();
        }
    }
}
