/*
 * Renders an HTML module as an ASP.NET Core view component by deserializing the JSON view model
 * string it is given and passing it to a view path that GetViewPath resolves.
 */
using Microsoft.AspNetCore.Mvc;

using GALREVAN.Framework.MvcModules;

using System.Threading.Tasks;


namespace GALREVAN.PortalModules.Common.Components
{
    public class HtmlViewComponent : BaseMvcComponent
    {
        public HtmlViewComponent(TenantSettings tenantSetting) : base(tenantSetting)
        {

        }

        public Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            var mvModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ModuleViewModel>(moduleViewModel);

            string viewPath = GetViewPath<ModuleViewModel>(mvModel, "Html", "HtmlDefault.cshtml");

            // No asynchronous work happens, so the view result is wrapped in an already completed
            // task to match the InvokeAsync signature.
            return Task.FromResult<IViewComponentResult>(View(viewPath, mvModel));
        }
    }
}
