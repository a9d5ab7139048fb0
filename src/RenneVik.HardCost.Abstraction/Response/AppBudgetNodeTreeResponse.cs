/*
 * Tree node for app clients that hides BMMId from System.Text.Json output and exposes ObjectId
 * instead, which falls back to Id: BMMId 0 and Id 42 give 42.
 */
namespace RenneVik.HardCost.Response;

public class AppBudgetNodeTreeResponse : BaseBudgetNodeTreeResponse<AppBudgetNodeTreeResponse>
{
    /// <summary>
    /// 映射表ID
    /// </summary>
    [Display(Name = "映射表ID")]
    [DisplayName("映射表ID")]
    [System.Text.Json.Serialization.JsonIgnore]
    public virtual long BMMId { get; set; }

    /// <summary>
    /// 对外ID
    /// </summary>
    [Display(Name = "对外ID")]
    [DisplayName("对外ID")]
    public long ObjectId => BMMId <= 0 ? Id : BMMId;
}
