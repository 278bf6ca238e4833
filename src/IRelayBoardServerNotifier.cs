/*
 * Declares the callbacks a relay board server uses to report traffic blinks, client actions,
 * active-client counts and status changes.
 */
namespace RealyBoard
{
    public interface IRelayBoardServerNotifier
    {
        void BlinkTx();
        
        void BlinkRx();

        void ReportAction(string host, RelayBoardServerHandleClient.ActionToReport action);
        
        void ActiveClients(int value);

        void SetStatus(RelayBoardServer.ServerStatus status, string meassage);
    }
}
