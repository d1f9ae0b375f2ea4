/*
 * Works like the 403 component: it returns the fixed Default404 system view with no model, wrapped
 * in Task.FromResult because no asynchronous work is done.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using GALREVAN.Framework.MvcModules;
using System.Threading.Tasks;

namespace GALREVAN.PortalModules.Common.Components.SystemComponent
{
    /// <summary>
    /// Renders the not-found page; the moduleViewModel argument is not read.
    /// </summary>
    public class System404ViewComponent : BaseMvcComponent
    {
        public System404ViewComponent(TenantSettings tenantSetting) : base(tenantSetting)
        {

        }
        public Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            return Task.FromResult((IViewComponentResult)View("/Views/System/Default404.cshtml"));
        }
    }
}
