using System.Threading.Tasks;

namespace GALREVAN.PortalMng.Business.Models
{
    /// <summary>
    /// Reads an application's portal setting; for a web portal the result is a WebPortalSetting.
    /// </summary>
    public interface IPortalSettingService
    {
        Task<object> GetPortalSetting(string applicationId);
    }
}
