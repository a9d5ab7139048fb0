/*
 * Publishes one message per theory row on the host's CAP publisher, then polls the database until
 * the row's predicate finds what the subscriber's service wrote.
 */
using DotNetCore.CAP;
using Microsoft.Extensions.DependencyInjection;

namespace RenneVik.HardCost.Tests;

/// <summary>
/// A message published on CAP reaches the subscriber of its topic, which hands it to its service.
/// </summary>
[Collection(nameof(HardCostFactory))]
public class CapSubscriberTests(HardCostFactory factory)
{
    /// <summary>
    /// Each row pairs a topic, the message body and a database check on the fields that message
    /// sets; every row uses project or object id 201.
    /// </summary>
    public static TheoryData<string, object, Func<HardCostDbContext, Task<bool>>> Messages => new()
    {
        {
            "hardcost.custommanifest.set", new SetCustomManifestRequest { ProjectId = 201, Name = "经 CAP 设置" },
            db => db.CustomManifest.AnyAsync(e => e.ProjectId == 201 && e.Name == "经 CAP 设置")
        },
        {
            "hardcost.budgetversion.set", new SetBudgetVersionRequest { ProjectId = 201, Version = "经 CAP 设置" },
            db => db.BudgetVersion.AnyAsync(e => e.ProjectId == 201 && e.Version == "经 CAP 设置")
        },
        {
            "hardcost.budgettrees.set", new SetBudgetTreesRequest { Name = "经 CAP 设置", ObjectId = 201 },
            db => db.BudgetTrees.AnyAsync(e => e.ObjectId == 201 && e.Name == "经 CAP 设置")
        },
        {
            "hardcost.budgetmainmapping.set", new SetBudgetMainMappingRequest { ProjectId = 201, DepartmentId = 202 },
            db => db.BudgetMainMapping.AnyAsync(e => e.ProjectId == 201 && e.DepartmentId == 202)
        },
        {
            "hardcost.monthstatofmaterials.writematerialstat", new SyncMaterialRequest { ProjectId = 201, BMMId = 203, MaterialId = 204, Quantity = 2, StatDate = DateTime.Today },
            db => db.MonthStatOfMaterials.AnyAsync(e => e.ProjectId == 201 && e.MaterialId == 204 && e.Quantity == 2)
        },
        {
            "hardcost.rebarlaroutrecord.set", new SetRebarLaroutRecordRequest { ProjectId = 201, Specifications = "经 CAP 设置", Picture = "" },
            db => db.RebarLaroutRecord.AnyAsync(e => e.ProjectId == 201 && e.Specifications == "经 CAP 设置")
        },
    };

    [Theory]
    [MemberData(nameof(Messages))]
    public async Task PublishedMessageIsHandled(string topic, object message, Func<HardCostDbContext, Task<bool>> handled)
    {
        // The publisher comes from the server's root container.
        await factory.Services.GetRequiredService<ICapPublisher>().PublishAsync(topic, message);
        // Handling is asynchronous, so the check is retried up to 100 times with 100 ms pauses,
        // about ten seconds in all. The final assertion names the topic on failure.
        for (var i = 0; i < 100 && !await factory.QueryAsync(handled); i++)
        {
            await Task.Delay(100);
        }

        Assert.True(await factory.QueryAsync(handled), topic);
    }
}
