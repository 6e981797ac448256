/*
 * Declares one call returning three-string tuples for an accounting system, org, policy, year and
 * period, along with a form id, account books and two switches.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.Contracts
{
    public interface IBuildVoucherCBService
    {
        List<Tuple<string, string, string>> GetReplaceTempTable(Context ctx, long acntSystemId, long acntOrgId, long acntPolicyId, int selectYear, int selectPeriod, string fromId, bool isLinkQuery, List<DynamicObject> accountBooks, bool isSelectFEntity);
    }
}
