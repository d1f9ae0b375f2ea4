namespace GALREVAN.Framework.MvcModules
{
    /// <summary>
    /// The tenant the portal serves; every module component is built with it.
    /// </summary>
    public class TenantSettings
    {
        public string ApplicationId { get; set; }
    }
}
