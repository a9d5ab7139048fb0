namespace RenneVik.HardCost.Entity;

/// <summary>
/// 预算结构节点类型
/// </summary>
public enum BudgetTreeType
{
    /// <summary>
    /// 项目
    /// </summary>
    [Description("项目")]
    Project = 0,

    /// <summary>
    /// 工区
    /// </summary>
    [Description("工区")]
    WorkArea = 1,

    /// <summary>
    /// 分部分项
    /// </summary>
    [Description("分部分项")]
    Department = 2,

    /// <summary>
    /// 楼栋
    /// </summary>
    [Description("楼栋")]
    Building = 3,

    /// <summary>
    /// 楼层
    /// </summary>
    [Description("楼层")]
    Floor = 4,

    /// <summary>
    /// 自定义分类
    /// </summary>
    [Description("自定义分类")]
    Custom = 5,

    /// <summary>
    /// 物料
    /// </summary>
    [Description("物料")]
    Material = 6,
}
