// Stand-in for the mail server rPlanControl sends through: an SMTP server on 127.0.0.1:2525
// (first argument: the port) that writes each message it receives as a .eml file into a folder
// (second argument, default "mail").
using System;
using System.Buffers;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using SmtpServer;
using SmtpServer.Protocol;
using SmtpServer.Storage;

int port = args.Length > 0 ? int.Parse(args[0]) : 2525;
string folder = Path.GetFullPath(args.Length > 1 ? args[1] : "mail");
Directory.CreateDirectory(folder);

var options = new SmtpServerOptionsBuilder()
    .ServerName("localhost")
    .Endpoint(builder => builder.Endpoint(new IPEndPoint(IPAddress.Loopback, port)))
    .Build();
var services = new SmtpServer.ComponentModel.ServiceProvider();
services.Add(new EmlFolderStore(folder));

Console.WriteLine($"SmtpSink: 127.0.0.1:{port} -> {folder}");
await new SmtpServer.SmtpServer(options, services).StartAsync(CancellationToken.None);

internal class EmlFolderStore : MessageStore
{
    private readonly string _folder;

    public EmlFolderStore(string folder)
    {
        _folder = folder;
    }

    public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
    {
        string name = Path.Combine(_folder, $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Guid.NewGuid():N}.eml");
        await using var file = File.Create(name);
        foreach (ReadOnlyMemory<byte> segment in buffer)
        {
            await file.WriteAsync(segment, cancellationToken);
        }
        Console.WriteLine($"SmtpSink: {name}");
        return SmtpResponse.Ok;
    }
}
