/*
 * Checks velvoTorBase01's numbering and review helpers on a new SQLite database for each test,
 * since xUnit builds a fresh instance per test. The constructor points the static
 * DataBaseExt.ConnectionString at that database. It then seeds 2026-1 with 202600041, 2026-4 with
 * 202600007 and 2025-9 with 202500099.
 */
using System.Linq;
using AutoMapper;
using MyLibrary;
using velvoTor.Biz;
using velvoTor.Domain;
using velvoTor.Domain.DTOs;
using velvoTor.Interface.AutoMapperProfile;
using velvoTor.Repository;
using Xunit;

public class BizTests
{
    private readonly velvoTorBase01 biz = new velvoTorBase01();
    private readonly string connectionString = RepositoryTests.NewDatabase();
    private readonly cysalinApplyRepository repository;

    public BizTests()
    {
        DataBaseExt.ConnectionString = connectionString;
        repository = new cysalinApplyRepository(connectionString, "Microsoft.Data.Sqlite");
        repository.Insert(RepositoryTests.Apply(2026, 1, "202600041"));
        repository.Insert(RepositoryTests.Apply(2026, 4, "202600007"));
        repository.Insert(RepositoryTests.Apply(2025, 9, "202500099"));
    }

    private cysalinApply First() => repository.Select(RepositoryTests.Apply(2026, 1, null)).Single();

    [Fact]
    public void getWordNum_is_the_years_highest_last_five_digits_plus_one()
    {
        // 41, the last five digits of 202600041, is 2026's highest, so the result is "42"; 2024
        // has no rows and starts at "1".
        Assert.Equal(("42", "1"), (biz.getWordNum(2026), biz.getWordNum(2024)));
    }

    [Fact]
    public void checkWordNum_is_true_only_for_a_number_held_exactly_once()
    {
        Assert.True(biz.checkWordNum(2026, "202600041"));
        Assert.False(biz.checkWordNum(2026, "202600042"));
        // A second row holding the same number makes the check fail.
        repository.Insert(RepositoryTests.Apply(2026, 5, "202600041"));
        Assert.False(biz.checkWordNum(2026, "202600041"));
    }

    [Fact]
    public void getSystemNo_is_the_years_highest_number_plus_one_on_the_connection_given()
    {
        // The setting now names an empty database, yet 2026 still gives 4 + 1 = 5, so getSystemNo
        // reads the connection string it is given.
        DataBaseExt.ConnectionString = RepositoryTests.NewDatabase();
        Assert.Equal((5, 1), (biz.getSystemNo(2026, connectionString), biz.getSystemNo(2024, connectionString)));
    }

    [Fact]
    public void Update_cysalinPassFlag_sets_flag_and_user_each_time_and_the_time_once()
    {
        biz.Update_cysalinPassFlag(2026, 1, "Y", "amy");
        var first = First();
        biz.Update_cysalinPassFlag(2026, 1, "N", "bob");
        var second = First();
        Assert.Equal(("Y", "amy"), (first.cysalinPassFlag, first.cysalinPassUser));
        // The second call changes the flag and user but keeps the pass time from the first call.
        Assert.Equal(("N", "bob", first.cysalinPassDTime), (second.cysalinPassFlag, second.cysalinPassUser, second.cysalinPassDTime));
        Assert.NotNull(first.cysalinPassDTime);
    }

    [Fact]
    public void cysalinApplyProfile_maps_an_application_to_its_DTO_and_back()
    {
        // AssertConfigurationIsValid throws if any destination member is left unmapped.
        Mapper.Initialize(cfg => cfg.AddProfile<cysalinApplyProfile>());
        Mapper.AssertConfigurationIsValid();
        var back = Mapper.Map<cysalinApply>(Mapper.Map<cysalinApplyDTO>(First()));
        Assert.Equal((2026, 1, "202600041"), (back.cysalinYear, back.cysalinApplyNo, back.cysalinApplyWordNum));
    }
}
