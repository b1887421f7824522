/*
 * Reads one JSON request from standard input, picks an adapter by the request's manufacturer, runs
 * a probe or a read, and writes one JSON response to standard output. Any failure is still
 * answered in JSON, as a read result carrying the exception message, with exit code 2 instead of
 * 0.
 */
using System.IO;
using System.Text;
using System.Text.Json;
using Dalvitix.KktMonitor.Core;
using Dalvitix.KktMonitor.Drivers;

namespace Dalvitix.KktMonitor.AdapterHost;

internal static class Program
{
    [STAThread]
    private static int Main()
    {
        Console.InputEncoding = Encoding.UTF8;
        // Passing false omits the byte order mark, so the output starts with the JSON itself.
        Console.OutputEncoding = new UTF8Encoding(false);

        // Declared outside the try block so the catch block can reuse the manufacturer once
        // parsing succeeded.
        AdapterRequest? request = null;

        try
        {
            // ReadToEnd returns only after standard input is closed.
            var input = Console.In.ReadToEnd();
            request = JsonSerializer.Deserialize<AdapterRequest>(input, JsonProtocol.Options)
                      ?? throw new InvalidDataException("Получен пустой запрос адаптера.");

            IKktAdapter adapter = request.Settings.Manufacturer switch
            {
                KktManufacturer.Atol => new AtolAdapter(),
                KktManufacturer.Poscenter => new PoscenterAdapter(),
                _ => throw new ArgumentOutOfRangeException()
            };
            var response = request.Operation switch
            {
                AdapterOperation.Probe => new AdapterResponse
                {
                    Probe = adapter.Probe(request.Settings)
                },
                AdapterOperation.Read => new AdapterResponse
                {
                    Result = adapter.Read(request.Settings)
                },
                _ => throw new ArgumentOutOfRangeException()
            };

            Console.Out.Write(JsonSerializer.Serialize(response, JsonProtocol.Options));
            return 0;
        }
        catch (Exception exception)
        {
            // When the request never parsed, Atol is reported as the manufacturer.
            var manufacturer = request?.Settings.Manufacturer ?? KktManufacturer.Atol;
            var errorResult = new KktReadResult
            {
                Manufacturer = manufacturer,
                DiagnosticStatus = KktDiagnosticStatus.DriverError,
                CheckedAt = DateTimeOffset.Now,
                Message = exception.Message
            };

            Console.Out.Write(JsonSerializer.Serialize(
                new AdapterResponse { Result = errorResult },
                JsonProtocol.Options));
            return 2;
        }
    }
}
