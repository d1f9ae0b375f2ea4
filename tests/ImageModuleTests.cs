/*
 * End-to-end tests of the Image module through the host: each request sends JSON settings to
 * /module/{name} and checks the rendered HTML for proxy URLs, thumbnail URLs or the default
 * picture.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace GALREVAN.PortalModules.Common.Tests
{
    public class ImageModuleTests : IClassFixture<WebApplicationFactory<Program>>
    {
        /// <summary>
        /// Each slot gets a distinct size: lg 1500x1000 for the img, sm 540x360 for phones, md
        /// 1400x933 for tablets.
        /// </summary>
        private const string Settings = "{\"SourceImageUrl\":\"/media/a.jpg\",\"ProfileEnum\":\"lg\",\"ProfileEnumMobile\":\"sm\",\"ProfileEnumTablet\":\"md\",\"ImageId\":\"hero\"}";

        private readonly WebApplicationFactory<Program> _factory;

        public ImageModuleTests(WebApplicationFactory<Program> factory)
        {
            _factory = factory;
        }

        /// <summary>
        /// Shared with ModuleViewTests; the JSON is URL-encoded into the model query value, which
        /// ModuleController passes on as moduleViewModel.
        /// </summary>
        internal static Task<string> Render(HttpClient client, string name, string model)
        {
            return client.GetStringAsync($"/module/{name}?model={WebUtility.UrlEncode(model)}");
        }

        [Fact]
        public async Task RendersTheSignedProxyUrlsOfEachProfile()
        {
            var html = await Render(_factory.CreateClient(), "Image", Settings);

            // The signature is HMAC output, so only its character set is matched; the resize
            // segment and the encoded source with its .jpg suffix are fixed.
            Assert.Matches("<source media=\"\\(max-width: 767px\\)\" srcset=\"http://127.0.0.1:8080/[\\w-]+/rs:fill:540:360:1/L21lZGlhL2EuanBn.jpg\"", html);
            Assert.Matches("<source media=\"\\(max-width: 1199px\\)\" srcset=\"http://127.0.0.1:8080/[\\w-]+/rs:fill:1400:933:1/L21lZGlhL2EuanBn.jpg\"", html);
            Assert.Matches("<img src=\"http://127.0.0.1:8080/[\\w-]+/rs:fill:1500:1000:1/L21lZGlhL2EuanBn.jpg\" alt=\"ArticleImage\" class=\"\" id=\"hero\"", html);
            // The lazy background uses the xs size, 300x200, which the settings never name; &#x27;
            // is Razor's encoding of an apostrophe.
            Assert.Matches("loading=\"lazy\"\\s+style=\"background: url\\(&#x27;http://127.0.0.1:8080/[\\w-]+/rs:fill:300:200:1/", html);
        }

        [Fact]
        public async Task ThumbnailsReplaceTheProxyUrlsWhenTurnedOn()
        {
            // WithWebHostBuilder makes a separate host with UseThumbnailImage added, leaving the
            // shared factory as it was for the other tests.
            var client = _factory.WithWebHostBuilder(host => host.ConfigureAppConfiguration((context, config) =>
                config.AddInMemoryCollection(new Dictionary<string, string> { ["UseThumbnailImage"] = "true" }))).CreateClient();

            var html = await Render(client, "Image", Settings);

            // The size goes before the extension, so /media/a.jpg at 540x360 becomes
            // /media/a_540x360.jpg.
            Assert.Contains("srcset=\"/media/a_540x360.jpg\"", html);
            Assert.Contains("srcset=\"/media/a_1400x933.jpg\"", html);
            Assert.Contains("<img src=\"/media/a_1500x1000.jpg\"", html);
            Assert.Contains("url(&#x27;/media/a_300x200.jpg&#x27;)", html);
            Assert.DoesNotContain("127.0.0.1:8080", html);
        }

        [Fact]
        public async Task AnEmptySourceRendersTheServedDefaultPicture()
        {
            var client = _factory.CreateClient();

            var html = await Render(client, "Image", "{\"SourceImageUrl\":\"\",\"ImageId\":\"hero\"}");

            // The second request checks that the static file middleware serves the picture the
            // markup points at.
            Assert.Contains("<img src=\"/images/portal/image-default.png\" id=\"hero\"", html);
            var picture = await client.GetAsync("/images/portal/image-default.png");
            Assert.Equal(HttpStatusCode.OK, picture.StatusCode);
        }
    }
}
