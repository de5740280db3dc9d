using Core.Repository;
using velvoTor.Domain;
using System;
using System.Data.Common;
using MyLibrary;


namespace velvoTor.Repository
{
     /// <summary>
     /// Each method returns only SQL text with named parameters; the base class fills in the
     /// parameters and runs the command.
     /// </summary>
     public class cysalinApplyRepository : GenericADORepository<cysalinApply>, IDisposable
    {

        /// <param name="pConnectionString">資料庫連線字串</param>
        /// <param name="pProviderName">assembly是OleDb,SqlClient,...不同資料庫的Library</param>
        public cysalinApplyRepository(string pConnectionString, string pProviderName)
            : base(pConnectionString, pProviderName)
        {

        }

        protected override string SelectSQL()
        {
            // Passing null for @cysalinYear or @cysalinApplyNo turns that filter off, so both null lists
            // every application. The newest reference number comes first.
            string SelectSQLCmd = @"
SELECT TOP 100 PERCENT *
    FROM cysalinApply A
    WHERE 1 = 1
	  AND (A.cysalinYear = @cysalinYear OR @cysalinYear IS NULL)
      AND (A.cysalinApplyNo = @cysalinApplyNo OR @cysalinApplyNo IS NULL)
    ORDER BY  A.cysalinApplyWordNum Desc
";
            return SelectSQLCmd;
        }

        protected override string SelectAnySQL(string pSELECT, string pWHERE, string pORDER)
        {
            // Only a base query; the SelectExtension call adds the caller's columns, WHERE
            // conditions and ORDER, and the default order is by reference number, descending.
            String SelectAnySQLCmd = @"
SELECT TOP 100 PERCENT *
    FROM cysalinApply A
    WHERE 1 = 1
    ORDER BY  A.cysalinApplyWordNum Desc
";
            // EXTENSION建議為原來所需要 sql, pSELECT（自訂選欄放前面）, where條件, ORDER排序
            return SelectAnySQLCmd.SelectExtension(pSELECT, pWHERE, pORDER);
        }


        protected override string InsertSQL()
        {
            // The column list and VALUES list must stay in the same order and count; adding a
            // column means adding it to both, and to UpdateSQL as well.
            string InsertSQLCmd = @"
INSERT INTO cysalinApply
    (
	  cysalinYear,
cysalinApplyNo,
cysalinKindNum,
cysalinCYSALINYear,
cysalinTrustSubsidyName,
cysalinPlanCode,
cysalinBgtYear,
cysalinBgtMonth,
cysalinBgtUnitNo,
cysalinApplyWordNum,
cysalinLastApplyWordNum,
cysalinMarkDate,
cysalinMarkUnitNo,
cysalinMarkUserNo,
cysalinWorkUnitNo,
cysalinWorkUserNo,
cysalinMoney,
cysalinMemo,
cysalinSubMemo,
cysalinCreateDTime,
cysalinCreateUser,
cysalinModifyDTime,
cysalinModifyUser,
cysalinPassFlag,
cysalinPassDTime,
cysalinPassUser,
IsTransfer,
IsInterest
	)
VALUES
    (
	 @cysalinYear,
@cysalinApplyNo,
@cysalinKindNum,
@cysalinCYSALINYear,
@cysalinTrustSubsidyName,
@cysalinPlanCode,
@cysalinBgtYear,
@cysalinBgtMonth,
@cysalinBgtUnitNo,
@cysalinApplyWordNum,
@cysalinLastApplyWordNum,
@cysalinMarkDate,
@cysalinMarkUnitNo,
@cysalinMarkUserNo,
@cysalinWorkUnitNo,
@cysalinWorkUserNo,
@cysalinMoney,
@cysalinMemo,
@cysalinSubMemo,
@cysalinCreateDTime,
@cysalinCreateUser,
@cysalinModifyDTime,
@cysalinModifyUser,
@cysalinPassFlag,
@cysalinPassDTime,
@cysalinPassUser,
@IsTransfer,
@IsInterest
	)
";
            return InsertSQLCmd;
        }



        protected override string DeleteSQL(string pWHERE)
        {
            // A parameter left null drops its filter, so with both @cysalinYear and @cysalinApplyNo null
            // this deletes every row in cysalinApply unless pWHERE narrows it.
            string DeleteSQLCmd = @"
DELETE A
    FROM cysalinApply A
    WHERE 1 = 1
	AND (A.cysalinYear = @cysalinYear OR @cysalinYear IS NULL)
AND (A.cysalinApplyNo = @cysalinApplyNo OR @cysalinApplyNo IS NULL)

";
            return DeleteSQLCmd.DeleteSqlExtension(pWHERE);
        }



        protected override string UpdateSQL(string pSET, string pWHERE)
        {
            // The WHERE keys reuse @cysalinYear and @cysalinApplyNo, the same parameters that SET assigns,
            // so a row can only be matched by its current year and number; changing either key
            // through this statement is not possible. If both parameters are null, every row is
            // updated.
            string UpdateSQLCmd = @"
UPDATE A
    SET 
		cysalinYear = @cysalinYear,
cysalinApplyNo = @cysalinApplyNo,
cysalinKindNum=@cysalinKindNum,
cysalinCYSALINYear = @cysalinCYSALINYear,
cysalinTrustSubsidyName = @cysalinTrustSubsidyName,
cysalinPlanCode = @cysalinPlanCode,
cysalinBgtYear = @cysalinBgtYear,
cysalinBgtMonth = @cysalinBgtMonth,
cysalinBgtUnitNo = @cysalinBgtUnitNo,
cysalinApplyWordNum = @cysalinApplyWordNum,
cysalinLastApplyWordNum=@cysalinLastApplyWordNum,
cysalinMarkDate = @cysalinMarkDate,
cysalinMarkUnitNo = @cysalinMarkUnitNo,
cysalinMarkUserNo = @cysalinMarkUserNo,
cysalinWorkUnitNo = @cysalinWorkUnitNo,
cysalinWorkUserNo = @cysalinWorkUserNo,
cysalinMoney = @cysalinMoney,
cysalinMemo = @cysalinMemo,
cysalinSubMemo = @cysalinSubMemo,
cysalinCreateDTime = @cysalinCreateDTime,
cysalinCreateUser = @cysalinCreateUser,
cysalinModifyDTime = @cysalinModifyDTime,
cysalinModifyUser = @cysalinModifyUser,
cysalinPassFlag = @cysalinPassFlag,
cysalinPassDTime = @cysalinPassDTime,
cysalinPassUser = @cysalinPassUser,
IsTransfer=@IsTransfer,
IsInterest=@IsInterest

    FROM cysalinApply A
    WHERE 1 = 1
	AND (A.cysalinYear = @cysalinYear OR @cysalinYear IS NULL)
AND (A.cysalinApplyNo = @cysalinApplyNo OR @cysalinApplyNo IS NULL)

";
            return UpdateSQLCmd.UpdateSqlExtension(pSET, pWHERE);
        }
    }
}
