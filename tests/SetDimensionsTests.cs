/*
 * Unit tests of ImageViewComponent.SetDimensions, called directly without a host: an empty source,
 * the proxy turned off, and the signed fill URL for each image profile.
 */
using GALREVAN.Framework.Images;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalModules.Common.Components;
using Microsoft.Extensions.Configuration;
using System.Collections.Generic;
using Xunit;

namespace GALREVAN.PortalModules.Common.Tests
{
    public class SetDimensionsTests
    {
        private const string Source = "https://cdn.example/media/a.jpg";

        /// <summary>
        /// Built by hand with its first and last dependencies null; only AppName is configured, the
        /// same word as the folder in the expected default path.
        /// </summary>
        private readonly ImageViewComponent _component = new ImageViewComponent(null,
            new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> { ["AppName"] = "portal" }).Build(),
            new TenantSettings(), null);

        /// <summary>
        /// Key and salt must be even-length hex, since ImgProxyBuilder parses them with
        /// Convert.FromHexString.
        /// </summary>
        private static ImgProxyPortalSetting Proxy(bool enable) => new ImgProxyPortalSetting
        {
            ImgProxyEnable = enable,
            ImgProxyHost = "http://127.0.0.1:8080",
            ImgProxyKey = "0a1b2c3d",
            ImgProxySalt = "4e5f6a7b"
        };

        [Fact]
        public void EmptySourceGivesTheDefaultPicture()
        {
            Assert.Equal("/images/portal/image-default.png", _component.SetDimensions("", ImageProfileEnum.md, Proxy(true)));
        }

        [Fact]
        public void ProxyOffReturnsTheSourceUntouched()
        {
            Assert.Equal(Source, _component.SetDimensions(Source, ImageProfileEnum.md, Proxy(false)));
        }

        [Theory]
        [InlineData(ImageProfileEnum.xs, "/rs:fill:300:200:1/")]
        [InlineData(ImageProfileEnum.sm, "/rs:fill:540:360:1/")]
        [InlineData(ImageProfileEnum.md, "/rs:fill:1400:933:1/")]
        [InlineData(ImageProfileEnum.lg, "/rs:fill:1500:1000:1/")]
        [InlineData(ImageProfileEnum.xl, "/rs:fill:1920:1280:1/")]
        [InlineData(ImageProfileEnum.portrait, "/rs:fill:800:1200:1/")]
        public void ProxyOnGivesASignedFillUrlAtTheProfileSize(ImageProfileEnum profile, string resize)
        {
            // Each profile's PortalConstants size shows as rs:fill:width:height:1, for example
            // portrait gives 800:1200; the signature between host and resize varies, so only the
            // ends are checked.
            var url = _component.SetDimensions(Source, profile, Proxy(true));

            Assert.StartsWith("http://127.0.0.1:8080/", url);
            Assert.Contains(resize, url);
            Assert.EndsWith(".jpg", url);
        }
    }
}
