using System.Text.Json;
using System.Text.Json.Serialization;

namespace Dalvitix.KktMonitor.Core;

public enum AdapterOperation { Probe, Read }

public sealed class AdapterRequest
{
    public AdapterOperation Operation { get; init; }

    // Never null: Program.cs reads Settings.Manufacturer.
    public KktSettings Settings { get; init; } = new();
}

public sealed class AdapterResponse
{
    public bool? Probe { get; init; }
    public KktReadResult? Result { get; init; }
}

public static class JsonProtocol
{
    // The monitor sends and reads enums by their names.
    public static readonly JsonSerializerOptions Options = new(JsonSerializerDefaults.Web)
    {
        Converters = { new JsonStringEnumConverter() }
    };
}
