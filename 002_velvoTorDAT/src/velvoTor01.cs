using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace velvoTor.DAT
{
    /// <summary>
    /// Queries the cysalinApply table, keyed by year and application number.
    /// </summary>
    public class velvoTor01
    {
        /// <summary>
        /// 取得 文號
        /// </summary>
        public string getWordNum(int tmpDefault_Year)
        {
            // Takes the highest last five characters of this year's numbers plus one, or 1 when
            // the year has no rows; e.g. a maximum ending "00042" gives 43, returned without
            // leading zeros.
            string tmpSQL = "SELECT ISNULL( max(right(A.cysalinApplyWordNum,5)),0)+1   as  WordNum   FROM [dbo].[cysalinApply] as A  WHERE  A.cysalinYear=@cysalinYear";
            SqlParameter[] pars;
            pars = new[] {   
                new SqlParameter("@cysalinYear",tmpDefault_Year) 
            };
            DataTable dt = MyLibrary.DataBaseExt.SelectQueryData(tmpSQL, pars);
            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// 取得 系統編號: the year's highest application number plus one, on the connection given
        /// </summary>
        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            string tmpSQL = "SELECT ISNULL( max(A.cysalinApplyNo),0)+1   as  SystemNo   FROM [dbo].[cysalinApply] as A  WHERE  A.cysalinYear=@cysalinYear";
            SqlParameter[] pars;
            pars = new[] {
                new SqlParameter("@cysalinYear",tmpDefault_Year)
            };
            DataTable dt = MyLibrary.DataBaseExt.SelectQueryData(tmpSQL, pars, tmpConnectionTxt);
            return int.Parse(dt.Rows[0][0].ToString());
        }

        /// <summary>
        /// 檢查文號
        /// </summary>
        /// <param name="tmpDefault_Year"></param>
        /// <param name="tmpWordNum"></param>
        public bool checkWordNum(
        int tmpDefault_Year,
            string tmpWordNum
            )
        {
            string tmpSQL = @"select COUNT(*) from cysalinApply as A

WHERE A.cysalinYear=@cysalinYear AND A.cysalinApplyWordNum=@cysalinApplyWordNum ";
            SqlParameter[] pars;
            pars = new[] {   
                new SqlParameter("@cysalinYear",tmpDefault_Year) ,   new SqlParameter("@cysalinApplyWordNum",tmpWordNum) 
            };
            DataTable dt = MyLibrary.DataBaseExt.SelectQueryData(tmpSQL, pars);
            // Only a count of exactly one returns true; zero, or two or more rows with the same
            // number, return false.
            if (dt.Rows[0][0].ToString() == "1")
            {
                return true;
            }
            else
            {
                return false;
            }



        }


        /// <summary>
        /// 更新-- 系統自動檢查結果
        /// </summary>
        /// <param name="tmptsbYear"></param>
        /// <param name="tmptsbApplyNo"></param>
        /// <param name="cysalinPassFlag"></param>
        /// <param name="tmptsbPassUser"></param>
        public void Update_cysalinPassFlag(
        int tmptsbYear,
        int tmptsbApplyNo,
            string cysalinPassFlag,
            string tmptsbPassUser
            )
        {

            // The review time is set only when cysalinPassDTime is null or equal to the empty string;
            // once stamped, later updates keep it, while the flag and user are overwritten every
            // time.
            string tmpSQL = @"
   UPDATE cysalinApply SET 
  cysalinPassFlag=@cysalinPassFlag

--第一次為空值，就塞時間，如果有值就略過
, cysalinPassDTime =  CASE   WHEN  ISNULL(cysalinPassDTime,'') = ''  THEN GETDATE() ELSE  cysalinPassDTime  END 

, cysalinPassUser= @cysalinPassUser

WHERE 
    cysalinYear=@cysalinYear
AND cysalinApplyNo= @cysalinApplyNo ";

            SqlParameter[] pars;
            pars = new[] {   
                new SqlParameter("@cysalinYear",tmptsbYear) ,
                new SqlParameter("@cysalinApplyNo",tmptsbApplyNo) ,
                new SqlParameter("@cysalinPassFlag",cysalinPassFlag),
                new SqlParameter("@cysalinPassUser",tmptsbPassUser)
            };
            // The returned table is not used; the statement is run for its update alone.
            MyLibrary.DataBaseExt.SelectQueryData(tmpSQL, pars);
        }




    }





}
