// Stand-in for the portal management service's IPortalSettingService: reads each application's setting from the configuration.
using Microsoft.Extensions.Configuration;
using System.Threading.Tasks;

namespace GALREVAN.PortalMng.Business.Models
{
    public class PortalSettingService : IPortalSettingService
    {
        private readonly IConfiguration _configuration;

        public PortalSettingService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// The WebPortalSetting bound from "PortalSettings:{applicationId}".
        /// </summary>
        public Task<object> GetPortalSetting(string applicationId)
        {
            return Task.FromResult<object>(_configuration.GetSection($"PortalSettings:{applicationId}").Get<WebPortalSetting>());
        }
    }
}
