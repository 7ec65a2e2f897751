// Stands in for the ERICEC library, which no registry serves. It can verify no licence, so it
// refuses every one and calculates nothing (see README.md).
using System;
using ERICEC.Abstracts;
using ERICEC.Entities;
using ERICEC.Entities.EventArgs;

namespace ERICEC
{
    public class ERICounterflowPlatformBuilder
    {
        public ICounterflowCalculator Build() => new CounterflowCalculator();
    }

    internal class CounterflowCalculator : ICounterflowCalculator
    {
        public ICounterflowLicenseProvider LicenseProvider { get; } = new LicenseProvider();

        public event EventHandler<MessageSentEventArgs> OnMessageSent;

        // No valid licence is ever loaded, so every calculation is refused.
        public ERICounterflowMResultData Calculate(ERICounterflowInputData input, out ERICounterflowOperationMessage message)
        {
            message = ERICounterflowOperationMessage.LicenseRefused;
            OnMessageSent?.Invoke(this, new MessageSentEventArgs(message));
            return null;
        }
    }

    internal class LicenseProvider : ICounterflowLicenseProvider
    {
        // No licence file is ever taken, so none is updated and handlers are not kept.
        public event LicenseFileUpdatedEventHandler OnLicenseFileUpdated { add { } remove { } }

        // Whatever file is there, the licence is refused: expired, no holder, default dates.
        public LicenseInfo Load(string fileName, out ERICounterflowOperationMessage message)
        {
            message = ERICounterflowOperationMessage.LicenseRefused;
            return new LicenseInfo();
        }
    }
}
