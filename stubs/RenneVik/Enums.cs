// Stand-in for the platform's shared RenneVik framework: the class-based enum base and the material big type.
using System.ComponentModel;

namespace RenneVik.Enums;

/// <summary>
/// 类枚举基类：带值与文本
/// </summary>
public abstract class Enum
{
    /// <summary>
    /// 构造函数
    /// </summary>
    protected Enum(string value, string text)
    {
        Value = value;
        Text = text;
    }

    /// <summary>
    /// 值
    /// </summary>
    public string Value { get; }

    /// <summary>
    /// 文本
    /// </summary>
    public string Text { get; }
}

/// <summary>
/// 物料大分类
/// </summary>
public enum MaterialBigType
{
    /// <summary>
    /// 其它
    /// </summary>
    [Description("其它")]
    Other = 0,

    /// <summary>
    /// 钢筋
    /// </summary>
    [Description("钢筋")]
    Rebar = 1,

    /// <summary>
    /// 混凝土
    /// </summary>
    [Description("混凝土")]
    Concrete = 2,
}
