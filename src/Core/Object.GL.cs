/*
 * Declares the account distribution, filter, source-aim, available-account and book distribution
 * types of the GL namespace, none with members.
 */
namespace Kingdee.K3.FIN.Core.Object.GL
{
    public class AccountDistTypeObject
    {
    }

    public class AccountFilterObject
    {
    }

    public class AcctSourceAimObject
    {
    }

    public class AvailableAcctObject
    {
    }

    public class BookAcctDistObject
    {
    }
}
