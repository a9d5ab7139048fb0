/*
 * Response row that reports, for one Id, a quantity and a used quantity, both as decimals.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Response;

/// <summary>
/// The two amounts are independent properties; nothing in this type computes or compares them.
/// </summary>
public class RebarLaroutRecordStatResponse : IResponse,IEntity
{
    /// <summary>
    /// Id
    /// </summary>
    [Display(Name = "Id"), DisplayName("Id")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 工程量
    /// </summary>
    [Display(Name = "工程量"), DisplayName("工程量")]
    public virtual decimal Quantity { get; set; }

    /// <summary>
    /// 使用量
    /// </summary>
    [Display(Name = "使用量"), DisplayName("使用量")]
    public virtual decimal UseQuantity { get; set; }
}
