/*
 * Per-material consumption report row holding budget, cumulative use, monthly and yearly use, with
 * the remaining amount derived rather than stored.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.HardCost.Response;

public class MaterialStatReportResponse : IResponse
{
    [Display(Name = "物资ID")]
    [DisplayName("物资ID")]
    public virtual long Id { get; set; }

    [Display(Name = "物资编码")]
    [DisplayName("物资编码")]
    public virtual string MaterialCode { get; set; }

    [Display(Name = "物资名称")]
    [DisplayName("物资名称")]
    public virtual string MaterialName { get; set; }

    [Display(Name = "单位")]
    [DisplayName("单位")]
    public virtual string Unit { get; set; }

    [Display(Name = "预算量")]
    [DisplayName("预算量")]
    public virtual decimal BudgetQuantity { get; set; }

    [Display(Name = "开累消耗量")]
    [DisplayName("开累消耗量")]
    public virtual decimal TotalQuantity { get; set; }

    /// <summary>
    /// 剩余可领使用量
    /// </summary>
    [Display(Name = "剩余量")]
    [DisplayName("剩余量")]
    public decimal SurplusQuantity
    {
        // Computed on each read and has no setter, so it is never taken from input and always
        // reflects the current BudgetQuantity and TotalQuantity.
        get
        {
            if (this.BudgetQuantity >= this.TotalQuantity)
            {
                return this.BudgetQuantity - this.TotalQuantity;
            }
            // Overuse is clamped to zero: a budget of 100 with a total of 120 gives 0, while a
            // budget of 100 with a total of 30 gives 70.
            return 0;
        }
    }

    [Display(Name = "月消耗量")]
    [DisplayName("月消耗量")]
    public IEnumerable<ValueText<DateTime, decimal>> MonthQuantity { get; set; }

    [Display(Name = "今年消耗量")]
    [DisplayName("今年消耗量")]
    public decimal ThisYearQuantity { get; set; }
}
