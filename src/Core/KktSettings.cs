/*
 * Picks the manufacturer's adapter and the port its driver opens.
 */
namespace Dalvitix.KktMonitor.Core;

public sealed class KktSettings
{
    public KktManufacturer Manufacturer { get; init; }
    public string Port { get; init; } = "";
}
