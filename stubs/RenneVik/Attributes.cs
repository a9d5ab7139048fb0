// Stand-in for the platform's shared RenneVik framework: display attributes of responses.
using MiniExcelLibs.Attributes;

namespace RenneVik.Attributes;

/// <summary>
/// 图片地址转为绝对地址的标记
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class ImageAbsoluteUrlAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="isAbsolute">是否转为绝对地址</param>
    public ImageAbsoluteUrlAttribute(bool isAbsolute) => IsAbsolute = isAbsolute;

    /// <summary>
    /// 是否转为绝对地址
    /// </summary>
    public bool IsAbsolute { get; }
}

/// <summary>
/// 图片列的 Excel 列名
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class ExcelPictureColumnNameAttribute : ExcelColumnNameAttribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="excelColumnName">列名</param>
    public ExcelPictureColumnNameAttribute(string excelColumnName) : base(excelColumnName)
    {
    }
}
