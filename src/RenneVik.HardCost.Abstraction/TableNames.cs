/*
 * String-backed enumeration of table names: each value wraps a Name, the static fields hold the
 * known tables, and implicit conversions move between TableNames and string. Equality ignores
 * case, so a name parsed from text matches the predefined field of the same spelling.
 */
using System.Diagnostics.CodeAnalysis;
using RenneVik.Enums;

namespace RenneVik.HardCost;

public class TableNames : Enum, IEquatable<TableNames>
{
    /// <summary>
    /// The name is passed to the base as well as stored in Name here; text defaults to empty.
    /// </summary>
    public TableNames(string name, string text = "") : base(name, text)
    {
        // Empty and whitespace-only names are rejected with ArgumentNullException, not only null.
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentNullException(nameof(name));
        }

        Name = name;
    }

    /// <summary>
    ///     获取 枚举 Name
    /// </summary>
    public string Name { get; private set; }

    /// <summary>
    ///     判断当前对象等于另一个同类型对象。
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public bool Equals([NotNullWhen(true)] TableNames? other) =>
        String.Equals(Name, other?.Name, StringComparison.CurrentCultureIgnoreCase);

    /// <inheritdoc />
    public override bool Equals([NotNullWhen(true)] object? obj) => Equals(obj as TableNames);

    /// <inheritdoc />
    public override string ToString() => Name;

    /// <inheritdoc />
    public override int GetHashCode() => Name.ToUpper().GetHashCode();

    /// <inheritdoc />
    public static bool operator ==(TableNames left, TableNames right) => left is null ? right is null : left.Equals(right);

    /// <inheritdoc />
    public static bool operator !=(TableNames left, TableNames right) => !(left == right);

    /// <inheritdoc />
    public static implicit operator string(TableNames name) => name == null ? String.Empty : name.Name;

    /// <inheritdoc />
    public static implicit operator TableNames(string name)
    {
        // Null or blank input gives null instead of throwing, unlike the constructor.
        if (string.IsNullOrWhiteSpace(name))
        {
            return null;
        }

        // Matching upper-cases the input, so "budgettrees" returns the shared BudgetTrees field;
        // any unknown name builds a new instance, which still equals and hashes like others of the
        // same spelling because GetHashCode also upper-cases.
        return name.ToUpper() switch
        {

            "BUDGETMAINMAPPING" => TableNames.BudgetMainMapping,
            "BUDGETTREES" => TableNames.BudgetTrees,
            "BUDGETVERSION" => TableNames.BudgetVersion,
            "CUSTOMMANIFEST" => TableNames.CustomManifest,
            "MONTHSTATOFMATERIALS" => TableNames.MonthStatOfMaterials,
            _ => new TableNames(name)
        };
    }

    /// <summary>
    /// Each field passes the match key as name and a label as text; a new table needs both a field
    /// here and a case in the switch above to be returned as a shared instance.
    /// </summary>
    [Description("BudgetMainMapping")]
    public static readonly TableNames BudgetMainMapping = new TableNames("BudgetMainMapping", "BudgetMainMapping");

    /// <summary>
    ///     预算清单
    /// </summary>
    [Description("预算清单")]
    public static readonly TableNames BudgetTrees = new TableNames("BudgetTrees", "预算清单");

    /// <summary>
    ///     材料预算版本管理
    /// </summary>
    [Description("材料预算版本管理")]
    public static readonly TableNames BudgetVersion = new TableNames("BudgetVersion", "材料预算版本管理");

    /// <summary>
    ///     自定义清单
    /// </summary>
    [Description("自定义清单")]
    public static readonly TableNames CustomManifest = new TableNames("CustomManifest", "自定义清单");

    /// <summary>
    ///     物资出库月度明细
    /// </summary>
    [Description("物资出库月度明细")]
    public static readonly TableNames MonthStatOfMaterials = new TableNames("MonthStatOfMaterials", "物资出库月度明细");
}
