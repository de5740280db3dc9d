using velvoTor.DAT;

namespace velvoTor.Biz
{
    /// <summary>
    /// Thin pass-through to the data layer: each method creates a fresh velvoTor01 per call, so no
    /// state is kept between calls.
    /// </summary>
    public class velvoTorBase01
    {
        /// <summary>
        /// Only getSystemNo takes a connection string; the other methods leave connection choice to
        /// the data layer.
        /// </summary>
        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            velvoTor01 dat = new velvoTor01();
            return dat.getSystemNo(tmpDefault_Year, tmpConnectionTxt);
        }

        public string getWordNum(int tmpDefault_Year)
        {
            velvoTor01 dat = new velvoTor01();
            return dat.getWordNum(tmpDefault_Year);
        }

        public bool checkWordNum(int tmpDefault_Year, string tmpWordNum)
        {
            velvoTor01 dat = new velvoTor01();
            return dat.checkWordNum(tmpDefault_Year, tmpWordNum);
        }

        /// <summary>
        /// The pass flag and approving user are passed through unchanged, with no checks here.
        /// </summary>
        public void Update_cysalinPassFlag(int tmptsbYear, int tmptsbApplyNo, string cysalinPassFlag, string tmptsbPassUser)
        {
            velvoTor01 dat = new velvoTor01();
            dat.Update_cysalinPassFlag(tmptsbYear, tmptsbApplyNo, cysalinPassFlag, tmptsbPassUser);
        }
    }
}
