/*
 * Renders the fixed Default403 system view with no model and ignores moduleViewModel. The result
 * is wrapped in a completed task because nothing is awaited.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using GALREVAN.Framework.MvcModules;
using System.Threading.Tasks;

namespace GALREVAN.PortalModules.Common.Components.SystemComponent
{
    public class System403ViewComponent : BaseMvcComponent
    {
        public System403ViewComponent(TenantSettings tenantSetting) : base(tenantSetting)
        {

        }
        public Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            return Task.FromResult((IViewComponentResult)View("/Views/System/Default403.cshtml"));
        }
    }
}
