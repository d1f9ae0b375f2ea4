using Microsoft.AspNetCore.Mvc;

namespace GALREVAN.PortalModules.Host
{
    public class ModuleController : Controller
    {
        /// <summary>
        /// Renders the view component called name, as a portal page does, from the JSON settings in model.
        /// </summary>
        [HttpGet("/module/{name}")]
        public IActionResult Render(string name, string model)
        {
            return ViewComponent(name, new { moduleViewModel = model });
        }
    }
}
