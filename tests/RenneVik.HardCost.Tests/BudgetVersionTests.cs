/*
 * Covers the budget version lifecycle. A helper sets a version through the API and a parent and
 * child node through the tree service. The tests then copy that version, release the copy, delete
 * temporary versions, and check that CreateOrGet reuses mappings. Each test uses its own project
 * header, so version lists hold only its own versions.
 */
using Microsoft.Extensions.DependencyInjection;
using RenneVik.HardCost.Entity;
using RenneVik.HardCost.Service;

namespace RenneVik.HardCost.Tests;

[Collection(nameof(HardCostFactory))]
public class BudgetVersionTests(HardCostFactory factory)
{
    /// <summary>
    /// Sets a released version of the project and a parent and child node in it (BVId is not read from JSON,
    /// so the nodes are set through the service as the program's own callers do); answers the version id and the parent id.
    /// </summary>
    private async Task<(long bvId, long parentId)> ReleasedVersionWithTreeAsync(HttpClient client, string version)
    {
        Assert.True(await client.PostAsync<bool>("BudgetVersion/Set", new SetBudgetVersionRequest { Theme = "主题一", Version = version }));
        var bvId = (await client.PostAsync<List<BudgetVersionItemResponse>>("BudgetVersion/GetList", new ListBudgetVersionRequest())).Single(v => v.Version == version).Id;
        // The tree service is taken from a scope of the server's own container and is disposed
        // with it.
        await using var scope = factory.Services.CreateAsyncScope();
        var trees = scope.ServiceProvider.GetRequiredService<IBudgetTreesService>();
        // The category ids are stored as the text "[4,5]", as the copy's CategoryId shows.
        await trees.SetAsync(new SetBudgetTreesRequest { BVId = bvId, Name = "基础", Type = (int)BudgetTreeType.Department, ObjectId = 1, CategoryIds = new long[] { 4, 5 } });
        // Single works because only the parent exists in this version so far.
        var parentId = await factory.QueryAsync(db => db.BudgetTrees.Where(t => t.BVId == bvId).Select(t => t.Id).SingleAsync());
        await trees.SetAsync(new SetBudgetTreesRequest { BVId = bvId, ParentId = parentId, Name = "钢筋", Type = (int)BudgetTreeType.Material, ObjectId = 9 });
        return (bvId, parentId);
    }

    [Fact]
    public async Task NewVersionCopiesTreeAndIsReleased()
    {
        var client = factory.Client(301);
        var (bvId, parentId) = await ReleasedVersionWithTreeAsync(client, "V1");

        // The copy gets new node ids, with the child re-linked to the new parent.
        var newId = await client.PostAsync<long>($"BudgetVersion/CreateNewBudgetVersion?id={bvId}", null);
        var nodes = (await client.PostAsync<List<BudgetTreesItemResponse>>("BudgetTrees/GetList", new ListBudgetTreesRequest())).Where(n => n.BVId == newId).ToList();
        var parent = nodes.Single(n => n.ParentId == 0);
        Assert.NotEqual(parentId, parent.Id);
        Assert.Equal(("基础", "[4,5]"), (parent.Name, parent.CategoryId));
        Assert.Equal(("钢筋", parent.Id), nodes.Where(n => n != parent).Select(n => (n.Name, n.ParentId)).Single());

        var pending = await client.PostAsync<List<BudgetVersionItemResponse>>("BudgetVersion/GetList", new ListBudgetVersionRequest());
        // While the copy is pending, the source version is not flagged IsCreateTemp.
        Assert.False(pending.Single(v => v.Id == bvId).IsCreateTemp);

        Assert.True(await client.PostAsync<bool>("BudgetVersion/Release", new BaseBudgetVersionRequest { Id = newId, Theme = "主题二", Version = "V2" }));
        var page = await client.PostAsync<PagedList<BudgetVersionItemResponse>>("BudgetVersion/Page", new PageBudgetVersionRequest());
        var released = page.Items.Single(v => v.Id == newId);
        // After release the copy is no longer temporary, keeps its source's version and theme, and
        // is flagged IsCreateTemp.
        Assert.Equal((false, "V2", "V1", "主题一", true), (released.IsTemp, released.Version, released.SourceVersion, released.SourceTheme, released.IsCreateTemp));
    }

    [Fact]
    public async Task DeleteTempVersionRemovesOnlyTemporaryVersions()
    {
        var client = factory.Client(302);
        var (bvId, _) = await ReleasedVersionWithTreeAsync(client, "V1");
        // A released version is not temporary, so DeleteTempVersion refuses it with false.
        Assert.False(await client.PostAsync<bool>($"BudgetVersion/DeleteTempVersion?id={bvId}", null));

        var tempId = await client.PostAsync<long>($"BudgetVersion/CreateNewBudgetVersion?id={bvId}", null);
        Assert.True(await client.PostAsync<bool>($"BudgetVersion/DeleteTempVersion?id={tempId}", null));
        Assert.Equal(new[] { bvId }, (await client.PostAsync<List<BudgetVersionItemResponse>>("BudgetVersion/GetList", new ListBudgetVersionRequest())).Select(v => v.Id));
        // The temporary version's nodes are removed with it, while the source keeps its two.
        Assert.Equal(0, await factory.QueryAsync(db => db.BudgetTrees.CountAsync(t => t.BVId == tempId)));
        Assert.Equal(2, await factory.QueryAsync(db => db.BudgetTrees.CountAsync(t => t.BVId == bvId)));
    }

    [Fact]
    public async Task CreateOrGetKeepsOneMappingPerObject()
    {
        var client = factory.Client(304);
        var nodes = new[]
        {
            new BaseBudgetTreesRequest { Type = (int)BudgetTreeType.Department, ObjectId = 21 },
            new BaseBudgetTreesRequest { Type = (int)BudgetTreeType.Custom, ObjectId = 22 },
            new BaseBudgetTreesRequest { Type = (int)BudgetTreeType.Material, ObjectId = 23 },
        };
        // Called twice with the same nodes; Value holds the object id and Text the mapping id.
        var first = await client.PostAsync<List<ValueText<long, long>>>("BudgetMainMapping/CreateOrGet", nodes);
        var second = await client.PostAsync<List<ValueText<long, long>>>("BudgetMainMapping/CreateOrGet", nodes);
        // The material node gets no mapping, so only 21 and 22 come back.
        Assert.Equal(new long[] { 21, 22 }, first.Select(m => m.Value));
        // The second call answers the same mapping ids, so no duplicates are made.
        Assert.Equal(first.Select(m => m.Text), second.Select(m => m.Text));
        var mappings = await client.PostAsync<List<BudgetMainMappingItemResponse>>("BudgetMainMapping/GetList", new ListBudgetMainMappingRequest());
        // ProjectId 304 comes from the client's header.
        Assert.Equal(new[] { (304L, 21L, 0L), (304L, 0L, 22L) }, mappings.Select(m => (m.ProjectId, m.DepartmentId, m.CMId)));
    }
}
