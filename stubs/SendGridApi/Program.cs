// Stand-in for the SendGrid v3 service. Start it with:
// dotnet run --project stubs/SendGridApi -- --urls http://127.0.0.1:5080 --api-key <key> --outbox <folder> [--dns <file>] [--parse-settings <file>]
using SendGridApi;

var builder = WebApplication.CreateBuilder(args);
var options = new StandInOptions(builder.Configuration["api-key"], builder.Configuration["outbox"],
    builder.Configuration["dns"], builder.Configuration["parse-settings"]);
await StandIn.Build(builder, options).RunAsync();
