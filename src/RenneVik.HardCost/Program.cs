/*
 * Configures and starts the HardCost web host: controllers that also emit dynamic API controllers,
 * the current user, the material client, a PostgreSQL HardCostDbContext, dependency injection
 * scanned from this assembly, and CAP messaging that stores in PostgreSQL over the same connection
 * string and uses the in-process transport. Before serving requests, it creates the tables, then
 * maps controllers and runs.
 */
using Cap.InProcess;
using Microsoft.AspNetCore.Mvc;
using RenneVik.HardCost;
using RenneVik.Material;

AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);

var builder = WebApplication.CreateBuilder(args);
var connectionString = builder.Configuration.GetConnectionString("HardCost");

builder.Services.AddControllers(o => o.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true)
    .AddJsonOptions(o => o.JsonSerializerOptions.IncludeFields = true)
    .AddDynamicApiControllers();
builder.Services.AddCurrentUser();
builder.Services.AddMaterialClient(builder.Configuration);
builder.Services.AddDbContext<HardCostDbContext>(o => o.UseNpgsql(connectionString));
builder.Services.AddDependencyInjection(typeof(Program).Assembly);
builder.Services.AddCap(o =>
{
    o.UsePostgreSql(connectionString!);
    o.UseInProcess();
});

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    // AddDbContext registers the context as scoped, so it is resolved inside a created scope and
    // disposed with that scope.
    scope.ServiceProvider.GetRequiredService<HardCostDbContext>().CreateTables();
}

app.MapControllers();
app.Run();

/// <summary>
/// 程序入口（供测试宿主引用）
/// </summary>
public partial class Program;
