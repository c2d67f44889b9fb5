using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Dto;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service
{
    /// <summary>
    /// 灵敏度检测服务
    /// </summary>
    interface SensitivityService
    {
        int beginTest(string type, GPIBService gPIBService, GPIBService tcpService, CounterCheckParam counterCheckParam, ref SensitivityContentParam sensitivityContentParam);
    }
}
