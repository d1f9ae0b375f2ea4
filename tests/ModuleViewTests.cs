/*
 * Renders the non-image modules through the host and checks their markup: raw HTML content, a null
 * model, a view replaced by MvcView, the title layout, date shifting and the system error pages.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace GALREVAN.PortalModules.Common.Tests
{
    public class ModuleViewTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly WebApplicationFactory<Program> _factory;

        public ModuleViewTests(WebApplicationFactory<Program> factory)
        {
            _factory = factory;
        }

        private Task<string> Render(string name, string model)
        {
            return ImageModuleTests.Render(_factory.CreateClient(), name, model);
        }

        [Fact]
        public async Task HtmlRendersItsContentRawAndNothingForANullModel()
        {
            // The &amp; and the tags come back unescaped, so Html writes Content as raw markup.
            Assert.Equal("<p>Hello &amp; welcome</p>", (await Render("Html", "{\"Content\":\"<p>Hello &amp; welcome</p>\"}")).Trim());

            // The literal null is valid JSON, so the component gets a null model and still answers
            // 200 with an empty body.
            var response = await _factory.CreateClient().GetAsync("/module/Html?model=null");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("", (await response.Content.ReadAsStringAsync()).Trim());
        }

        [Fact]
        public async Task AModelsMvcViewReplacesTheDefaultView()
        {
            // The Html component with an MvcView that points at ModuleBase's view renders an h2
            // title, showing that GetViewPath prefers the model's view over the default one.
            var html = await Render("Html", "{\"MvcView\":\"/Views/Shared/Components/ModuleBase/ModuleBase.cshtml\",\"Title\":\"News\"}");

            Assert.Contains("<h2>News</h2>", html);
        }

        [Fact]
        public async Task ModuleBaseRendersTheTitleAboveTheContent()
        {
            var html = await Render("ModuleBase", "{\"Title\":\"News\",\"Content\":\"<p>Today</p>\"}");

            Assert.Matches("<h2>News</h2>\\s*<div><p>Today</p></div>", html);
        }

        [Theory]
        [InlineData(false, "<span class=\"date\">02/03/2026 03:00</span>")]
        [InlineData(true, "<span class=\"date\">Monday 02/03/2026 03:00</span>")]
        public async Task DateTimeBaseShowsTheTimeSevenHoursOn(bool showDay, string expected)
        {
            // 20:00 plus seven hours rolls past midnight to 03:00, so the day-first date shows the
            // following day; ShowDay puts the weekday name in front.
            var html = await Render("DateTimeBase", $"{{\"DateTime\":\"2026-03-01T20:00:00\",\"ClassName\":\"date\",\"ShowDay\":{(showDay ? "true" : "false")}}}");

            Assert.Equal(expected, html.Trim());
        }

        [Theory]
        [InlineData("System403", "Access denied")]
        [InlineData("System404", "Not found")]
        public async Task SystemPagesSayWhatWentWrong(string name, string message)
        {
            // An empty object is enough; these pages need no settings to show their message.
            var html = await Render(name, "{}");

            Assert.Contains(message, html);
        }
    }
}
