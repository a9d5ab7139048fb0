/*
 * Checks manifest set, paging, get, update, delete and sync, with project 102's writes kept apart
 * from project 101's lists.
 */
namespace RenneVik.HardCost.Tests;

[Collection(nameof(HardCostFactory))]
public class CustomManifestTests(HardCostFactory factory)
{
    [Fact]
    public async Task SetPageGetDeleteAndSync()
    {
        var project = factory.Client(101);
        var other = factory.Client(102);
        var first = await project.PostAsync<long>("CustomManifest/Set", new SetCustomManifestRequest { Name = "主体结构" });
        await project.PostAsync<long>("CustomManifest/Set", new SetCustomManifestRequest { Name = "装饰装修" });
        await other.PostAsync<long>("CustomManifest/Set", new SetCustomManifestRequest { Name = "别的项目" });

        var page = await project.PostAsync<PagedList<CustomManifestItemResponse>>("CustomManifest/Page", new PageCustomManifestRequest { PageIndex = 1, PageSize = 1 });
        // Page size 1 still reports the project's total of 2; project 102's record is not counted.
        Assert.Equal(2, page.TotalCount);
        Assert.Equal("主体结构", Assert.Single(page.Items).Name);
        var list = await project.PostAsync<List<CustomManifestItemResponse>>("CustomManifest/GetList", new ListCustomManifestRequest());
        Assert.Equal(new[] { "主体结构", "装饰装修" }, list.Select(i => i.Name));
        Assert.All(list, i => Assert.Equal((101L, 3L, 7L), (i.ProjectId, i.OwnerId, i.CreateBy)));

        // Setting an existing id from another project and user updates the record in place: it
        // keeps project 101 and creator 7, and records 8 as modifier.
        Assert.Equal(first, await factory.Client(102, userId: 8).PostAsync<long>("CustomManifest/Set", new SetCustomManifestRequest { Id = first, Name = "主体结构二" }));
        var got = await project.PostAsync<CustomManifestResponse>("CustomManifest/Get", new KeyCustomManifestRequest { Id = first });
        Assert.Equal(("主体结构二", 101L, 7L, 8L), (got.Name, got.ProjectId, got.CreateBy, got.ModifyBy));

        Assert.True(await project.PostAsync<bool>("CustomManifest/Delete", new KeyCustomManifestRequest { Id = first }));
        // A second delete of the same id answers false.
        Assert.False(await project.PostAsync<bool>("CustomManifest/Delete", new KeyCustomManifestRequest { Id = first }));
        // The sync holds an already deleted id, so it answers false, and as the list that follows
        // shows, 丙 is not added either.
        Assert.False(await project.PostAsync<bool>("CustomManifest/Sync", new SyncRequest<SetCustomManifestRequest> { Items = { new() { Name = "丙" }, new() { Id = first, Name = "丁" } } }));
        Assert.Equal(new[] { "装饰装修" }, (await project.PostAsync<List<CustomManifestItemResponse>>("CustomManifest/GetList", new ListCustomManifestRequest())).Select(i => i.Name));
    }
}
