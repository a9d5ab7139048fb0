/*
 * Drives the budget tree endpoints over HTTP on the shared test server, with each test under its
 * own project header so that counts and single-item reads see only its own rows. BuildAsync posts
 * a three-level tree of one department, two custom classes and one material, then reads back the
 * version id and the nodes keyed by name. The tests check the nested tree, the mappings,
 * completion data, deletion, the views and the Excel export against that shape.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using MiniExcelLibs;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Tests;

[Collection(nameof(HardCostFactory))]
public class BudgetTreesTests(HardCostFactory factory)
{
    /// <summary>
    /// Quantity is ten times the object id, so department 41 carries 410, which is the budget
    /// figure checked in the quantity stat.
    /// </summary>
    private static AppendBudgetTreesRequest Node(BudgetTreeType type, long objectId, string name, int sort, params AppendBudgetTreesRequest[] children) =>
        new() { Type = (int)type, ObjectId = objectId, Name = name, Sort = sort, Quantity = 10 * objectId, IsCanDeleted = true, Children = children };

    /// <summary>
    /// Builds a version with a department (two custom classes, the first holding a material) and answers its id and nodes by name.
    /// </summary>
    private static async Task<(long bvId, Dictionary<string, BudgetTreesItemResponse> nodes)> BuildAsync(HttpClient client, long id = 0)
    {
        // The custom classes are listed with sort 2 before sort 1, so the 桩基-then-承台 order seen in
        // the tree and in the export comes from Sort, not from posting order.
        var tree = Node(BudgetTreeType.Department, 41, "基础工程", 1,
            Node(BudgetTreeType.Custom, 43, "承台", 2),
            Node(BudgetTreeType.Custom, 42, "桩基", 1, Node(BudgetTreeType.Material, 1001, "HRB400", 1)));
        Assert.True(await client.PostAsync<bool>("BudgetTrees/Create", new BaseAppendBudgetTreesRequest { Id = id, Theme = "结构", Version = "V1", Trees = new[] { tree } }));
        // Single holds because the client's project has only the version this helper creates or
        // recreates.
        var bvId = (await client.PostAsync<List<BudgetVersionItemResponse>>("BudgetVersion/GetList", new ListBudgetVersionRequest())).Single().Id;
        var nodes = (await client.PostAsync<List<BudgetTreesItemResponse>>("BudgetTrees/GetList", new ListBudgetTreesRequest())).Where(n => n.BVId == bvId).ToDictionary(n => n.Name);
        return (bvId, nodes);
    }

    [Fact]
    public async Task CreateBuildsTreeAndMappings()
    {
        var client = factory.Client(401);
        var (bvId, _) = await BuildAsync(client);
        // Posting again with the existing version id keeps that version and leaves four nodes, not
        // eight.
        var (againId, nodes) = await BuildAsync(client, bvId);
        Assert.Equal((bvId, 4), (againId, nodes.Count));
        // A tree built under project 405 must not raise project 401's page total above four.
        await BuildAsync(factory.Client(405));
        Assert.Equal(4, (await client.PostAsync<PagedList<BudgetTreesItemResponse>>("BudgetTrees/Page", new PageBudgetTreesRequest { PageIndex = 1, PageSize = 10 })).TotalCount);
        // Renames department 41, and the root read next shows the new name and major.
        Assert.True(await client.PostAsync<bool>("BudgetTrees/SetDeparment", new SetDepartmentInfoRequest { DepartmentId = 41, DepartmentName = "地基基础", Major = "土建" }));

        var root = Assert.Single(await client.PostAsync<List<BudgetNodeTreeResponse>>("BudgetTrees/GetBudgetTree", new BudgetTreeParamRequest { BVId = bvId }));
        Assert.Equal(("地基基础", "土建", 1, 0L), (root.Name, root.Major, root.Level, root.ParentId));
        Assert.Equal(new[] { "桩基", "承台" }, root.Children.Select(c => c.Name));
        var pile = root.Children[0];
        var material = Assert.Single(pile.Children);
        // The material carries its custom parent's mapping id, while the department and each
        // custom class get mappings of their own.
        Assert.Equal((2, root.Id, 3, pile.Id, pile.BMMId), (pile.Level, pile.ParentId, material.Level, material.ParentId, material.BMMId));
        Assert.NotEqual(root.BMMId, pile.BMMId);
        var mappings = await client.PostAsync<List<BudgetMainMappingItemResponse>>("BudgetMainMapping/GetList", new ListBudgetMainMappingRequest());
        // The 承台 mapping is left out so that the department mapping (DepartmentId 41) and the 桩基
        // mapping (CMId 42) compare in order.
        Assert.Equal(new[] { (root.BMMId, 41L, 0L), (pile.BMMId, 0L, 42L) }, mappings.Where(m => m.Id != root.Children[1].BMMId).Select(m => (m.Id, m.DepartmentId, m.CMId)));
    }

    [Fact]
    public async Task EditCompletionAndDeleteNodes()
    {
        var client = factory.Client(402);
        var (bvId, nodes) = await BuildAsync(client);
        var department = nodes["基础工程"].Id;
        Assert.True(await client.PostAsync<bool>("BudgetTrees/UpdateQuantity", new[] { new SetQuantityRequest { Id = nodes["HRB400"].Id, Quantity = 12.5m, Unit = "t" } }));
        var got = await client.PostAsync<BudgetTreesResponse>("BudgetTrees/Get", new KeyBudgetTreesRequest { Id = nodes["HRB400"].Id });
        Assert.Equal((12.5m, "t"), (got.Quantity, got.Unit));
        // Posts completion figures for the department, either as a release or as temporary data.
        var set = (bool release, decimal quantity) => client.PostAsync<bool>("BudgetTrees/SetDepartment", new SetBaseDepartmentRequest { IsRelease = release, Departments = new[] { new SetDepartmentRequest { Id = department, CompleteQuantity = quantity, IsComplete = true } } });
        await set(true, 100);
        Assert.Equal(0, await client.PostAsync<int>($"BudgetTrees/ExistsTempData?bvId={bvId}", null));
        // Unlike the released write, an unreleased one leaves one temporary row.
        await set(false, 300);
        Assert.Equal(1, await client.PostAsync<int>($"BudgetTrees/ExistsTempData?bvId={bvId}", null));
        // Copying with true clears the temporary row, and its 300 is the ActualQuantity the stat
        // shows later; the 50 written next and copied with false does not replace it.
        Assert.True(await client.PostAsync<bool>("BudgetTrees/SetCopyData", new KeyValuePair<long, bool>(bvId, true)));
        Assert.Equal(0, await client.PostAsync<int>($"BudgetTrees/ExistsTempData?bvId={bvId}", null));
        await set(false, 50);
        await client.PostAsync<bool>("BudgetTrees/SetCopyData", new KeyValuePair<long, bool>(bvId, false));
        Assert.Equal(0, await client.PostAsync<int>($"BudgetTrees/ExistsTempData?bvId={bvId}", null));

        // Marks 承台 as not deletable directly in the database.
        await factory.QueryAsync(db => db.BudgetTrees.Where(t => t.Id == nodes["承台"].Id).ExecuteUpdateAsync(s => s.SetProperty(t => t.IsCanDeleted, false)));
        // The call still answers true: 桩基 is removed together with its material child, and 承台
        // stays.
        Assert.True(await client.PostAsync<bool>("BudgetTrees/DelBudgetTreeNode", new[] { nodes["桩基"].Id, nodes["承台"].Id }));
        var left = (await client.PostAsync<List<BudgetTreesItemResponse>>("BudgetTrees/GetList", new ListBudgetTreesRequest())).Where(n => n.BVId == bvId).ToList();
        Assert.Equal(new[] { "基础工程", "承台" }, left.Select(n => n.Name));
        var stat = Assert.Single(await client.PostAsync<List<BudgetQuantityStatTreeResponse>>($"BudgetTrees/GetBudgetQuantityStatTree?bvId={bvId}", null));
        // 410 is Node's 10 × 41, and 300 is the copied completion.
        Assert.Equal((410m, 300m), (stat.Quantity, stat.ActualQuantity));

        Assert.True(await client.PostAsync<bool>("BudgetTrees/Delete", new KeyBudgetTreesRequest { Id = department }));
        // Deleting the department removes every node of the version.
        Assert.DoesNotContain(await client.PostAsync<List<BudgetTreesItemResponse>>("BudgetTrees/GetList", new ListBudgetTreesRequest()), n => n.BVId == bvId);
    }

    [Fact]
    public async Task ViewsAndExport()
    {
        var client = factory.Client(403);
        var (bvId, nodes) = await BuildAsync(client);
        Assert.Empty(await client.PostAsync<List<BudgetNodeTreeResponse>>("BudgetTrees/GetEngineerTree", null));
        await client.PostAsync<bool>("BudgetVersion/Release", new BaseBudgetVersionRequest { Id = bvId, Theme = "结构", Version = "V1" });
        Assert.Equal(bvId, Assert.Single(await client.PostAsync<List<BudgetNodeTreeResponse>>("BudgetTrees/GetEngineerTree", null)).BVId);

        var app = Assert.Single(await client.PostAsync<List<AppBudgetNodeTreeResponse>>("BudgetTrees/GetAppBudgetNodeTree", null));
        // Without isAll, the app tree stops at the second level.
        Assert.All(app.Children, c => Assert.Empty(c.Children));
        var all = await client.PostAsync<JsonArray>("BudgetTrees/GetAppBudgetNodeTree?isAll=true", null);
        // With isAll the third level is present, and when read as raw JSON the material's objectId
        // there equals its parent 桩基's mapping id.
        Assert.Equal(nodes["桩基"].BMMId, (long)all[0]!["children"]![0]!["children"]![0]!["objectId"]!);

        // Called without the JSON helper because the answer is a spreadsheet file, so the full
        // route is written out.
        var response = await client.PostAsync($"api/hardcost/BudgetTrees/ExportBudgetNode?bvId={bvId}", null);
        var rows = MiniExcel.Query(await response.Content.ReadAsStreamAsync(), useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
        // Codes number the nodes by position: 1.1.1 is the material under the first custom class,
        // and the material row has no section name, only a material name.
        Assert.Equal(new[] { "1", "1.1", "1.1.1", "1.2" }, rows.Select(r => r["编码"]?.ToString()));
        Assert.Equal(new[] { "基础工程", "桩基", "", "承台" }, rows.Select(r => r["分部分项名称"]?.ToString() ?? ""));
        Assert.Equal("HRB400", rows[2]["物资名称"]);
    }

    [Fact]
    public async Task NodeWithoutObjectIsRefused()
    {
        // Posted directly because the helper asserts success; an object id of 0 must be refused
        // with a 400 and the validation message.
        var response = await factory.Client(404).PostAsJsonAsync("api/hardcost/BudgetTrees/Append", new[] { new { name = "无对象", objectId = 0 } });
        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Contains("值必须大于0", await response.Content.ReadAsStringAsync());
    }
}
