/*
 * Registers two client interfaces against the test server and drives manifest and version calls
 * through them, checking that the identity set in the client options reaches the stored records.
 */
using Microsoft.Extensions.DependencyInjection;
using RenneVik.Client;
using RenneVik.HardCost.Client;

namespace RenneVik.HardCost.Tests;

/// <summary>
/// The client interfaces, implemented by the proxy, call the back end on the test server.
/// </summary>
[Collection(nameof(HardCostFactory))]
public class ClientTests(HardCostFactory factory)
{
    [Fact]
    public async Task ClientsCallTheBackEnd()
    {
        var services = new ServiceCollection();
        // Each client gets the test server's address and the identity user 7, owner 3, project
        // 501. It sends through the test server's handler because that server runs in memory and
        // has no network listener.
        void Add<TClient>() where TClient : class =>
            services.AddClient<TClient>(s => (s.BaseAddress, s.UserId, s.OwnerId, s.ProjectId) = (factory.Server.BaseAddress, 7, 3, 501))
                .ConfigurePrimaryHttpMessageHandler(() => factory.Server.CreateHandler());
        Add<ICustomManifestClient>();
        Add<IBudgetVersionClient>();
        await using var provider = services.BuildServiceProvider();

        var manifests = provider.GetRequiredService<ICustomManifestClient>();
        await manifests.SetAsync(new SetCustomManifestRequest { Name = "甲" });
        await manifests.SetAsync(new SetCustomManifestRequest { Name = "乙" });
        var page = await manifests.PageAsync(new PageCustomManifestRequest { PageIndex = 1, PageSize = 10 });
        Assert.Equal((1, 10, 2), (page.PageIndex, page.PageSize, page.TotalCount));
        Assert.Equal(new[] { "甲", "乙" }, page.Items.Select(i => i.Name));
        var id = page.Items.First().Id;
        var got = await manifests.GetAsync(new KeyCustomManifestRequest { Id = id });
        // ProjectId, OwnerId and CreateBy come from the identity given in the options.
        Assert.Equal((id, "甲", 501L, 3L, 7L), (got.Id, got.Name, got.ProjectId, got.OwnerId, got.CreateBy));
        Assert.True(await manifests.DeleteAsync(new KeyCustomManifestRequest { Id = id }));
        // After deletion, Get answers null rather than failing.
        Assert.Null(await manifests.GetAsync(new KeyCustomManifestRequest { Id = id }));
        Assert.Equal(new[] { "乙" }, (await manifests.GetListAsync(new ListCustomManifestRequest())).Select(i => i.Name));

        var versions = provider.GetRequiredService<IBudgetVersionClient>();
        await versions.SetAsync(new SetBudgetVersionRequest { Theme = "主体", Version = "V1" });
        var versionPage = await versions.PageAsync(new PageBudgetVersionRequest { PageIndex = 1, PageSize = 10 });
        var version = Assert.Single(versionPage.Items);
        // The version is also stored under project 501.
        Assert.Equal(("主体", "V1", 501L), (version.Theme, version.Version, version.ProjectId));
    }
}
