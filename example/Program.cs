// Runs each job once on a temporary SQLite file: dotnet run --project example -- 2026 "Road repair" "School roof"
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using AutoMapper;
using MyLibrary;
using velvoTor.Biz;
using velvoTor.Domain;
using velvoTor.Domain.DTOs;
using velvoTor.Interface.AutoMapperProfile;
using velvoTor.Interface.Service;
using velvoTor.Repository;

// GetTempFileName leaves an empty file, which SQLite opens as a new database; the schema script
// runs with this connection string passed in directly.
string connectionString = "Data Source=" + Path.GetTempFileName();
DataBaseExt.SelectQueryData(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "cysalinApply.sql")), new SqlParameter[0], connectionString);
DataBaseExt.ConnectionString = connectionString;
// The static Mapper configuration must be set up before List maps rows to DTOs.
Mapper.Initialize(cfg => cfg.AddProfile<cysalinApplyProfile>());

int year = int.Parse(args[0]);
var biz = new velvoTorBase01();
using var repository = new cysalinApplyRepository(connectionString, "Microsoft.Data.Sqlite");
foreach (string name in args.Skip(1))
{
    // Read again after each insert, so on this new database the names get 1, 2, 3 in turn.
    int no = biz.getSystemNo(year, connectionString);
    // e.g. year 2026 with getWordNum giving "1" makes "202600001".
    string wordNum = year + biz.getWordNum(year).PadLeft(5, '0');
    repository.Insert(new cysalinApply { cysalinYear = year, cysalinApplyNo = no, cysalinApplyWordNum = wordNum, cysalinTrustSubsidyName = name });
    Console.WriteLine($"Filed {year}-{no} {wordNum} {name}, number checks: {biz.checkWordNum(year, wordNum)}");
}
// Marks application 1 as passed by "reviewer"; List then shows its flag, user and time.
biz.Update_cysalinPassFlag(year, 1, "Y", "reviewer");

void List(string title)
{
    Console.WriteLine(title);
    foreach (var a in Mapper.Map<List<cysalinApplyDTO>>(repository.Select(new cysalinApply())))
        Console.WriteLine($"  {a.cysalinYear}-{a.cysalinApplyNo} {a.cysalinApplyWordNum} {a.cysalinTrustSubsidyName} review: {a.cysalinPassFlag} {a.cysalinPassUser} {a.cysalinPassDTime}");
}
List("Applications:");
// Removes application 1 only; with at least one name filed this prints 1.
Console.WriteLine($"Deleted {year}-1: {new tsbApplyService(repository).DeleteDataByKeys(year, 1)} row");
List("Left:");
