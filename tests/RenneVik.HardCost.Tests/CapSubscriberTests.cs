using DotNetCore.CAP;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace RenneVik.HardCost.Tests;

/// <summary>
/// A message published on CAP reaches the subscriber of its topic, which hands it to its service.
/// </summary>
[Collection(nameof(HardCostFactory))]
public class CapSubscriberTests(HardCostFactory factory)
{
    public static TheoryData<string, object, Func<HardCostDbContext, Task<bool>>> Messages => new()
    {
        {
            "hardcost.custommanifest.set", new SetCustomManifestRequest { ProjectId = 201, Name = "经 CAP 设置" },
            db => db.CustomManifest.AnyAsync(e => e.ProjectId == 201 && e.Name == "经 CAP 设置")
        },
    };

    [Theory]
    [MemberData(nameof(Messages))]
    public async Task PublishedMessageIsHandled(string topic, object message, Func<HardCostDbContext, Task<bool>> handled)
    {
        await factory.Services.GetRequiredService<ICapPublisher>().PublishAsync(topic, message);
        for (var i = 0; i < 100 && !await factory.QueryAsync(handled); i++)
        {
            await Task.Delay(100);
        }

        Assert.True(await factory.QueryAsync(handled), topic);
    }
}
