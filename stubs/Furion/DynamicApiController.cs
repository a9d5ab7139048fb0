// Stand-in for Furion's dynamic API (Furion is not served here): every public class implementing
// IDynamicApiController becomes an MVC controller at api/{module}/{Controller}/{Action}, answering POST,
// complex parameters from the JSON body, simple ones from the query; invalid requests get 400.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ActionConstraints;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.Extensions.DependencyInjection;

namespace Furion.DynamicApiController;

/// <summary>
/// 动态 API 控制器标记
/// </summary>
public interface IDynamicApiController
{
}

/// <summary>
/// 动态 API 描述：分组、模块与名称
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Interface)]
public sealed class ApiDescriptionSettingsAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="groups">分组</param>
    public ApiDescriptionSettingsAttribute(params string[] groups) => Groups = groups;

    /// <summary>
    /// 分组
    /// </summary>
    public string[] Groups { get; }

    /// <summary>
    /// 模块（路由前缀 api/{Module}）
    /// </summary>
    public string? Module { get; set; }

    /// <summary>
    /// 名称（控制器名或动作名）
    /// </summary>
    public string? Name { get; set; }
}

/// <summary>
/// 动态 API 注册
/// </summary>
public static class DynamicApiControllerServiceCollectionExtensions
{
    /// <summary>
    /// 添加动态 API 控制器
    /// </summary>
    public static IMvcBuilder AddDynamicApiControllers(this IMvcBuilder builder)
    {
        builder.ConfigureApplicationPartManager(m => m.FeatureProviders.Add(new DynamicApiControllerFeatureProvider()));
        return builder.AddMvcOptions(o =>
        {
            o.Conventions.Add(new DynamicApiControllerConvention());
            o.Filters.Add(new ValidationFilter());
            o.ModelMetadataDetailsProviders.Add(new EmptyDisplayNameProvider());
        });
    }

    private static bool IsDynamic(Type type) => typeof(IDynamicApiController).IsAssignableFrom(type);

    private static string TrimEnd(string name, string suffix) =>
        name.Length > suffix.Length && name.EndsWith(suffix, StringComparison.Ordinal) ? name[..^suffix.Length] : name;

    private static bool IsSimple(Type type)
    {
        type = Nullable.GetUnderlyingType(type) ?? type;
        return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid);
    }

    private sealed class DynamicApiControllerFeatureProvider : ControllerFeatureProvider
    {
        protected override bool IsController(TypeInfo typeInfo) =>
            typeInfo is { IsClass: true, IsPublic: true, IsAbstract: false, ContainsGenericParameters: false } && IsDynamic(typeInfo);
    }

    private sealed class DynamicApiControllerConvention : IApplicationModelConvention
    {
        public void Apply(ApplicationModel application)
        {
            foreach (var controller in application.Controllers.Where(c => IsDynamic(c.ControllerType)))
            {
                var settings = controller.ControllerType.GetCustomAttribute<ApiDescriptionSettingsAttribute>();
                controller.ControllerName = settings?.Name ?? TrimEnd(controller.ControllerType.Name, "Service");
                foreach (var action in controller.Actions)
                {
                    action.ActionName = action.ActionMethod.GetCustomAttribute<ApiDescriptionSettingsAttribute>()?.Name ?? TrimEnd(action.ActionMethod.Name, "Async");
                    action.Selectors.Clear();
                    action.Selectors.Add(new SelectorModel
                    {
                        AttributeRouteModel = new AttributeRouteModel(new RouteAttribute($"api/{settings?.Module}/{controller.ControllerName}/{action.ActionName}")),
                        ActionConstraints = { new HttpMethodActionConstraint(new[] { "POST" }) },
                    });
                    foreach (var parameter in action.Parameters.Where(p => p.ParameterType != typeof(CancellationToken) && p.BindingInfo?.BindingSource == null))
                    {
                        parameter.BindingInfo = new BindingInfo { BindingSource = IsSimple(parameter.ParameterType) ? BindingSource.Query : BindingSource.Body };
                    }
                }
            }
        }
    }

    /// <summary>
    /// [Display(Name = "")] (as on the Id of the key requests) gives no display name, so validation messages use the
    /// property name instead of MVC failing on the empty name.
    /// </summary>
    private sealed class EmptyDisplayNameProvider : IDisplayMetadataProvider
    {
        public void CreateDisplayMetadata(DisplayMetadataProviderContext context)
        {
            if (context.DisplayMetadata.DisplayName?.Invoke() == "")
            {
                context.DisplayMetadata.DisplayName = null;
            }
        }
    }

    private sealed class ValidationFilter : IActionFilter
    {
        public void OnActionExecuting(ActionExecutingContext context)
        {
            if (!context.ModelState.IsValid)
            {
                context.Result = new BadRequestObjectResult(new ValidationProblemDetails(context.ModelState));
            }
        }

        public void OnActionExecuted(ActionExecutedContext context)
        {
        }
    }
}
