namespace RenneVik.HardCost;
/// <summary>
/// 物资常量类
/// </summary>
public static class Constant
{
    /// <summary>
    /// 组名
    /// </summary>
    public const string GroupName = "HardCost";

    /// <summary>
    /// 模块名
    /// </summary>
    public const string Module = "hardcost";
}
