// Stands in for the ERICEC library, which no registry serves (see README.md).
using ERICEC.Entities;

namespace ERICEC.Entities.EventArgs
{
    public class MessageSentEventArgs : System.EventArgs
    {
        public MessageSentEventArgs(ERICounterflowOperationMessage result) => Result = result;

        public ERICounterflowOperationMessage Result { get; }
    }
}
