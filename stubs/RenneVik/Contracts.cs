// Stand-in for the platform's shared RenneVik framework (cannot be had here): the contract
// interfaces and small value types that the HardCost requests, responses and services name.
namespace RenneVik;

/// <summary>
/// 实体标记
/// </summary>
public interface IEntity
{
}

/// <summary>
/// 请求类标记
/// </summary>
public interface IRequest
{
}

/// <summary>
/// 带主键的对象
/// </summary>
public interface IBaseId
{
    /// <summary>
    /// 主键
    /// </summary>
    long Id { get; set; }
}

/// <summary>
/// 带名称的对象
/// </summary>
public interface IName
{
    /// <summary>
    /// 名称
    /// </summary>
    string Name { get; set; }
}

/// <summary>
/// 带父级的层级对象
/// </summary>
public interface IHierarchy
{
    /// <summary>
    /// 父级ID
    /// </summary>
    long ParentId { get; set; }
}

/// <summary>
/// 值与文本对
/// </summary>
public class ValueText<TValue, TText>
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public ValueText()
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public ValueText(TValue value, TText text)
    {
        Value = value;
        Text = text;
    }

    /// <summary>
    /// 值
    /// </summary>
    public TValue Value { get; set; } = default!;

    /// <summary>
    /// 文本
    /// </summary>
    public TText Text { get; set; } = default!;
}

/// <summary>
/// 字符串扩展
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// 是否有值（非空白）
    /// </summary>
    public static bool HasVal(this string? value) => !string.IsNullOrWhiteSpace(value);
}
