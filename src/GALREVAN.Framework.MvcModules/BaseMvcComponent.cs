using Microsoft.AspNetCore.Mvc;

namespace GALREVAN.Framework.MvcModules
{
    /// <summary>
    /// Base of the portal's module components: keeps the tenant and picks each module's view.
    /// </summary>
    public abstract class BaseMvcComponent : ViewComponent
    {
        private readonly TenantSettings _tenantSettings;

        protected BaseMvcComponent(TenantSettings tenantSettings)
        {
            _tenantSettings = tenantSettings;
        }

        public string GetApplicationId()
        {
            return _tenantSettings.ApplicationId;
        }

        /// <summary>
        /// The model's own MvcView where it names one, else the component's default view.
        /// </summary>
        public string GetViewPath<T>(T model, string componentFolder, string defaultViewName) where T : ModuleViewModel
        {
            if (!string.IsNullOrEmpty(model?.MvcView))
            {
                return model.MvcView;
            }

            return $"/Views/Shared/Components/{componentFolder}/{defaultViewName}";
        }
    }
}
