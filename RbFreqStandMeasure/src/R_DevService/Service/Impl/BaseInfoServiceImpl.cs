/*
 * Builds and returns a new BaseStateDto whose three parts are left unset; if an exception is
 * raised, it logs the message with the declaring type and returns null instead, so callers must
 * handle null.
 */
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Dto;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service.Impl
{
    class BaseInfoServiceImpl
    {
        public BaseStateDto getBaseStateDto()
        {
            BaseStateDto state = new BaseStateDto();
            try
            {
                
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, " getBaseStateDto: " + ex.Message);
                state = null;
            }
            return state;
        }
    }
}
