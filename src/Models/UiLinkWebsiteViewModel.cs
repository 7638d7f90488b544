/*
 * Carries the module data to the link-list view: the navigation type, the title class and the
 * sorted navigation entities.
 */
using GALREVAN.WidgetMng.Entities;
using System.Collections.Generic;
using GALREVAN.Framework.MvcModules;


namespace GALREVAN.PortalModules.UiLinkWebsite.Models
{
    public class UiLinkWebsiteViewModel : ModuleViewModel
    {
        public string Type { get; set; }
        public List<PortalNavigationEntity> LinkWebsites { get; set; }
        public string TitleClass { get; set; }
    }
}
