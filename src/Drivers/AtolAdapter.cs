/*
 * Reports an Atol device's status by trying a KktDriver connection on the configured port.
 */
using Dalvitix.KktMonitor.Core;

namespace Dalvitix.KktMonitor.Drivers;

public sealed class AtolAdapter : IKktAdapter
{
    public bool Probe(KktSettings settings) => new KktDriver(settings.Port).Connect();

    public KktReadResult Read(KktSettings settings)
    {
        var driver = new KktDriver(settings.Port);
        var connected = driver.Connect();
        // Connect fills Model and SerialNumber, so the message can use them only after a
        // successful connection.
        return new KktReadResult
        {
            Manufacturer = KktManufacturer.Atol,
            DiagnosticStatus = connected ? KktDiagnosticStatus.Ok : KktDiagnosticStatus.NotConnected,
            CheckedAt = DateTimeOffset.Now,
            Message = connected ? $"{driver.Model} № {driver.SerialNumber}" : "Нет связи с ККТ."
        };
    }
}
