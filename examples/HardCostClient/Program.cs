// Calls a running HardCost back end through ICustomManifestClient: sets two custom manifests, pages and lists them, gets one.
// The back end's address and the signed-in user are in appsettings.json (section HardCost); args[0] overrides the address.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using RenneVik.Client;
using RenneVik.HardCost.Client;
using RenneVik.HardCost.Request;

var settings = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json").Build().GetSection("HardCost");
var services = new ServiceCollection();
services.AddClient<ICustomManifestClient>(s =>
{
    settings.Bind(s);
    s.BaseAddress = args.Length > 0 ? new Uri(args[0]) : s.BaseAddress;
});
await using var provider = services.BuildServiceProvider();
var client = provider.GetRequiredService<ICustomManifestClient>();

var stamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
await client.SetAsync(new SetCustomManifestRequest { Name = $"主体结构 {stamp}" });
await client.SetAsync(new SetCustomManifestRequest { Name = $"装饰装修 {stamp}" });

var page = await client.PageAsync(new PageCustomManifestRequest { PageIndex = 1, PageSize = 10 });
Console.WriteLine($"Page {page.PageIndex} (size {page.PageSize}) holds {page.Items.Count()} of the project's {page.TotalCount} custom manifests.");
var set = (await client.GetListAsync(new ListCustomManifestRequest())).Where(i => i.Name?.EndsWith(stamp) == true).ToList();
Console.WriteLine("The two set now, found in the project's list:");
set.ForEach(i => Console.WriteLine($"  id {i.Id}: {i.Name} (project {i.ProjectId}, created by {i.CreateBy} at {i.CreateTime:yyyy-MM-dd HH:mm:ss})"));

var got = await client.GetAsync(new KeyCustomManifestRequest { Id = set[0].Id });
Console.WriteLine($"Get id {got.Id}: {got.Name} (owner {got.OwnerId}, project {got.ProjectId})");
