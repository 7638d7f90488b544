// Stand-in for the portal program that loads the module.
using GALREVAN.Framework.Common;
using GALREVAN.PortalModules.Base.Business;
using GALREVAN.PortalMng.Business;
using Weikio.PluginFramework.Abstractions;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages().Services
    .AddSingleton<IPluginCatalog, PluginCatalog>()
    .AddSingleton<IPortalSettingService, PortalSettingService>()
    .AddSingleton(new TenantSettings { ApplicationId = "portal" })
    .AddSingleton<INavigationPortalService, NavigationPortalService>();
var app = builder.Build();
app.MapRazorPages();
app.Run();
