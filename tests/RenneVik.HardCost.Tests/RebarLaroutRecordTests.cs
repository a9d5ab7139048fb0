/*
 * Covers rebar layout records through HTTP: detailed records whose length, bar count and tonnage
 * are derived on the server, rough records given only a tonnage, apply quantities, two delete
 * routes and the spreadsheet export. Each test uses its own project client and BMMId, so their
 * records stay apart.
 */
using System.Net;
using System.Net.Http.Json;
using MiniExcelLibs;

namespace RenneVik.HardCost.Tests;

[Collection(nameof(HardCostFactory))]
public class RebarLaroutRecordTests(HardCostFactory factory)
{
    /// <summary>
    /// A detailed record of rebar 1001 (9 m a bar, 0.888 kg/m): 3.2 m × 15 = 48 m, ⌈48 / 9⌉ = 6 bars, 48 × 0.888 / 1000 = 0.042624 t.
    /// </summary>
    private static BaseSetRebarLaroutRecordRequest Detail(long bmmId) => new()
    {
        BMMId = bmmId, MaterialId = 1001, Specifications = "Φ12", Picture = "rebar/l.png", Size = 3.2m, DesignQuantity = 15, RootNumber = 7,
    };

    [Fact]
    public async Task DetailAndTonnageRecords()
    {
        var client = factory.Client(601);
        Assert.True(await client.PostAsync<bool>("RebarLaroutRecord/SetRebarDetail", Detail(61)));
        Assert.True(await client.PostAsync<bool>("RebarLaroutRecord/SetRebarTonnage", new TonnageRequest { BMMId = 61, MaterialId = 1002, Specifications = "Φ25", Tonnage = 1.5m }));

        var list = await client.PostAsync<List<RebarLaroutRecordItemResponse>>("RebarLaroutRecord/GetList", new ListRebarLaroutRecordRequest { BMMId = 61 });
        // The detailed record's 0.042624 t reads back rounded to 0.043, and the tonnage record
        // keeps 1.5 t with zero length and bars. ProjectId is 601 although neither request sets
        // one.
        Assert.Equal(new[] { (48m, 6, 0.043m, 601L, 9m), (0m, 0, 1.5m, 601L, 12m) }, list.Select(r => (r.TotalSize, r.TheoreticaRoots, r.Tonnage, r.ProjectId, r.SingleLength)));
        // Ids are taken by position, so this relies on the detailed record being listed first.
        var (detailed, rough) = (list[0].Id, list[1].Id);

        // Each pair maps a record Id to its apply quantity.
        Assert.True(await client.PostAsync<bool>("RebarLaroutRecord/SetApplyQuantity", new[] { KeyValuePair.Create(detailed, 5), KeyValuePair.Create(rough, 2) }));
        var items = await client.PostAsync<List<BaseRebarLaroutRecordItemResponse>>("RebarLaroutRecord/GetItems", new[] { new ValueText<long, long>(61, 1001), new ValueText<long, long>(61, 1002) });
        // Items are looked up by (BMMId, MaterialId) and carry the bar length and weight per metre
        // of each material, 12 and 3.85 for Φ25.
        Assert.Equal(new[] { (5, 9m, 0.888m, "吨"), (2, 12m, 3.85m, "吨") }, items.Select(i => (i.ApplyQuantity, i.SingleLength, i.RiceWeight, i.Unit)));

        Assert.True(await client.PostAsync<bool>("RebarLaroutRecord/Delete", new KeyRebarLaroutRecordRequest { Id = detailed }));
        // The second delete route takes the Id in the query string instead of a body.
        Assert.True(await client.PostAsync<bool>($"RebarLaroutRecord/DeleteById?id={rough}", null));
        Assert.Empty(await client.PostAsync<List<RebarLaroutRecordItemResponse>>("RebarLaroutRecord/GetList", new ListRebarLaroutRecordRequest { BMMId = 61 }));
    }

    [Fact]
    public async Task ExportRebarOpensAsSpreadsheet()
    {
        var client = factory.Client(602);
        await client.PostAsync<bool>("RebarLaroutRecord/SetRebarDetail", Detail(62));
        await client.PostAsync<bool>("RebarLaroutRecord/SetRebarDetail", Detail(62));

        // The plain HttpClient post with the full route keeps the response as a raw file stream.
        var response = await client.PostAsJsonAsync("api/hardcost/RebarLaroutRecord/ExportRebar", new ListRebarLaroutRecordRequest { BMMId = 62 });
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        // MiniExcel reads numeric cells as doubles, hence the d suffixes below.
        var rows = MiniExcel.Query(await response.Content.ReadAsStreamAsync(), useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
        // Sequence numbers run 1, 2 for the two identical records.
        Assert.Equal(new object[] { 1d, 2d }, rows.Select(r => r["编号"]));
        var headers = new[] { "钢筋规格\n(mm)", "弯曲简图\n(mm)", "放样长度\n(m)", "设计数量\n(根)", "设计总长\n(m)", "理论根数\n(根)", "放样根数\n(根)", "放样吨数\n(ton)" };
        // Header names include line breaks; the second row shows the derived 48 m, 6 bars and
        // 0.043 t beside the stored 7 layout roots.
        Assert.Equal(new object[] { "Φ12", "rebar/l.png", 3.2d, 15d, 48d, 6d, 7d, 0.043d }, headers.Select(h => rows[1][h]));
    }
}
