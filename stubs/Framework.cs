// Stand-in for the portal framework: only the members the module calls.
using Microsoft.AspNetCore.Mvc;
using System.Text.Json;
using GALREVAN.Framework.Common;
using GALREVAN.PortalMng.Business;
using GALREVAN.WidgetMng.Entities;
using Weikio.PluginFramework.Abstractions;

namespace Weikio.PluginFramework.Abstractions
{
    /// <summary>
    /// Empty in this stub, unlike the Weikio interface, which declares members for initializing the
    /// catalog and getting its plugins.
    /// </summary>
    public interface IPluginCatalog { }
    public class PluginCatalog : IPluginCatalog { }
}

namespace GALREVAN.PortalMng.Business
{
    public interface IPortalSettingService { }
    public class PortalSettingService : IPortalSettingService { }
}

namespace GALREVAN.WidgetMng.Entities
{
    public class PortalNavigationEntity
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public int Order { get; set; }
    }
}

namespace GALREVAN.Framework.Common
{
    public class TenantSettings
    {
        public string ApplicationId { get; set; }
    }

    public static class MapExtensions
    {
        public static TDest AutoMap<TSource, TDest>(this TSource source) => JsonSerializer.Deserialize<TDest>(JsonSerializer.Serialize(source));
    }
}

namespace GALREVAN.Framework.MvcModules
{
    public class ModuleViewModel
    {
        public string Title { get; set; }
        public Dictionary<string, string> ModuleConfig { get; set; }
    }

    public abstract class BaseModuleComponent : ViewComponent
    {
        private readonly TenantSettings _tenantSetting;
        public BaseModuleComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService, TenantSettings tenantSetting) => _tenantSetting = tenantSetting;
        public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);
        protected Task<ModuleViewModel> Process(string moduleViewModel) => Task.FromResult(JsonSerializer.Deserialize<ModuleViewModel>(moduleViewModel));
        protected string GetMetaFieldValue(Dictionary<string, string> moduleConfig, string name) => moduleConfig.GetValueOrDefault(name);
        protected string GetApplicationId() => _tenantSetting.ApplicationId;
        protected string GetViewPath(ModuleViewModel viewModel, string moduleName, string viewName) => $"~/Views/{moduleName}/{viewName}";
    }
}

namespace GALREVAN.PortalModules.Base.Business
{
    public interface INavigationPortalService
    {
        Task<List<PortalNavigationEntity>> GetNavigationsAsync(string applicationId, string type);
    }

    public class NavigationPortalService(IConfiguration configuration) : INavigationPortalService
    {
        public Task<List<PortalNavigationEntity>> GetNavigationsAsync(string applicationId, string type) =>
            Task.FromResult(configuration.GetSection($"Navigations:{applicationId}:{type}").Get<List<PortalNavigationEntity>>() ?? new());
    }
}
