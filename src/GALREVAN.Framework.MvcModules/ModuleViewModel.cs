namespace GALREVAN.Framework.MvcModules
{
    /// <summary>
    /// A module's settings as read from its JSON; MvcView is a full view path that replaces the default.
    /// </summary>
    public class ModuleViewModel
    {
        public string MvcView { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
