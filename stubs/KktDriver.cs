// Stand-in for the KKT devices and their vendors' drivers: the KKT on a port is a text file at
// that path, holding its model and serial number on two lines.
namespace Dalvitix.KktMonitor.Drivers;

public sealed class KktDriver(string port)
{
    public string Model { get; private set; } = "";
    public string SerialNumber { get; private set; } = "";

    public bool Connect()
    {
        var lines = File.Exists(port) ? File.ReadAllLines(port) : [];
        if (lines.Length < 2) return false;
        (Model, SerialNumber) = (lines[0], lines[1]);
        return true;
    }
}
