/*
 * Declares CounterCheckServiceImpl as a CounterCheckService; its body adds no members of its own.
 */
using Raldeza.Renvovio.RbFreqStandMeasure.tools;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Dto;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using Raldeza.Renvovio.RbFreqStandMeasure.VISA;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service.Impl
{
    class CounterCheckServiceImpl:CounterCheckService
    {
    }
}
