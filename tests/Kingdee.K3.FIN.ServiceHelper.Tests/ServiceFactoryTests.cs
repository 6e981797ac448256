/*
 * Checks how contract service helpers handle a failing call and when they answer without
 * contacting the application server, judged by what AppServer records.
 */
using System;
using Kingdee.BOS;
using Kingdee.BOS.ServiceHelper;
using Kingdee.K3.FIN.Contracts;
using Xunit;

namespace Kingdee.K3.FIN.ServiceHelper.Tests
{
    /// <summary>
    /// Opening and closing the contract services, and the helpers that open none.
    /// </summary>
    public class ServiceFactoryTests : HostTest
    {
        [Fact]
        public void AThrowingContractMethodReachesTheCallerAndTheConnectionIsStillClosed()
        {
            // The message carries argument 1, so the text the caller sees shows the exception came
            // from the answer unchanged.
            AppServer.Answer<ICommonService>("GetEnumDic", a => throw new TimeoutException("server busy: " + a[1]));
            TimeoutException thrown = Assert.Throws<TimeoutException>(() => CommonServiceHelper.GetEnumDic(ctx, "FIN_Enum"));
            Assert.Equal("server busy: FIN_Enum", thrown.Message);
            // Exactly one call is recorded, and it is closed even though it threw.
            Assert.True(Assert.Single(AppServer.Calls).Closed);
        }

        [Fact]
        public void ScmBillsForABlankKeyAreNullAndOpenNoConnection()
        {
            // A key of only spaces counts as blank.
            Assert.Null(CommonServiceHelper.GetSCMBills(ctx, "  "));
            Assert.Empty(AppServer.Calls);
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(null, false)]
        public void SmsOnBankSubmitFollowsTheOrganizationsParameter(bool? stored, bool expected)
        {
            // Organization 9001 never has this parameter stored, so the null case reads a value
            // that was never written and expects false.
            long orgId = stored == null ? 9001 : 9002;
            if (stored != null)
            {
                SystemParameterServiceHelper.SetParamter(ctx, orgId, 0, "WB_SystemProfile", "SendSubmitBank", 0, stored.Value);
            }
            Assert.Equal(expected, WBOpenServiceHelper.GetSendSMSForSubmitBank(ctx, orgId));
        }
    }
}
