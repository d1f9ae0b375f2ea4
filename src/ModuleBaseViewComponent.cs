/*
 * Deserializes a ModuleViewModel from JSON and renders it with the view path from the base class's
 * GetViewPath, passing ModuleBase and ModuleBase.cshtml.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using GALREVAN.Framework.MvcModules;
using System.Threading.Tasks;

namespace GALREVAN.PortalModules.Common.Components
{
    public class ModuleBaseViewComponent : BaseMvcComponent
    {
        public ModuleBaseViewComponent(TenantSettings tenantSetting) : base(tenantSetting)
        {

        }
        /// <summary>
        /// Virtual so that derived components can replace this step. The work is synchronous, so
        /// the view result is wrapped in a completed task.
        /// </summary>
        public virtual Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            var moduleviewModelObject = JsonConvert.DeserializeObject<ModuleViewModel>(moduleViewModel);
            var viewPath = GetViewPath(moduleviewModelObject, "ModuleBase", "ModuleBase.cshtml");

            return Task.FromResult((IViewComponentResult)View(viewPath, moduleviewModelObject));
        }
    }
}
