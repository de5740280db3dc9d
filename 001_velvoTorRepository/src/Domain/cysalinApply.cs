/*
 * Holds one application row, keyed by cysalinYear together with cysalinApplyNo, since the delete
 * service matches on exactly those two. Every value-type property is nullable, so a column that is
 * never set stays null. The tests and the example fill only a few properties and expect null keys
 * to widen a Select to every row. Update_cysalinPassFlag is seen setting the three cysalinPass
 * properties.
 */
using System;

namespace velvoTor.Domain
{
    /// <summary>
    /// One row of cysalinApply; the properties carry the column names that the repository's SQL uses.
    /// </summary>
    public class cysalinApply
    {
        public int? cysalinYear { get; set; }
        public int? cysalinApplyNo { get; set; }
        public string cysalinKindNum { get; set; }
        public int? cysalinCYSALINYear { get; set; }
        public string cysalinTrustSubsidyName { get; set; }
        public string cysalinPlanCode { get; set; }
        public int? cysalinBgtYear { get; set; }
        public int? cysalinBgtMonth { get; set; }
        public string cysalinBgtUnitNo { get; set; }
        /// <summary>
        /// In the example this is the year followed by a zero-padded five-digit number, e.g. 2026
        /// and "41" give "202600041".
        /// </summary>
        public string cysalinApplyWordNum { get; set; }
        public string cysalinLastApplyWordNum { get; set; }
        public DateTime? cysalinMarkDate { get; set; }
        public string cysalinMarkUnitNo { get; set; }
        public string cysalinMarkUserNo { get; set; }
        public string cysalinWorkUnitNo { get; set; }
        public string cysalinWorkUserNo { get; set; }
        public decimal? cysalinMoney { get; set; }
        public string cysalinMemo { get; set; }
        public string cysalinSubMemo { get; set; }
        public DateTime? cysalinCreateDTime { get; set; }
        public string cysalinCreateUser { get; set; }
        public DateTime? cysalinModifyDTime { get; set; }
        public string cysalinModifyUser { get; set; }
        public string cysalinPassFlag { get; set; }
        public DateTime? cysalinPassDTime { get; set; }
        public string cysalinPassUser { get; set; }
        public bool? IsTransfer { get; set; }
        public bool? IsInterest { get; set; }
    }
}
