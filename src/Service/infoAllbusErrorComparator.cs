/*
 * Two error entries count as equal when their texts match exactly (ordinal and case-sensitive), so
 * repeated messages collapse in Distinct or a set. Two null texts are equal and hash to 0.
 */
using System.Collections.Generic;
using WelneDor.SecuTrade.Model;

namespace WelneDor.SecuTrade.Service
{
    /// <summary>
    /// 全业务异常信息比较：错误信息相同即视为同一条
    /// </summary>
    public class infoAllbusErrorComparator : IEqualityComparer<info_allbuserror>
    {
        public bool Equals(info_allbuserror x, info_allbuserror y)
        {
            return string.Equals(x.errorInfo, y.errorInfo);
        }

        public int GetHashCode(info_allbuserror obj)
        {
            return obj.errorInfo == null ? 0 : obj.errorInfo.GetHashCode();
        }
    }
}
