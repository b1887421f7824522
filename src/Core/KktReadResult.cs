/*
 * The outcome of one adapter read: device, status, time of the check and readable text.
 */
namespace Dalvitix.KktMonitor.Core;

public enum KktDiagnosticStatus { Ok, NotConnected, DriverError }

public sealed class KktReadResult
{
    public KktManufacturer Manufacturer { get; init; }
    public KktDiagnosticStatus DiagnosticStatus { get; init; }
    public DateTimeOffset CheckedAt { get; init; }
    /// <summary>
    /// Starts as empty, never null.
    /// </summary>
    public string Message { get; init; } = "";
}
