
/*
 * Declares one call that turns an expression string into a double, with a checkConst switch. It
 * takes no Context.
 */
namespace Kingdee.K3.FIN.Contracts
{
    public interface ICalculateService
    {
        double Calculate(string strExpress, bool checkConst);
    }
}
