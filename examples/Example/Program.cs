// A short example of the PeltaZa libraries: an entity's relations and indexes, an enum's description
// and a week's Monday, then a sub-user and a mail through SendGrid (here the stand-in, stubs/SendGridApi).
// Usage: dotnet run --project examples/Example -- <address of the SendGrid service> <api key>
using System.ComponentModel;
using PeltaZa.Common.Model.Helper;
using PeltaZa.Common.Model.Model;
using PeltaZa.Common.SendGrid.Helper;
using PeltaZa.Common.SendGrid.Model.SubUser;
using PeltaZa.Common.SendGrid.Model.VisualObject;
using PeltaZa.Common.SendGrid.UnitOfWork;

// The program needs both the service address and the key; with fewer arguments it prints the usage
// and exits with code 1.
if (args.Length < 2)
{
    Console.WriteLine("Usage: dotnet run --project examples/Example -- <address of the SendGrid service> <api key>");
    return 1;
}

var contact = new Contact();
// Each dictionary entry pairs a related entity type with its relations, and each relation prints
// its property links as parent = child.
foreach (var (related, relations) in contact.GetRelations())
    foreach (var relation in relations)
        Console.WriteLine($"Relation to {related.Name} ({relation.RelationType}): " + string.Join(", ", relation.PropertyLinks.Select(l => $"{l.ParentProperty} = {l.ChildProperty}")));
foreach (var index in contact.GetIndexes())
    Console.WriteLine($"Index ({index.IndexType}): {string.Join(", ", index.Properties)}");
Console.WriteLine($"Description of {Channel.Mail}: {Channel.Mail.GetDescription()}");
// Under ISO 8601, week 1 is the week that holds 4 January, and in 2021 that day is a Monday, so
// week 1 starts on 2021-01-04.
Console.WriteLine($"Monday of week 1 of 2021: {WeekHelper.FirstDateOfWeekIso8601(2021, 1):yyyy-MM-dd}");

var manager = new SendGridManager();
SendGridSettings.SetApi(args[0], "v3");
SendGridSettings.ApiKey = args[1];

// The time suffix changes the name each second, because the service refuses a username that
// already exists. On failure the result message is printed instead of the name.
var created = await manager.SubUser.CreateAsync(new SubUserCreateRequest { UserName = $"example-{DateTime.UtcNow:HHmmss}", Email = "team@example.com", Password = "secret" });
Console.WriteLine($"Sub-user created: {created.IsSuccess} {created.Data?.UserName ?? created.Message}");
var subUsers = await manager.SubUser.GetAllAsync(new SubUserListRequest { Limit = 10 });
Console.WriteLine($"Sub-users listed: {subUsers.IsSuccess} {string.Join(", ", subUsers.Data.Select(s => s.UserName))}");
var sent = await manager.Mail.SendAsync(new VoMailData
{
    EmailId = 1, Owner = "example", From = new VoEmailAddress { Email = "shop@example.com", Name = "Shop" },
    To = new() { new VoEmailAddress { Email = "customer@example.com" } }, Cc = new(), Bcc = new(),
    Subject = "Hello", Body = "<p>Hello from the example.</p>", Attachments = new()
});
// The message id comes from the X-Message-Id header of the accepted answer; on failure the result
// message is printed instead.
Console.WriteLine($"Mail sent: {sent.IsSuccess} {(sent.IsSuccess ? "message id " + sent.Data.Headers.GetValues("X-Message-Id").First() : sent.Message)}");
// The exit code reports only the mail: 0 when it was accepted, and 1 otherwise.
return sent.IsSuccess ? 0 : 1;

/// <summary>
/// A contact of a consuming program: it declares its relations and indexes with the builders.
/// </summary>
class Contact : ContactBase
{
    public int CustomerId { get; set; }

    public override Dictionary<Type, List<Relation>> GetRelations()
    {
        var builder = new RelationBuilder<Contact>();
        // This declares Country as related through ProfessionalCountryId, which the loop at the
        // top of the program prints.
        builder.AddLogicalForeignKey<Country>(c => c.ProfessionalCountryId);
        return builder.RelationDictionary;
    }

    public override List<EFIndex> GetIndexes()
    {
        var builder = new IndexBuilder<Contact>();
        // The unique index covers Code and CustomerId together, so one code may repeat across
        // customers but not within one customer.
        builder.AddUniqueIndex(c => new { c.Code, c.CustomerId });
        return builder.IndexList;
    }

    public override List<TranslatedField> GetTranslatedFields() => new();
}

class Country : CountryBase
{
    public override Dictionary<Type, List<Relation>> GetRelations() => new();
    public override List<EFIndex> GetIndexes() => new();
    public override List<TranslatedField> GetTranslatedFields() => new();
}

enum Channel
{
    [Description("E-mail")] Mail,
    [Description("Phone call")] Phone
}
