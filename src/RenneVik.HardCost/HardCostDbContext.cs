/*
 * Entity Framework context for the hard-cost tables. It exposes one set per entity, maps each
 * entity to its table, and can create the database and any missing tables. On asynchronous saves
 * it stamps creator, modifier and times, and fills an omitted project or enterprise id. A new row
 * takes these from the current user; an updated row gets back its stored value.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;

namespace RenneVik.HardCost;

/// <summary>
/// 硬成本数据库上下文
/// </summary>
public class HardCostDbContext(DbContextOptions<HardCostDbContext> options, ICurrentUser currentUser) : DbContext(options)
{
    /// <summary>
    /// 材料预算版本管理
    /// </summary>
    public DbSet<BudgetVersion> BudgetVersion => Set<BudgetVersion>();

    /// <summary>
    /// 预算清单
    /// </summary>
    public DbSet<BudgetTrees> BudgetTrees => Set<BudgetTrees>();

    /// <summary>
    /// 预算结构关联
    /// </summary>
    public DbSet<BudgetMainMapping> BudgetMainMapping => Set<BudgetMainMapping>();

    /// <summary>
    /// 自定义清单
    /// </summary>
    public DbSet<CustomManifest> CustomManifest => Set<CustomManifest>();

    /// <summary>
    /// 物资出库月度明细
    /// </summary>
    public DbSet<MonthStatOfMaterials> MonthStatOfMaterials => Set<MonthStatOfMaterials>();

    /// <summary>
    /// 钢筋放样图记录
    /// </summary>
    public DbSet<RebarLaroutRecord> RebarLaroutRecord => Set<RebarLaroutRecord>();

    /// <summary>
    /// 建库并创建缺少的表
    /// </summary>
    public void CreateTables()
    {
        var creator = Database.GetService<IRelationalDatabaseCreator>();
        if (!creator.Exists())
        {
            creator.Create();
        }

        // The generated script creates every table and index. Turning each statement into its IF
        // NOT EXISTS form lets it run again and again, creating only what is missing. Tables that
        // already exist are not altered.
        Database.ExecuteSqlRaw(Database.GenerateCreateScript()
            .Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
            .Replace("CREATE INDEX ", "CREATE INDEX IF NOT EXISTS "));
    }

    /// <inheritdoc />
    public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken cancellationToken = default)
    {
        // One timestamp is taken so that every entity saved in this call gets the same create and
        // modify time.
        var now = DateTime.Now;
        foreach (var entry in ChangeTracker.Entries<AuditEntity>().Where(e => e.State is EntityState.Added or EntityState.Modified))
        {
            if (entry.State == EntityState.Added)
            {
                entry.Entity.CreateBy = currentUser.UserId;
                entry.Entity.CreateTime = now;
            }

            // A project id of 0 means the caller gave none. A new row takes the current user's
            // project, while an updated row gets back the value it was loaded with: a row read
            // with project 42 and saved with 0 keeps 42.
            if (entry.Entity is IProjectEntity { ProjectId: 0 } project)
            {
                project.ProjectId = entry.State == EntityState.Added ? currentUser.ProjectId : (long)entry.Property(nameof(IProjectEntity.ProjectId)).OriginalValue!;
            }

            if (entry.Entity is IOwnerEntity { OwnerId: 0 } owner)
            {
                // Enterprise ids follow the same rule as project ids.
                owner.OwnerId = entry.State == EntityState.Added ? currentUser.OwnerId : (long)entry.Property(nameof(IOwnerEntity.OwnerId)).OriginalValue!;
            }

            // Modifier and modify time are also stamped on inserts, so a new row starts with them
            // equal to its creator and create time.
            entry.Entity.ModifyBy = currentUser.UserId;
            entry.Entity.ModifyTime = now;
        }

        return base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
    }

    /// <inheritdoc />
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<BudgetVersion>().ToTable(TableNames.BudgetVersion);
        modelBuilder.Entity<BudgetTrees>().ToTable(TableNames.BudgetTrees);
        modelBuilder.Entity<BudgetMainMapping>().ToTable(TableNames.BudgetMainMapping);
        modelBuilder.Entity<CustomManifest>().ToTable(TableNames.CustomManifest);
        modelBuilder.Entity<MonthStatOfMaterials>().ToTable(TableNames.MonthStatOfMaterials);
        // This table is named after the class, while the others take their names from TableNames.
        modelBuilder.Entity<RebarLaroutRecord>().ToTable(nameof(RebarLaroutRecord));
    }
}
