/*
 * Exercises the budget tree's material queries against one released tree per test, each under its
 * own project. Usage is fed through the daily material stat endpoint against a node's mapping id.
 * The queries then combine the tree's budgets, that usage and the rebar lofting records into
 * per-node lists, out-of-tree material pages, concrete budgets and a yearly report.
 */
using RenneVik.Enums;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Tests;

/// <summary>
/// The budget tree's material queries: figures from the tree, the month stats, the rebar records and the material module's
/// stand-in (rebars 1001 and 1002, concrete 2001, others 3001 and 3002).
/// </summary>
[Collection(nameof(HardCostFactory))]
public class MaterialQueryTests(HardCostFactory factory)
{
    /// <summary>
    /// Releases a tree: department 71 holding custom class 72, which holds rebar 1001 (budget 5) and binding wire 3001 (budget 4),
    /// and custom class 73, which holds rebar 1001 too (budget 3); answers the department's and custom class 72's nodes.
    /// </summary>
    private static async Task<(BudgetTreesItemResponse department, BudgetTreesItemResponse custom)> ReleasedTreeAsync(HttpClient client)
    {
        // Names each material after its id; the types set here decide what the rebar filters keep.
        AppendBudgetTreesRequest Material(long id, decimal quantity, MaterialBigType type) =>
            new() { Type = (int)BudgetTreeType.Material, ObjectId = id, Name = $"物资{id}", Quantity = quantity, MaterialBigType = type };
        var custom = new AppendBudgetTreesRequest { Type = (int)BudgetTreeType.Custom, ObjectId = 72, Name = "墙柱", Children = new[] { Material(1001, 5, MaterialBigType.Rebar), Material(3001, 4, MaterialBigType.Other) } };
        var beams = new AppendBudgetTreesRequest { Type = (int)BudgetTreeType.Custom, ObjectId = 73, Name = "梁板", Children = new[] { Material(1001, 3, MaterialBigType.Rebar) } };
        var department = new AppendBudgetTreesRequest { Type = (int)BudgetTreeType.Department, ObjectId = 71, Name = "主体", Children = new[] { custom, beams } };
        // With no version id, Create makes a new version, which is the project's only one.
        await client.PostAsync<bool>("BudgetTrees/Create", new BaseAppendBudgetTreesRequest { Version = "V1", Trees = new[] { department } });
        var bvId = (await client.PostAsync<List<BudgetVersionItemResponse>>("BudgetVersion/GetList", new ListBudgetVersionRequest())).Single().Id;
        await client.PostAsync<bool>("BudgetVersion/Release", new BaseBudgetVersionRequest { Id = bvId, Version = "V1" });
        // Material nodes are left out because 1001 appears twice and would break the dictionary.
        var nodes = (await client.PostAsync<List<BudgetTreesItemResponse>>("BudgetTrees/GetList", new ListBudgetTreesRequest())).Where(n => n.Type != (int)BudgetTreeType.Material).ToDictionary(n => n.Name);
        return (nodes["主体"], nodes["墙柱"]);
    }

    private static Task<bool> UseAsync(HttpClient client, long projectId, long bmmId, long materialId, string date, decimal quantity) =>
        client.PostAsync<bool>("MonthStatOfMaterials/SetMaterialsDayStat", new[] { new MaterialsDayStatRequest { ProjectId = projectId, BMMId = bmmId, MaterialId = materialId, StatDate = DateTime.Parse(date), Quantity = quantity } });

    [Fact]
    public async Task DepartmentMaterialsAndOtherMaterials()
    {
        var client = factory.Client(701);
        var (department, custom) = await ReleasedTreeAsync(client);
        // Records usage of 2 of rebar 1001 against custom class 72's mapping only.
        await UseAsync(client, 701, custom.BMMId, 1001, "2026-03-02", 2);
        await client.PostAsync<bool>("RebarLaroutRecord/SetRebarDetail", new BaseSetRebarLaroutRecordRequest { BMMId = custom.BMMId, MaterialId = 1001, Specifications = "Φ12", Picture = "l.png", Size = 3, DesignQuantity = 10 });

        var all = await client.PostAsync<List<CostMaterialItemResponse>>("BudgetTrees/GetMaterialItems", new KeyBudgetRequest { Id = department.Id });
        // There is one row per material node in tree order; only the 1001 under 72 shows usage 2,
        // because usage is matched by mapping id.
        Assert.Equal(new[] { (1001L, 5m, 2m, "吨"), (3001L, 4m, 0m, "kg"), (1001L, 3m, 0m, "吨") }, all.Select(m => (m.Id, m.Quantity, m.UseQuantity, m.UnitName)));
        var rebars = await client.PostAsync<List<CostMaterialItemResponse>>("BudgetTrees/GetMaterialItems", new KeyBudgetRequest { Id = department.Id, IsRebar = true });
        Assert.Equal((1001L, 9m, 0.888m), (rebars[0].Id, rebars[0].SingleLength, rebars[0].RiceWeight));
        // The lofting total is Size 3 × DesignQuantity 10 = 30, and only the 1001 node under 72
        // has a record.
        Assert.Equal(30m, Assert.Single(rebars[0].RebarLoftingItems).TotalSize);
        Assert.Empty(rebars[1].RebarLoftingItems);

        var others = await client.PostAsync<PagedList<MaterialItemResponse>>("BudgetTrees/GetOutMaterialItems", new PageKeyBudgetRequest { Id = department.Id, PageIndex = 1, PageSize = 2 });
        // Materials outside the tree (1002, 2001 and 3002) make a total of 3, paged two at a time;
        // Type holds the big type, 1 for rebar and 2 for concrete.
        Assert.Equal(3, others.TotalCount);
        Assert.Equal(new[] { (1002L, 1), (2001L, 2) }, others.Items.Select(m => (m.Id, m.Type)));
        // With IsRebar, only 1002 is left.
        Assert.Equal(new long[] { 1002 }, (await client.PostAsync<PagedList<MaterialItemResponse>>("BudgetTrees/GetOutMaterialItems", new PageKeyBudgetRequest { Id = department.Id, IsRebar = true, PageIndex = 1, PageSize = 10 })).Items.Select(m => m.Id));

        var lofting = await client.PostAsync<List<RebarsResponse>>($"BudgetTrees/GetRebarsLoftingStat?parentId={department.Id}", null);
        // Both 1001 nodes under the department are listed, but usage and a picture appear only for
        // the one under 72.
        Assert.Equal(new[] { (1001L, "HRB400 Φ12", 5m, 2m, true), (1001L, "HRB400 Φ12", 3m, 0m, false) }, lofting.Select(l => (l.MaterialId, l.Specifications, l.Quantity, l.UseQuantity, l.IsExistsPicture)));
        var stat = Assert.Single(await client.PostAsync<List<RebarLaroutRecordStatResponse>>("BudgetTrees/GetRebarLaroutRecordStat", null));
        // There is one entry for the department's mapping, whose 8 is the two rebar budgets 5 + 3,
        // leaving out wire 3001's 4.
        Assert.Equal((department.BMMId, 8m, 0.027m), (stat.Id, stat.Quantity, stat.UseQuantity));
    }

    [Fact]
    public async Task ConcreteBudgetsAndMaterialQuantity()
    {
        var client = factory.Client(702);
        var (department, custom) = await ReleasedTreeAsync(client);
        await UseAsync(client, 702, custom.BMMId, 3001, "2026-03-02", 1.5m);

        var ratio = new BudgetMaterialRatioRequeust { Id = 9, ConcreteLabelId = 2001, MaterialRatioDetails = new[] { new MaterialRatioDetailRequest { MaterialId = 3001 }, new MaterialRatioDetailRequest { MaterialId = 1002 } } };
        var concrete = Assert.Single(await client.PostAsync<List<ConcretesItemClientResponse>>("BudgetTrees/GetBudgetConcreteItems", new[] { ratio }));
        Assert.Equal((9L, 2001L, "商品混凝土", "HNT-C30"), (concrete.Id, concrete.MaterialId, concrete.Name, concrete.Code));
        // Each ratio material is paired with its budget in the tree: 3001 has 4, and 1002 is not
        // in the tree, so it gets 0.
        Assert.Equal(new[] { (3001L, 4m), (1002L, 0m) }, concrete.BudgetMaterials.Select(m => (m.Value, m.Text)));

        // The department's mapping and custom 72's mapping answer the same budget 4 and usage 1.5
        // for 3001, so a department query reaches the material held under its custom class.
        foreach (var node in new[] { department, custom })
        {
            var quantity = await client.PostAsync<ValueText<decimal, decimal>>("BudgetTrees/GetMaterialQuantity", new QuantityParamRequest { ObjectId = node.BMMId, MaterialId = 3001 });
            Assert.Equal((4m, 1.5m), (quantity.Value, quantity.Text));
        }
    }

    [Fact]
    public async Task MaterialReport()
    {
        var client = factory.Client(703);
        var (_, custom) = await ReleasedTreeAsync(client);
        var year = DateTime.Today.Year;
        // Records usage of 1, 2 and 3 in December of last year and in January and February of this
        // year.
        await UseAsync(client, 703, custom.BMMId, 3001, $"{year - 1}-12-10", 1);
        await UseAsync(client, 703, custom.BMMId, 3001, $"{year}-01-05", 2);
        await UseAsync(client, 703, custom.BMMId, 3001, $"{year}-02-05", 3);

        var page = await client.PostAsync<PagedList<MaterialStatReportResponse>>("BudgetTrees/GetPageStatList", new PageMaterialStatRequest { PageIndex = 1, PageSize = 10, StartDate = new DateTime(year, 1, 15) });
        // There are two distinct tree materials, 1001 and 3001, even though 1001 sits in two
        // nodes.
        Assert.Equal(2, page.TotalCount);
        var wire = page.Items.Single(m => m.Id == 3001);
        // Total 6 = 1 + 2 + 3 and this year 5 = 2 + 3; surplus is budget 4 less usage 6, shown as
        // 0 rather than -2.
        Assert.Equal((4m, 6m, 5m, 0m), (wire.BudgetQuantity, wire.TotalQuantity, wire.ThisYearQuantity, wire.SurplusQuantity));
        // Months are keyed by their first day; January is kept although StartDate is the 15th, and
        // last December is not listed.
        Assert.Equal(new[] { (new DateTime(year, 1, 1), 2m), (new DateTime(year, 2, 1), 3m) }, wire.MonthQuantity.Select(m => (m.Value, m.Text)));
        // Rebar 1001 has no usage, so its surplus is its whole budget of 5 + 3.
        Assert.Equal(8m, page.Items.Single(m => m.Id == 1001).SurplusQuantity);
    }
}
