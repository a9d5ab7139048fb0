/*
 * Request that pairs an object id with a material id.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;
using RenneVik.HardCost.Response;

namespace RenneVik.HardCost.Request;

/// <summary>
/// Both ids are plain longs with no validation attributes, so either may arrive as 0.
/// </summary>
public class QuantityParamRequest : IRequest, IEntity
{
    /// <summary>
    /// 对外ID
    /// </summary>
    [Display(Name = "对外ID"), DisplayName("对外ID")]
    public long ObjectId { get; set; }

    /// <summary>
    /// 物资ID
    /// </summary>
    [Display(Name = "物资ID"), DisplayName("物资ID")]
    public long MaterialId { get; set; }
}
