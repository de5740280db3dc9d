/*
 * Service contract for deleting data by the ptsbYear and ptsbApplyNo keys.
 */
using velvoTor.Domain.DTOs;

namespace velvoTor.Interface.Service
{
    public interface ItsbApplyService
    {
        int DeleteDataByKeys(int ptsbYear, int ptsbApplyNo);
    }
}
