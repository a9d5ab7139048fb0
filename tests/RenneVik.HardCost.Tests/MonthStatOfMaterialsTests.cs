/*
 * Exercises the monthly material statistics endpoints end to end over HTTP, with each test taking
 * a client from the shared HardCostFactory fixture for its own project number. Day statistics are
 * posted first and then read back as month rows, as plain sums and as sums for each department and
 * material pair. Other tests seed a released budget version through ReleasedDepartmentAsync before
 * writing usage against its department. The last test goes past the HTTP API and reads the
 * published-message table in PostgreSQL to check the excess warning payload.
 */
using System.Text.Json.Nodes;
using Npgsql;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Tests;

[Collection(nameof(HardCostFactory))]
public class MonthStatOfMaterialsTests(HardCostFactory factory)
{
    /// <summary>
    /// Releases a version whose department holds material 1001 with a budget of 10; answers the department's BMMId.
    /// </summary>
    private static async Task<long> ReleasedDepartmentAsync(HttpClient client)
    {
        var material = new AppendBudgetTreesRequest { Type = (int)BudgetTreeType.Material, ObjectId = 1001, Name = "HRB400", Quantity = 10 };
        var department = new AppendBudgetTreesRequest { Type = (int)BudgetTreeType.Department, ObjectId = 51, Name = "主体", Children = new[] { material } };
        await client.PostAsync<bool>("BudgetTrees/Create", new BaseAppendBudgetTreesRequest { Version = "V1", Trees = new[] { department } });
        // Single() holds only while the client's project has exactly one budget version, the one
        // just created.
        var bvId = (await client.PostAsync<List<BudgetVersionItemResponse>>("BudgetVersion/GetList", new ListBudgetVersionRequest())).Single().Id;
        await client.PostAsync<bool>("BudgetVersion/Release", new BaseBudgetVersionRequest { Id = bvId, Version = "V1" });
        // The department is the root node (ParentId 0) of the released version, and its BMMId is
        // what later stats are keyed to.
        return (await client.PostAsync<List<BudgetTreesItemResponse>>("BudgetTrees/GetList", new ListBudgetTreesRequest())).Single(n => n.BVId == bvId && n.ParentId == 0).BMMId;
    }

    [Fact]
    public async Task DayStatsAddUpByMonth()
    {
        var client = factory.Client(501);
        var departments = new[] { 51L, 52L }.Select(id => new BaseBudgetTreesRequest { Type = (int)BudgetTreeType.Department, ObjectId = id });
        // The Text of each returned pair is taken as the BMMId, and the list is indexed in the
        // order the departments were sent: bmmIds[0] for 51, bmmIds[1] for 52.
        var bmmIds = (await client.PostAsync<List<ValueText<long, long>>>("BudgetMainMapping/CreateOrGet", departments)).Select(m => m.Text).ToList();
        MaterialsDayStatRequest Day(long materialId, string date, decimal quantity) =>
            new() { ProjectId = 501, BMMId = bmmIds[0], MaterialId = materialId, MaterialName = "HRB400", StatDate = DateTime.Parse(date), Quantity = quantity };
        Assert.True(await client.PostAsync<bool>("MonthStatOfMaterials/SetMaterialsDayStat", new[] { Day(1001, "2026-01-05", 2), Day(1001, "2026-01-20", 3), Day(1001, "2026-02-01", 4), Day(1002, "2026-02-03", 6) }));
        // A day stat with ProjectId 0 is still expected to land in project 501's February row for
        // material 1002, taking it from 6 to 7.
        var headerProject = Day(1002, "2026-02-09", 1);
        headerProject.ProjectId = 0;
        Assert.True(await client.PostAsync<bool>("MonthStatOfMaterials/SetMaterialsDayStat", new[] { headerProject }));

        var rows = await client.PostAsync<List<MonthStatOfMaterialsItemResponse>>("MonthStatOfMaterials/GetList", new ListMonthStatOfMaterialsRequest());
        // Days of the same material and month are summed: material 1001 gives 2 + 3 = 5 for
        // January and 4 for February.
        Assert.Equal(new[] { (1001L, 1, 5m, 2026), (1001L, 2, 4m, 2026), (1002L, 2, 7m, 2026) }, rows.Select(r => (r.MaterialId, r.StatDate.Month, r.Quantity, r.Year)));
        // Across months for the first department, material 1001 totals 5 + 4 = 9.
        Assert.Equal(9m, await client.PostAsync<decimal>($"MonthStatOfMaterials/GetSumQuantity?bmmId={bmmIds[0]}&materialId=1001", null));
        // Project 502 recorded nothing, so the sum scoped to that project is 0.
        Assert.Equal(0m, await client.PostAsync<decimal>($"MonthStatOfMaterials/GetProjectSumQuantity?projectId=502&bmmId={bmmIds[0]}&materialId=1001", null));
        var sums = await client.PostAsync<List<ValueText<long, decimal>>>("MonthStatOfMaterials/GetSumQuantities", new[] { new ValueText<long, long>(bmmIds[0], 1002), new ValueText<long, long>(bmmIds[1], 1001), new ValueText<long, long>(bmmIds[0], 1001) });
        // Results come back in request order as (material, sum); department 52 has no stats, so
        // its pair sums to 0.
        Assert.Equal(new[] { (1002L, 7m), (1001L, 0m), (1001L, 9m) }, sums.Select(s => (s.Value, s.Text)));
    }

    [Fact]
    public async Task WriteMaterialStatAppendsMaterialOnce()
    {
        var client = factory.Client(503);
        var bmmId = await ReleasedDepartmentAsync(client);
        var stat = new SyncMaterialRequest { ProjectId = 503, BMMId = bmmId, MaterialId = 1002, MaterialName = "HRB500", Unit = "t", CategoryId = new List<long> { 7 }, Quantity = 1.5m, StatDate = DateTime.Today };
        Assert.True(await client.PostAsync<bool>("MonthStatOfMaterials/WriteMaterialStat", stat));
        // Posting the same stat twice must add the quantity twice but create the 1002 node only
        // once.
        Assert.True(await client.PostAsync<bool>("MonthStatOfMaterials/WriteMaterialStat", stat));

        // Single(c => c.ObjectId == 1002) fails if a second 1002 child appeared; the consumed
        // total is 1.5 × 2 = 3.
        var added = Assert.Single(await client.PostAsync<List<BudgetNodeTreeResponse>>("BudgetTrees/GetEngineerTree", null)).Children.Single(c => c.ObjectId == 1002);
        Assert.Equal(("HRB500", bmmId, 3m), (added.Name, added.BMMId, added.TotalConsumeQuantity));
        Assert.Equal(new long[] { 7 }, added.CategoryIds);
        Assert.Equal(3m, await client.PostAsync<decimal>($"MonthStatOfMaterials/GetProjectSumQuantity?projectId=503&bmmId={bmmId}&materialId=1002", null));
    }

    [Fact]
    public async Task ExcessWarningIsPublishedOverBudget()
    {
        var client = factory.Client(504);
        var bmmId = await ReleasedDepartmentAsync(client);
        var material = new BaseSyncMaterialRequest { ProjectId = 504, BMMId = bmmId, MaterialId = 1001 };
        var use = (decimal quantity) => client.PostAsync<bool>("MonthStatOfMaterials/SetMaterialsDayStat", new[] { new MaterialsDayStatRequest { ProjectId = 504, BMMId = bmmId, MaterialId = 1001, Quantity = quantity, StatDate = DateTime.Today } });
        await use(10);
        // Usage equal to the budget of 10 is not excess, so no warning is sent.
        Assert.False(await client.PostAsync<bool>("MonthStatOfMaterials/SendExcessWarning", material));
        await use(0.5m);
        // 10 + 0.5 = 10.5 exceeds the budget of 10, so the warning is published.
        Assert.True(await client.PostAsync<bool>("MonthStatOfMaterials/SendExcessWarning", material));

        await using var connection = new NpgsqlConnection(HardCostFactory.ConnectionString);
        await connection.OpenAsync();
        await using var query = new NpgsqlCommand("SELECT \"Content\" FROM cap.published WHERE \"Name\" = 'hardcost.monthstatofmaterials.excesswarning'", connection);
        // The stored message wraps the payload under "Value", and Structure joins the department
        // and material names with a slash.
        var warning = JsonNode.Parse(Assert.IsType<string>(await query.ExecuteScalarAsync()))!["Value"]!;
        Assert.Equal((504L, 1001L, 10m, 10.5m, "主体/HRB400"), ((long)warning["ProjectId"]!, (long)warning["MaterialId"]!, (decimal)warning["BudgetQuantity"]!, (decimal)warning["UsedQuantity"]!, (string)warning["Structure"]!));
    }
}
