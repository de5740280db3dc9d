using velvoTor.Domain;
using velvoTor.Repository;

namespace velvoTor.Interface.Service
{
    /// <summary>
    /// Deletes through the repository it is given, with both keys set so that only that pair goes.
    /// </summary>
    public class tsbApplyService : ItsbApplyService
    {
        private readonly cysalinApplyRepository _repository;

        public tsbApplyService(cysalinApplyRepository pRepository)
        {
            _repository = pRepository;
        }

        public int DeleteDataByKeys(int ptsbYear, int ptsbApplyNo)
        {
            return _repository.Delete(new cysalinApply { cysalinYear = ptsbYear, cysalinApplyNo = ptsbApplyNo }, null);
        }
    }
}
