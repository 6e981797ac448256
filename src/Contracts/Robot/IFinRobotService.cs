/*
 * Declares a typed read and a typed write of a robot parameter, kept per user ID and code.
 */
using Kingdee.BOS;

namespace Kingdee.K3.FIN.Contracts.Robot
{
    public interface IFinRobotService
    {
        T GetRobotPara<T>(Context ctx, long userId, string code);
        void InsertRobotPara<T>(Context ctx, long userId, string code, T robotPara);
    }
}
