/*
 * Flat row shape for exporting rebar lofting records to a spreadsheet with MiniExcel, where
 * ExcelColumnName sets each header and the Picture column is marked with ExcelPictureColumnName
 * instead. Each header embeds a line break, so the unit (mm, m, 根 or ton) sits on a second line
 * under the name. The fields mirror the lofting measurements of the record responses but drop
 * identifiers and audit data.
 */
using RenneVik.Attributes;

using MiniExcelLibs.Attributes;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.HardCost.Response;

public class RebarLaroutRecordExportResponse : IResponse
{
    /// <summary>
    /// RowNumber is neither virtual nor present on the record types, so its value has to be
    /// assigned when the export rows are built.
    /// </summary>
    [Display(Name = "编号")]
    [DisplayName("编号")]
    [ExcelColumnName("编号")]
    public int RowNumber { get; set; }

    /// <summary>
    /// 钢筋规格
    /// </summary>
    [Display(Name = "钢筋规格")]
    [DisplayName("钢筋规格")]
    [ExcelColumnName("钢筋规格\n(mm)")]
    public virtual string Specifications { get; set; }

    /// <summary>
    /// 放样图
    /// </summary>
    [Display(Name = "弯曲简图")]
    [DisplayName("弯曲简图")]
    [ImageAbsoluteUrl(true)]
    [ExcelPictureColumnName("弯曲简图\n(mm)")]
    public virtual string Picture { get; set; }

    /// <summary>
    /// 放样长度
    /// </summary>
    [Display(Name = "放样长度")]
    [DisplayName("放样长度")]
    [ExcelColumnName("放样长度\n(m)")]
    public virtual decimal Size { get; set; }

    /// <summary>
    /// 设计数量
    /// </summary>
    [Display(Name = "设计数量")]
    [DisplayName("设计数量")]
    [ExcelColumnName("设计数量\n(根)")]
    public virtual int DesignQuantity { get; set; }

    /// <summary>
    /// 设计总长
    /// </summary>
    [Display(Name = "设计总长")]
    [DisplayName("设计总长")]
    [ExcelColumnName("设计总长\n(m)")]
    public virtual decimal TotalSize { get; set; }

    /// <summary>
    /// 理论根数
    /// </summary>
    [Display(Name = "理论根数")]
    [DisplayName("理论根数")]
    [ExcelColumnName("理论根数\n(根)")]
    public virtual int TheoreticaRoots { get; set; }

    /// <summary>
    /// 放样根数
    /// </summary>
    [Display(Name = "放样根数")]
    [DisplayName("放样根数")]
    [ExcelColumnName("放样根数\n(根)")]
    public virtual int RootNumber { get; set; }

    /// <summary>
    /// 放样吨数
    /// </summary>
    [Display(Name = "放样吨数")]
    [DisplayName("放样吨数")]
    [ExcelColumnName("放样吨数\n(ton)")]
    public virtual decimal Tonnage { get; set; }
}
