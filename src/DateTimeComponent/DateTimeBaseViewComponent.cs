/*
 * Deserializes a JSON date-time model, shifts its DateTime forward by a fixed seven hours, and
 * renders the shared DateTimeBase view with a new model holding that shifted value; ClassName and
 * ShowDay pass through unchanged.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using GALREVAN.Framework.MvcModules;
using System;
using System.Threading.Tasks;

namespace GALREVAN.PortalModules.Common.Components.DateTimeComponent
{
    public class DateTimeBaseViewComponent : BaseMvcComponent
    {
        public DateTimeBaseViewComponent(TenantSettings tenantSetting) : base(tenantSetting)
        {

        }
        public Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            var viewModel = JsonConvert.DeserializeObject<DateTimeBaseViewModel>(moduleViewModel);

            // The JSON must carry a DateTime, because Value throws InvalidOperationException when
            // it is null. For example, 23:30 becomes 06:30 on the next day.
            var dateTime = viewModel.DateTime.Value.AddHours(7);

            var displayModel = new DateTimeBaseViewModel()
            {
                DateTime = dateTime,
                ClassName = viewModel.ClassName,
                ShowDay = viewModel.ShowDay
            };


            return Task.FromResult((IViewComponentResult)View("/Views/Shared/Components/DateTimeBase/DateTimeBase.cshtml", displayModel));
        }
    }

    public class DateTimeBaseViewModel
    {
        public DateTime? DateTime { get; set; }
        public string ClassName { get; set; }
        public bool ShowDay { get; set; }
    }
}
