using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using PeltaZa.Common.SendGrid.Helper;
using PeltaZa.Common.SendGrid.Model.ApiKey;
using PeltaZa.Common.SendGrid.Model.CNameRecord;
using PeltaZa.Common.SendGrid.Model.DomainAuthentication;
using PeltaZa.Common.SendGrid.Model.LinkBranding;
using PeltaZa.Common.SendGrid.Model.SubUser;
using Xunit;

namespace PeltaZa.Tests.SendGrid
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another and gives them the same collection
    /// fixture instance.
    /// </summary>
    [Collection(SendGridCollection.Name)]
    public class AccountTests
    {
        private readonly StandInFixture standIn;

        public AccountTests(StandInFixture standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public async Task ApiKeysAreCreatedListedRenamedAndDeleted()
        {
            var keys = standIn.NewManager().ApiKeyService;

            var created = await keys.CreateAsync(new ApiKeyCreateRequest { Name = "ci", Scopes = new List<string> { "mail.send" } });
            Assert.StartsWith("SG.", created.Data.ApiKey);
            var id = created.Data.ApiKeyId;
            Assert.Contains((await keys.GetAllAsync(new ApiKeyListRequest { Limit = 10 })).Data.Result, k => k.ApiKeyId == id);
            Assert.Equal(new[] { "mail.send" }, (await keys.GetAsync(id)).Data.Result.Single().Scopes);

            Assert.Equal("ci-renamed", (await keys.UpdateAsync(id, new ApiKeyUpdateRequest { Name = "ci-renamed" })).Data.Name);
            Assert.Equal("ci-renamed", (await keys.GetAsync(id)).Data.Result.Single().Name);
            Assert.True((await keys.DeleteAsync(id)).IsSuccess);
            // After deletion, GetAsync throws HttpRequestException. CreateAsync, by contrast,
            // reports a failure through IsSuccess and Message, as the refused call below shows.
            await Assert.ThrowsAsync<HttpRequestException>(() => keys.GetAsync(id));

            SendGridSettings.ApiKey = "never-issued";
            var refused = await keys.CreateAsync(new ApiKeyCreateRequest { Name = "intruder" });
            Assert.False(refused.IsSuccess);
            Assert.Contains("authorization required", refused.Message);
        }

        [Fact]
        public async Task SubUsersAreManagedByName()
        {
            var manager = standIn.NewManager();
            var subUsers = manager.SubUser;
            // The plus sign checks that a user name with such a character comes back unchanged.
            foreach (var name in new[] { "team+eu", "team-us" })
                Assert.Equal(name, (await subUsers.CreateAsync(new SubUserCreateRequest { UserName = name, Email = "eu@example.com", Password = "pw" })).Data.UserName);

            // Two sub-users exist, so a limit of 1 shows that paging is applied.
            Assert.Single((await subUsers.GetAllAsync(new SubUserListRequest { Limit = 1 })).Data);
            // The lookup returns a list, and Single asserts that exactly one user matches.
            Assert.Equal("team+eu", (await subUsers.GetByUserNameAsync("team+eu")).Data.Single().UserName);
            await subUsers.DisableAsync("team+eu");
            Assert.True((await subUsers.GetByUserNameAsync("team+eu")).Data.Single().IsDisabled);
            await subUsers.EnableAsync("team+eu");
            Assert.False((await subUsers.GetByUserNameAsync("team+eu")).Data.Single().IsDisabled);
            Assert.Equal(new[] { "127.0.0.2" }, (await subUsers.UpdateIps("team+eu", new List<string> { "127.0.0.2" })).Data.Ips);

            // A second create with the name "team-us" fails, and the message says "username
            // exists".
            var duplicate = await subUsers.CreateAsync(new SubUserCreateRequest { UserName = "team-us", Email = "us@example.com", Password = "pw" });
            Assert.False(duplicate.IsSuccess);
            Assert.Contains("username exists", duplicate.Message);

            // The client now acts for the sub-user, so the key belongs to "team+eu", and listing
            // on its behalf shows only that key. After the setting is cleared, the parent's list
            // must not contain it.
            SendGridSettings.OnBehalfOf = "team+eu";
            var subUserKey = (await manager.ApiKeyService.CreateAsync(new ApiKeyCreateRequest { Name = "eu" })).Data.ApiKeyId;
            Assert.Single((await manager.ApiKeyService.GetAllAsync(new ApiKeyListRequest())).Data.Result);
            SendGridSettings.OnBehalfOf = null;
            Assert.DoesNotContain((await manager.ApiKeyService.GetAllAsync(new ApiKeyListRequest())).Data.Result, k => k.ApiKeyId == subUserKey);

            await subUsers.DeleteAsync("team+eu");
            await subUsers.DeleteAsync("team-us");
            Assert.Empty((await subUsers.GetByUserNameAsync("team")).Data);
        }

        [Fact]
        public async Task DomainIsAuthenticatedValidatedAndAssociated()
        {
            var manager = standIn.NewManager();
            var domains = manager.DomainAuthentication;
            var created = await domains.CreateAsync(new DomainAuthenticationCreateRequest { Domain = "example.org", SubDomain = "mail", IsAutomaticSecurity = true });
            var id = created.Data.Id;
            // With automatic security, creation gives three records in this order: the mail CNAME
            // and two DKIM records.
            Assert.Equal(new[] { "mail_cname", "dkim1", "dkim2" }, created.Data.Dns.Keys);
            var cname = created.Data.Dns["mail_cname"];
            File.WriteAllText(standIn.DnsFile, $"{cname.Host} {cname.Type} {cname.Data}\n");

            Assert.Equal(id, (await domains.GetAllAsync(new DomainAuthenticationListRequest { Domain = "example.org" })).Data.Single().Id);
            Assert.Equal("mail.example.org", (await domains.GetAsync(id)).Data.Dns["mail_cname"].Host);
            Assert.True((await domains.UpdateAsync(id, new DomainAuthenticationUpdateRequest { IsDefault = true })).Data.IsDefault);

            var validation = (await domains.ValidateAsync(id)).Data;
            // One failing record is enough to make the whole domain invalid. The reason for dkim1
            // quotes the expected record data.
            Assert.False(validation.IsValid);
            Assert.True(validation.ValidationResults["mail_cname"].IsValid);
            Assert.False(validation.ValidationResults["dkim1"].IsValid);
            Assert.Contains(created.Data.Dns["dkim1"].Data, validation.ValidationResults["dkim1"].Reason);

            // Association needs an existing sub-user. Listing by UserName returns just the domains
            // associated with that user, so the list is empty again after disassociation.
            await manager.SubUser.CreateAsync(new SubUserCreateRequest { UserName = "domain-user", Email = "d@example.com", Password = "pw" });
            var byUser = new DomainAuthenticationListRequest { UserName = "domain-user" };
            Assert.Equal(id, (await domains.AssociateAsync(id, "domain-user")).Data.Id);
            Assert.Single((await domains.GetAllAsync(byUser)).Data);
            Assert.True((await domains.DisassociateAsync(id, "domain-user")).IsSuccess);
            Assert.Empty((await domains.GetAllAsync(byUser)).Data);

            // Once deleted, the domain can no longer be read, and the sub-user is removed as well,
            // leaving nothing behind for later tests.
            Assert.True((await domains.DeleteAsync(id)).IsSuccess);
            await Assert.ThrowsAsync<HttpRequestException>(() => domains.GetAsync(id));
            await manager.SubUser.DeleteAsync("domain-user");
        }

        [Fact]
        public async Task LinkIsBrandedValidatedAndAssociated()
        {
            var manager = standIn.NewManager();
            var links = manager.LinkBranding;
            var created = await links.CreateAsync(new LinkBrandingCreateRequest { Domain = "example.net", SubDomain = "click" });
            var id = created.Data.Id;
            var owner = created.Data.Dns["owner_cname"];
            // Only the owner CNAME is published. domain_cname therefore fails, and its reason
            // names the host click.example.net.
            File.WriteAllText(standIn.DnsFile, $"{owner.Host} {owner.Type} {owner.Data}\n");

            Assert.Contains((await links.GetAllAsync(new LinkBrandingListRequest { Limit = 5 })).Data, l => l.Id == id);
            Assert.Equal("click.example.net", (await links.GetAsync(id)).Data.Dns["domain_cname"].Host);
            Assert.True((await links.UpdateAsync(id, new LinkBrandingUpdateRequest { IsDefault = true })).Data.IsDefault);
            var validation = (await links.ValidateAsync(id)).Data;
            Assert.True(validation.ValidationResults["owner_cname"].IsValid);
            Assert.Contains("click.example.net", validation.ValidationResults["domain_cname"].Reason);

            await manager.SubUser.CreateAsync(new SubUserCreateRequest { UserName = "link-user", Email = "l@example.com", Password = "pw" });
            Assert.Equal(id, (await links.AssociateAsync(id, "link-user")).Data.Id);
            Assert.True((await links.DisassociateAsync(id, "link-user")).IsSuccess);
            Assert.True((await links.DeleteAsync(id)).IsSuccess);
            await Assert.ThrowsAsync<HttpRequestException>(() => links.GetAsync(id));
            await manager.SubUser.DeleteAsync("link-user");
        }

        [Fact]
        public async Task DnsRecordsAreMailedToACoworker()
        {
            var manager = standIn.NewManager();
            var domain = (await manager.DomainAuthentication.CreateAsync(new DomainAuthenticationCreateRequest { Domain = "example.com" })).Data;

            // The records are mailed to the address, and MailTo reads the written mail back from
            // the fixture. Every DNS record's data must appear in the first content part of the
            // body.
            var sent = await manager.CNameRecordService.CreateAsync(new CNameRecordRequest { DomainId = domain.Id, Email = "it@example.com" });
            Assert.True(sent.Data);
            var body = (string)standIn.MailTo("it@example.com")["content"][0]["value"];
            Assert.All(domain.Dns.Values, record => Assert.Contains(record.Data, body));

            // An unknown domain id fails with a "not found" message instead of throwing.
            var unknown = await manager.CNameRecordService.CreateAsync(new CNameRecordRequest { DomainId = 999999, Email = "it@example.com" });
            Assert.False(unknown.IsSuccess);
            Assert.Contains("not found", unknown.Message);
            await manager.DomainAuthentication.DeleteAsync(domain.Id);
        }
    }
}
