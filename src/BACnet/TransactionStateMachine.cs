/*
 * Holds one transaction's current state, which starts as IDLE, plus a retry count.
 */
namespace BACnet
{
    class TransactionStateMachine
    {
        public enum TSMState
        {
            IDLE,
            AWAIT_CONFIRMATION,
            AWAIT_RESPONSE
        }

        private TSMState State = TSMState.IDLE;
        private int RetryCount;
    }
}
