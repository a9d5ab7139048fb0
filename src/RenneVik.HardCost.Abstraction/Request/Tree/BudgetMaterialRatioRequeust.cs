/*
 * Request describing a concrete mix ratio: a concrete label id, a standard quantity for the
 * calculation, and detail lines, each of which gives a material id and an amount.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// No member carries validation attributes, and MaterialRatioDetails stays null when it is not set.
/// </summary>
public class BudgetMaterialRatioRequeust : IRequest,IEntity
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "主键"), DisplayName("主键")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 混凝土定义ID
    /// </summary>
    [Display(Name = "混凝土定义ID"), DisplayName("混凝土定义ID")]
    public virtual long ConcreteLabelId { get; set; }

    /// <summary>
    /// 计算标准量
    /// </summary>
    [Display(Name = "计算标准量"), DisplayName("计算标准量")]
    public virtual decimal StandardQuantitiy { get; set; }

    /// <summary>
    /// 混凝土物资配比详情请求实体
    /// </summary>
    [Display(Name = "混凝土物资配比详情请求实体"), DisplayName("混凝土物资配比详情请求实体")]
    public IEnumerable<MaterialRatioDetailRequest> MaterialRatioDetails { get; set; }
}

/// <summary>
/// One material line in a ratio, nested under BudgetMaterialRatioRequeust.MaterialRatioDetails.
/// Nothing bounds Number, so zero or negative amounts pass.
/// </summary>
public class MaterialRatioDetailRequest : IRequest, IEntity
{
    /// <summary>
    /// 物料ID
    /// </summary>
    [Display(Name = "物料ID"), DisplayName("物料ID")]
    public virtual long MaterialId { get; set; }

    /// <summary>
    /// 数量
    /// </summary>
    [Display(Name = "数量"), DisplayName("数量")]
    public virtual decimal Number { get; set; }
}
