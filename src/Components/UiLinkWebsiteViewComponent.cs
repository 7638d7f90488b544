/*
 * Renders a module as a list of navigation links. InvokeAsync passes the module string to the base
 * Process, maps the result to the link view model, and reads TitleClass, Type and Sort from the
 * module config meta fields. It loads the navigations for the current application and Type, sorts
 * them by Order, and returns the UiLinkWebsite view.
 */
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.Common;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalModules.Base.Business;
using GALREVAN.PortalModules.UiLinkWebsite.Models;
using GALREVAN.PortalMng.Business;
using Weikio.PluginFramework.Abstractions;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace GALREVAN.PortalModules.UiLinkWebsite.Components
{
    public class UiLinkWebsiteViewComponent : BaseModuleComponent
    {
        private readonly INavigationPortalService _navigationPortalService;

        public UiLinkWebsiteViewComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService, TenantSettings tenantSetting, INavigationPortalService navigationPortalService) : base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
        {
            _navigationPortalService = navigationPortalService;
        }
        public override async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            var model = await Process(moduleViewModel);
            var viewModel = model.AutoMap<ModuleViewModel, UiLinkWebsiteViewModel>();
            viewModel.TitleClass = GetMetaFieldValue(model.ModuleConfig, "TitleClass");
            viewModel.Type = GetMetaFieldValue(model.ModuleConfig, "Type");
            string sort = GetMetaFieldValue(model.ModuleConfig, "Sort");

            // When Type is empty, no navigations are fetched and LinkWebsites is not assigned
            // here.
            if (!string.IsNullOrEmpty(viewModel.Type))
            {
                var nav = await _navigationPortalService.GetNavigationsAsync(GetApplicationId(), viewModel.Type);
                // Only the exact value "-Order" sorts in descending order; any other Sort value,
                // including an empty one, sorts in ascending order. For example, orders 3, 1, 2
                // become 3, 2, 1 with "-Order" and 1, 2, 3 otherwise.
                if (!string.IsNullOrEmpty(sort) && sort == "-Order")
                {

                    viewModel.LinkWebsites = nav.OrderByDescending(x => x.Order).ToList();
                }
                else 
                {
                    viewModel.LinkWebsites = nav.OrderBy(x => x.Order).ToList();
                }
               
            }
            var viewPath = GetViewPath(viewModel, "UiLinkWebsite", "UiLinkWebsite.cshtml");
            return View(viewPath, viewModel);
        }
    }
}
