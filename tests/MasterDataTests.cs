/*
 * Each test starts by bringing up the database host and creating the model tables. It then commits
 * master rows shaped like a server reply through RequestHelper.updateTables and reads them back.
 * Reads are asynchronous: a Reader is handed to a RequestHelper call, and Host.RunUntil polls
 * until the matching list field is set. The cache tests show that parsed reads can be answered
 * from MasterLinkage's memory instead of the SQLite file. The last test drops below RequestHelper
 * to SqlGenerator and SQLiteQueryHelper to read a long column back directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using Model.Master;
using Network;
using UnityEngine;
using UnityLibs;
using Xunit;

/// <summary>
/// The local master-data store in the SQLite file under persistentDataPath: the schema, rows of a
/// getMasterData reply committed through RequestHelper.updateTables, and the parsed (cached) and
/// raw reads through RequestHelper.
/// </summary>
public sealed class MasterDataTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this setup runs before each test and no test
    /// depends on rows left by another.
    /// </summary>
    public MasterDataTests()
    {
        Host.StartWithDatabase();
        // The tables must exist before Commit writes into them and before the schema check in the
        // first test reads the table list.
        ModelTables.CreateTables(true);
    }

    /// <summary>
    /// Runs after each test, in the same order as the constructor's setup for that test.
    /// </summary>
    public void Dispose()
    {
        // Lets queued database work (the tables' background reads) end before the reset.
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
    }

    [Fact]
    public void RowsCommittedFromAReplyAreReadBackParsedAndRaw()
    {
        // xUnit's Subset takes the superset first. Every table name the models declare must be
        // among the database's tables, and extra tables in the file do not fail the check.
        Assert.Subset(new HashSet<string>(Database.Instance.getTables(true, null)),
            new HashSet<string>(ModelTables.EnumerateModelsForDatabase().Select(model => model.TableName)));

        // One reply can carry several tables; both are written by a single updateTables call.
        Commit(new Dictionary<string, object>
        {
            { "constant_property", Rows(Constant("1", "ITEM_ID_CURRENCY", "1"), Constant("2", "ITEM_ID_GOLD", "2")) },
            { "result_code", Rows(ResultCodeRow("1", "E1001", "0"), ResultCodeRow("2", "E2001", "0")) },
        });
        // A later reply deletes a row it sent before.
        var deleted = Constant("2", "ITEM_ID_GOLD", "2");
        // Constant rows carry no delete_flg at first. Row 2 is stored live by the first commit and
        // only marked deleted by this second one.
        deleted["delete_flg"] = "1";
        Commit(new Dictionary<string, object> { { "constant_property", Rows(deleted) } });

        var reader = new Reader();
        // Both reads start before the wait, and each fills its own field of the same Reader, so
        // one RunUntil covers both.
        RequestHelper.GetParsedResultCodeList(reader, new[] { "1", "2" });
        RequestHelper.GetConstantPropertyList(reader, null);
        Assert.True(Host.RunUntil(() => reader.Parsed != null && reader.Raw != null));

        // Sorted by Id because the parsed list's order is not part of the check. Each string is
        // id, code and the action "1" that ResultCodeRow always sends.
        Assert.Equal(new[] { "1:E1001:1", "2:E2001:1" },
            reader.Parsed.OrderBy(row => row.Id).Select(row => $"{row.Id}:{row.ResultCodeData}:{row.Action}"));
        // Only row 1 is left: the second reply's delete flag removed row 2 from the raw answer.
        Assert.Equal(new[] { "1:ITEM_ID_CURRENCY:1" }, reader.Raw.Select(row => $"{row.Id}:{row.Name}:{row.Value}"));
    }

    [Fact]
    public void ParsedReadsAreAnsweredFromTheCacheWithoutDeletedRows()
    {
        Commit(new Dictionary<string, object> { { "result_code", Rows(ResultCodeRow("1", "E1001", "0"), ResultCodeRow("2", "E2001", "0")) } });
        // This first read is the one that leaves rows 1 and 2 in the parsed cache.
        Assert.Equal(new long[] { 1, 2 }, ReadResultCodes("1", "2"));

        // Gone from the file, still in the cache.
        Database.Instance.execute(SqlBuilder.truncate("result_code"), Database.LockType.None);
        // The same answer after the table was emptied shows this read came from memory, not from
        // the file.
        Assert.Equal(new long[] { 1, 2 }, ReadResultCodes("1", "2"));

        // A row the server flags deleted is merged into the cache and left out of its answers.
        var merged = false;
        // Replace merges the listed rows into the cached table; here row 2 arrives with delete_flg
        // "1".
        UniqueComponent<MasterLinkage>.Instance.Replace(new List<MasterLinkage.UpdateData>
        {
            new MasterLinkage.UpdateData { TableName = "result_code", Data = Rows(ResultCodeRow("2", "E2001", "1")) },
        }, () => merged = true);
        // Checked without waiting: the callback has already run by the time Replace returns here.
        Assert.True(merged);
        // Row 2 is still asked for, but as a deleted row it is left out, so only id 1 comes back.
        Assert.Equal(new long[] { 1 }, ReadResultCodes("1", "2"));
    }

    [Fact]
    public void AReadPendingWhileTheCacheIsClearedIsStillAnswered()
    {
        Commit(new Dictionary<string, object> { { "result_code", Rows(ResultCodeRow("1", "E1001", "0")) } });
        var reader = new Reader();
        RequestHelper.GetParsedResultCodeList(reader, new[] { "1" });
        // The cache is cleared after the read was started but before its answer arrived.
        UniqueComponent<MasterLinkage>.Instance.Clear();
        // The read still completes with row 1, so a Clear in between does not drop a listener that
        // is already waiting.
        Assert.True(Host.RunUntil(() => reader.Parsed != null));
        Assert.Equal(new long[] { 1 }, reader.Parsed.Select(row => row.Id));
    }

    [Fact]
    public void ConstantPropertiesAnswerByNameAfterTheMasterTablesAreLoaded()
    {
        Commit(new Dictionary<string, object>
        {
            { "constant_property", Rows(Constant("1", "ITEM_ID_CURRENCY", "1"), Constant("3", "GREETING", "hello")) },
        });

        var loaded = false;
        // The lookups below are made only after Load reports it is done.
        UniqueComponent<MasterLinkage>.Instance.Load(() => loaded = true);
        Assert.True(Host.RunUntil(() => loaded));

        // Lookup by the name column. "hello" comes back as a string and "1" as the integer 1.
        Assert.Equal("hello", Tables.ConstantProperty.Instance.GetString("GREETING"));
        Assert.Equal(1L, Tables.ConstantProperty.Instance.GetInt64("ITEM_ID_CURRENCY"));
    }

    [Fact]
    public void AnEquipmentOptionKeepsEveryTriggerTargetItLists()
    {
        // One option row whose trigger-target column lists two ids in a single comma-separated
        // string.
        Commit(new Dictionary<string, object> { { "equipment_option", Rows(new Dictionary<string, object>
        {
            { "id", "5" }, { "name", "Guard" }, { "special_skill_id", "7" }, { "special_trigering_type", "1" },
            { "special_trigering_object_id", "3,4" }, { "delete_flg", "0" },
            { "insert_date", "2016-01-01 00:00:00" }, { "update_date", "2016-01-01 00:00:00" },
        }) } });

        var reader = new Reader();
        RequestHelper.GetParsedEquipmentOptionList(reader, new[] { "5" });
        Assert.True(Host.RunUntil(() => reader.Options != null));
        // Single fails unless exactly one option came back. Its ToString gives "3,4", so both
        // targets survive, not only the first.
        Assert.Equal("3,4", Assert.Single(reader.Options).SpecialTrigeringObjectId.ToString());
    }

    [Fact]
    public void ALongColumnOfAGeneratedTableKeepsALargeIdWhole()
    {
        var db = DatabaseConnection.Instance.getConnection(Database.DatabaseName);
        // Three statements on the table "generated": create it with uid declared long, insert one
        // large value, then select every row.
        using (var create = new SQLiteQueryHelper(SqlGenerator.createInstance("generated").create(new System.Collections.Hashtable { { "uid", "long" } }).createQuery(db)))
        using (var insert = new SQLiteQueryHelper(SqlGenerator.createInstance("generated").insert(new System.Collections.Hashtable { { "uid", 9007199254740993L } }).createQuery(db)))
        using (var query = new SQLiteQueryHelper(SqlGenerator.createInstance("generated").select().createQuery(db)))
        {
            // Step runs each statement in order. The table must exist before the insert, and the
            // row before the select.
            create.Query.Step();
            insert.Query.Step();
            Assert.True(query.Query.Step());
            // 9007199254740993 is 2^53 + 1, the first integer a double cannot hold. Reading the
            // column as text shows all its digits survived, where rounding through a double would
            // give 9007199254740992.
            Assert.Equal("9007199254740993", query.Query.GetString("uid"));
        }
    }

    /// <summary>
    /// Blocks the test until updateTables reports its commit, so later reads see the rows.
    /// </summary>
    static void Commit(Dictionary<string, object> tables)
    {
        var committed = false;
        RequestHelper.updateTables(tables, () => committed = true);
        Assert.True(Host.RunUntil(() => committed));
    }

    /// <summary>
    /// Returns ids in ascending order, so callers can compare against a fixed array whatever order
    /// the parsed list has.
    /// </summary>
    static long[] ReadResultCodes(params string[] ids)
    {
        var reader = new Reader();
        RequestHelper.GetParsedResultCodeList(reader, ids);
        Assert.True(Host.RunUntil(() => reader.Parsed != null));
        return reader.Parsed.Select(row => row.Id).OrderBy(id => id).ToArray();
    }

    static List<object> Rows(params Dictionary<string, object>[] rows)
    {
        // The reply format holds each table as a List of object, so the typed rows are cast to
        // fit.
        return rows.Cast<object>().ToList();
    }

    /// <summary>A row as getMasterData sends it: every value a JSON string.</summary>
    static Dictionary<string, object> Constant(string id, string name, string value)
    {
        return new Dictionary<string, object>
        {
            { "id", id }, { "category", "item" }, { "name", name }, { "value", value }, { "memo", "" },
            { "insert_date", "2016-01-01 00:00:00" }, { "update_date", "2016-01-01 00:00:00" },
        };
    }

    /// <summary>
    /// A row flagged deleted gets a later update_date than a live row; otherwise the fields are the
    /// same for both.
    /// </summary>
    static Dictionary<string, object> ResultCodeRow(string id, string code, string deleteFlag)
    {
        return new Dictionary<string, object>
        {
            { "id", id }, { "result_code", code }, { "name", code }, { "action", "1" }, { "message_id", "0" },
            { "display_message", "message " + code }, { "memo", "" }, { "delete_flg", deleteFlag },
            { "insert_date", "2016-01-01 00:00:00" }, { "update_date", deleteFlag == "1" ? "2016-02-01 00:00:00" : "2016-01-01 00:00:00" },
        };
    }

    /// <summary>
    /// One listener for all three parsed and raw reads; a field stays null until its own callback
    /// fires.
    /// </summary>
    class Reader : IGetParsedResultCodeListListener, IGetConstantPropertyListListener, IGetParsedEquipmentOptionListListener
    {
        public List<ParsedResultCode> Parsed;
        public List<Model.Master.ConstantProperty> Raw;
        public List<ParsedEquipmentOption> Options;

        public void OnGetParsedResultCodeList(List<ParsedResultCode> list) { Parsed = list; }
        public void OnGetConstantPropertyList(List<Model.Master.ConstantProperty> list) { Raw = list; }
        public void OnGetParsedEquipmentOptionList(List<ParsedEquipmentOption> list) { Options = list; }
    }
}
