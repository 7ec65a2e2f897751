// Stands in for the ERICEC library, which no registry serves (see README.md).
using System;
using ERICEC.Entities;
using ERICEC.Entities.EventArgs;

namespace ERICEC.Abstracts
{
    public delegate void LicenseFileUpdatedEventHandler(object sender, System.EventArgs e);

    public interface ICounterflowCalculator
    {
        ICounterflowLicenseProvider LicenseProvider { get; }

        event EventHandler<MessageSentEventArgs> OnMessageSent;

        ERICounterflowMResultData Calculate(ERICounterflowInputData input, out ERICounterflowOperationMessage message);
    }

    public interface ICounterflowLicenseProvider
    {
        event LicenseFileUpdatedEventHandler OnLicenseFileUpdated;

        LicenseInfo Load(string fileName, out ERICounterflowOperationMessage message);
    }
}
