namespace RenneVik.HardCost.Service;

/// <summary>
/// 单表增删改查的公共实现
/// </summary>
/// <typeparam name="TEntity">实体</typeparam>
public abstract class CrudService<TEntity>(HardCostDbContext db, ICurrentUser currentUser) where TEntity : AuditEntity, new()
{
    /// <summary>
    /// 数据库上下文
    /// </summary>
    protected HardCostDbContext Db => db;

    /// <summary>
    /// 当前用户
    /// </summary>
    protected ICurrentUser CurrentUser => currentUser;

    /// <summary>
    /// 表中全部行
    /// </summary>
    protected IQueryable<TEntity> Rows => db.Set<TEntity>();

    /// <summary>
    /// 当前项目的行（表有项目ID时）
    /// </summary>
    protected virtual IQueryable<TEntity> ProjectRows => typeof(IProjectEntity).IsAssignableFrom(typeof(TEntity))
        ? Rows.Where(e => EF.Property<long>(e, nameof(IProjectEntity.ProjectId)) == currentUser.ProjectId)
        : Rows;

    /// <summary>
    /// 分页
    /// </summary>
    protected async Task<IPagedList<T>> PageAsync<T>(PageRequest request, IQueryable<TEntity> query, CancellationToken cancellationToken)
    {
        // A page index below 1 is treated as 1. PageSize is used as given.
        var pageIndex = Math.Max(request.PageIndex, 1);
        // Ordered by Id so pages do not overlap. For example, page 3 with size 20 skips 40 rows.
        var rows = await query.OrderBy(e => e.Id).Skip((pageIndex - 1) * request.PageSize).Take(request.PageSize).ToListAsync(cancellationToken);
        // TotalCount counts the whole query in a separate query, not just this page.
        return new PagedList<T>
        {
            PageIndex = pageIndex,
            PageSize = request.PageSize,
            TotalCount = await query.CountAsync(cancellationToken),
            Items = rows.Adapt<List<T>>(),
        };
    }

    /// <summary>
    /// 列表
    /// </summary>
    protected async Task<IEnumerable<T>> ListAsync<T>(IQueryable<TEntity> query, CancellationToken cancellationToken) =>
        (await query.OrderBy(e => e.Id).ToListAsync(cancellationToken)).Adapt<List<T>>();

    /// <summary>
    /// 按主键取一行
    /// </summary>
    protected async Task<T> GetAsync<T>(long id, CancellationToken cancellationToken) =>
        (await Rows.FirstOrDefaultAsync(e => e.Id == id, cancellationToken)).Adapt<T>();

    /// <summary>
    /// 主键为 0 时新增，否则更新；返回保存的实体，要更新的行不存在时返回 null
    /// </summary>
    protected async Task<TEntity?> SaveAsync(IBaseId request, CancellationToken cancellationToken)
    {
        // An Id of 0 adds a tracked new entity, so SaveChangesAsync fills its audit and project
        // fields. Any other Id loads the row from all rows, not only the current project's.
        var entity = request.Id == 0 ? db.Add(new TEntity()).Entity : await Rows.FirstOrDefaultAsync(e => e.Id == request.Id, cancellationToken);
        if (entity == null)
        {
            return null;
        }

        // Map may also copy Id from the request, which is why a new entity relies on the request
        // Id being 0.
        Map(request, entity);
        await db.SaveChangesAsync(cancellationToken);
        return entity;
    }

    /// <summary>
    /// 请求的字段写入实体
    /// </summary>
    protected virtual void Map(IBaseId request, TEntity entity) => request.Adapt(entity, request.GetType(), typeof(TEntity));

    /// <summary>
    /// 在一个事务中逐个保存；有一个未保存时全部撤销，返回 false
    /// </summary>
    protected async Task<bool> SyncAsync<TRequest>(SyncRequest<TRequest> request, Func<TRequest, CancellationToken, Task<bool>> setAsync, CancellationToken cancellationToken)
    {
        // Each setAsync saves inside this transaction. Returning false without committing disposes
        // the transaction, which rolls back the items already saved.
        await using var transaction = await db.Database.BeginTransactionAsync(cancellationToken);
        foreach (var item in request.Items)
        {
            if (!await setAsync(item, cancellationToken))
            {
                // Items after the first failure are not attempted.
                return false;
            }
        }

        await transaction.CommitAsync(cancellationToken);
        return true;
    }

    /// <summary>
    /// 按主键删除
    /// </summary>
    protected async Task<bool> DeleteAsync(long id, CancellationToken cancellationToken) =>
        await Rows.Where(e => e.Id == id).ExecuteDeleteAsync(cancellationToken) > 0;
}
