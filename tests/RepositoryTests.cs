/*
 * Exercises cysalinApplyRepository's select, insert, update and delete on a new SQLite file for
 * each test, seeded with 2026-1, 2026-2 and 2025-1. BizTests also uses NewDatabase and Apply. A
 * null key on the entity passed to Select widens the match, so all keys null lists every row.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using MyLibrary;
using velvoTor.Domain;
using velvoTor.Interface.Service;
using velvoTor.Repository;
using Xunit;

public class RepositoryTests
{
    /// <summary>A new SQLite file made from the schema; returns its connection string.</summary>
    internal static string NewDatabase()
    {
        // GetTempFileName leaves an empty file, which SQLite opens as a new database;
        // cysalinApply.sql, read from the output folder, creates the table.
        string connectionString = "Data Source=" + Path.GetTempFileName();
        DataBaseExt.SelectQueryData(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "cysalinApply.sql")), new SqlParameter[0], connectionString);
        return connectionString;
    }

    internal static cysalinApply Apply(int? year, int? no, string wordNum) =>
        new cysalinApply { cysalinYear = year, cysalinApplyNo = no, cysalinApplyWordNum = wordNum };

    /// <summary>
    /// Field initializers run before the constructor, so the seed rows go into this instance's own
    /// database.
    /// </summary>
    private readonly cysalinApplyRepository repository = new cysalinApplyRepository(NewDatabase(), "Microsoft.Data.Sqlite");

    public RepositoryTests()
    {
        repository.Insert(Apply(2026, 1, "202600001"));
        repository.Insert(Apply(2026, 2, "202600002"));
        repository.Insert(Apply(2025, 1, "202500007"));
    }

    private string[] WordNums() => repository.Select(Apply(null, null, null)).Select(a => a.cysalinApplyWordNum).ToArray();

    [Fact]
    public void Insert_files_an_application_with_its_values()
    {
        var filed = Apply(2024, 3, "202400003");
        filed.cysalinMoney = 1234.5m;
        filed.cysalinMarkDate = new DateTime(2024, 3, 1);
        // 1 is the affected row count; the money and date values must come back unchanged through
        // Select.
        Assert.Equal(1, repository.Insert(filed));
        var stored = repository.Select(Apply(2024, null, null)).Single();
        Assert.Equal((1234.5m, new DateTime(2024, 3, 1)), (stored.cysalinMoney, stored.cysalinMarkDate));
    }

    [Fact]
    public void Select_with_null_keys_lists_all_newest_first_and_finds_one_by_both_keys()
    {
        Assert.Equal(new[] { "202600002", "202600001", "202500007" }, WordNums());
        Assert.Equal("202500007", repository.Select(Apply(2025, 1, null)).Single().cysalinApplyWordNum);
    }

    [Fact]
    public void SelectAny_takes_the_callers_columns_condition_and_order()
    {
        var table = repository.SelectAny(Apply(2026, null, null), "A.cysalinApplyNo * 10 AS Tenfold", "A.cysalinYear = @cysalinYear", "A.cysalinApplyNo");
        // SQLite returns an integer product as a long, hence 10L and 20L, in application-number
        // order.
        Assert.Equal(new object[] { 10L, 20L }, table.Select().Select(r => r[0]));
        // With no extra parts all three rows come back, so the 2026 on the entity filters nothing
        // unless a condition uses it.
        Assert.Equal(3, repository.SelectAny(Apply(2026, null, null), null, null, null).Rows.Count);
    }

    [Fact]
    public void Update_with_an_extra_set_changes_only_that_row()
    {
        Assert.Equal(1, repository.Update(Apply(2026, 1, "202600009"), "cysalinMemo = 'reviewed'", null));
        var rows = repository.Select(Apply(null, null, null));
        // The updated row is expected first, ahead of 2026-2, so this listing is not ordered by
        // application number.
        Assert.Equal(("202600009", "reviewed"), (rows[0].cysalinApplyWordNum, rows[0].cysalinMemo));
        Assert.Equal(new[] { "202600002", null, "202500007", null }, rows.Skip(1).SelectMany(a => new[] { a.cysalinApplyWordNum, a.cysalinMemo }));
    }

    [Fact]
    public void Delete_with_keys_and_an_extra_condition_removes_only_what_all_match()
    {
        // The keys match 2026-1, but its number is 202600001 and the extra condition must also
        // hold, so nothing is deleted.
        Assert.Equal(0, repository.Delete(Apply(2026, 1, "202600002"), "A.cysalinApplyWordNum = @cysalinApplyWordNum"));
        Assert.Equal(1, repository.Delete(Apply(2026, 1, "202600001"), "A.cysalinApplyWordNum = @cysalinApplyWordNum"));
        Assert.Equal(new[] { "202600002", "202500007" }, WordNums());
    }

    [Fact]
    public void DeleteDataByKeys_removes_only_that_pair()
    {
        Assert.Equal(1, new tsbApplyService(repository).DeleteDataByKeys(2026, 1));
        Assert.Equal(new[] { "202600002", "202500007" }, WordNums());
    }
}
