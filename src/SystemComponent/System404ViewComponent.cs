using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using GALREVAN.Framework.MvcModules;
using System.Threading.Tasks;

namespace GALREVAN.PortalModules.Common.Components.SystemComponent
{
    /// <summary>
    /// Not-found page component; the moduleViewModel argument is ignored and the same view as
    /// System403 is returned.
    /// </summary>
    public class System404ViewComponent : BaseMvcComponent
    {
        public System404ViewComponent(TenantSettings tenantSetting) : base(tenantSetting)
        {

        }
        public Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            return Task.FromResult((IViewComponentResult)View("/Views/System/Default403.cshtml"));
        }
    }
}
