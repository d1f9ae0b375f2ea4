/*
 * Turns an image JSON model into an ImageViewModel with desktop, tablet, mobile and placeholder
 * URLs, then renders the view named in the model. With no source URL it renders the default image
 * instead. Otherwise each URL comes from an imgproxy resize when the portal setting enables it, or
 * is the source unchanged when it does not. When the UseThumbnailImage configuration flag is true,
 * URLs from the thumbnail processor replace those results. Both routes turn the same
 * ImageProfileEnum into a concrete size.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using GALREVAN.FileManagementService.ImageThumbnailGenerator;
using GALREVAN.Framework.Images;
using GALREVAN.Framework.MvcModules;
using GALREVAN.Portal.ImageCommon;
using GALREVAN.PortalMng.Business.Models;
using System;
using System.Threading.Tasks;

namespace GALREVAN.PortalModules.Common.Components
{
    public class ImageViewComponent : BaseMvcComponent
    {
        /// <summary>
        /// Used only when UseThumbnailImage is true, to map a source URL and a thumbnail profile to
        /// a URL.
        /// </summary>
        private readonly INodeImageThumbnailProcessor _thumbnailProcessor;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Supplies the per-application WebPortalSetting that carries the imgproxy switch, host,
        /// key and salt.
        /// </summary>
        private readonly IPortalSettingService _portalSettingService;
        public ImageViewComponent(IPortalSettingService portalSettingService, IConfiguration configuration, TenantSettings tenantSetting,INodeImageThumbnailProcessor thumbnailProcessor) : base(tenantSetting)
        {
            _portalSettingService = portalSettingService;
            _configuration = configuration;
            _thumbnailProcessor= thumbnailProcessor;
        }
        public async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            // A missing UseThumbnailImage key reads as false, so the imgproxy route is the
            // default.
            var useThumbnailImage = _configuration.GetValue<bool>("UseThumbnailImage");
            var viewModel = JsonConvert.DeserializeObject<ImageConfigViewModel>(moduleViewModel);

            ImageViewModel imageViewModel;

            // For a null or empty source, only ImageUrl and ImageId are set. HasImageUrl is false
            // so the view can tell this case apart, and IsLazyload keeps its default of true.
            if (string.IsNullOrEmpty(viewModel.SourceImageUrl))
            {
                imageViewModel = new ImageViewModel()
                {
                    ImageUrl = GetImageDefaultUrl(),
                    HasImageUrl = false,
                    ImageId = viewModel.ImageId
                };

                return View(viewModel.MvcView, imageViewModel);
            }

            string thumbImageUrl = await BuildThumbImageUrl(viewModel.SourceImageUrl, viewModel.ProfileEnum);
            string mobileImageUrl = await BuildThumbImageUrl(viewModel.SourceImageUrl, viewModel.ProfileEnumMobile);
            string tabletImageUrl= await BuildThumbImageUrl(viewModel.SourceImageUrl, viewModel.ProfileEnumTablet);
            // The placeholder always uses the xs size, whatever profiles were requested, and ends
            // up as FallbackImageUrl.
            string placeHolderImageUrl = await BuildThumbImageUrl(viewModel.SourceImageUrl, ImageProfileEnum.xs);

            // The processor results overwrite all four imgproxy results, so the view only ever
            // gets URLs from one route.
            if (useThumbnailImage)
            {
                thumbImageUrl = await BuildThumbImageUrlFromImageProcessor(viewModel.SourceImageUrl, viewModel.ProfileEnum);
                placeHolderImageUrl = await BuildThumbImageUrlFromImageProcessor(viewModel.SourceImageUrl, ImageProfileEnum.xs);
                mobileImageUrl = await BuildThumbImageUrlFromImageProcessor(viewModel.SourceImageUrl, viewModel.ProfileEnumMobile);
                tabletImageUrl = await BuildThumbImageUrlFromImageProcessor(viewModel.SourceImageUrl, viewModel.ProfileEnumTablet);
            }

            imageViewModel = new ImageViewModel()
            {
                ImageUrl = thumbImageUrl,
                MobileImageUrl = mobileImageUrl,
                Alt = viewModel.Alt,
                ClassName = viewModel.ImageClassName,
                IsLazyload = viewModel.IsLazyload,
                FallbackImageUrl = placeHolderImageUrl,
                TabletImageUrl = tabletImageUrl,
                ImageId = viewModel.ImageId            };

            return View(viewModel.MvcView, imageViewModel);
        }

        /// <summary>
        /// Picks the PortalConstants thumbnail profile for the enum and asks the processor for the
        /// URL. The processor returns the URL directly, so the task completes synchronously.
        /// </summary>
        public async Task<string> BuildThumbImageUrlFromImageProcessor(string imageUrl, ImageProfileEnum profileEnum)
        {
            ThumbnailProfile thumbnailProfile;

            switch (profileEnum)
            {
                case ImageProfileEnum.xs:
                    thumbnailProfile = PortalConstants.ThumbnailProfileXs;
                    break;
                case ImageProfileEnum.sm:
                    thumbnailProfile= PortalConstants.ThumbnailProfileSm;
                    break;
                case ImageProfileEnum.md:
                    thumbnailProfile = PortalConstants.ThumbnailProfileMd;
                    break;

                case ImageProfileEnum.lg:
                    thumbnailProfile = PortalConstants.ThumbnailProfileLg;
                    break;
                case ImageProfileEnum.xl:
                    thumbnailProfile = PortalConstants.ThumbnailProfileXl;
                    break;
                case ImageProfileEnum.portrait:
                    thumbnailProfile = PortalConstants.ThumbnailProfilePortrait;
                    break;
                // Any value outside the named members falls back to the medium profile.
                default:
                    thumbnailProfile = PortalConstants.ThumbnailProfileMd;
                    break;
            }

            return _thumbnailProcessor.GetThumbnailUrl(imageUrl, thumbnailProfile);
        }

        /// <summary>
        /// Each call fetches the portal setting again before sizing, so the four calls in
        /// InvokeAsync make four setting lookups.
        /// </summary>
        public async Task<string> BuildThumbImageUrl(string imageUrl, ImageProfileEnum profileEnum)
        {
            var imgProxyPortalSetting = await GetImgProxyPortalSetting();
            return SetDimensions(imageUrl, profileEnum, imgProxyPortalSetting);
        }

        public async Task<IImgProxyPortalSetting> GetImgProxyPortalSetting ()
        {
            var result = await _portalSettingService.GetPortalSetting(GetApplicationId());
            // The setting must be a WebPortalSetting. The as cast yields null for any other type,
            // and reading its properties then throws NullReferenceException.
            WebPortalSetting webPortalSetting = result as WebPortalSetting;

            IImgProxyPortalSetting imgProxyPortalSetting = new ImgProxyPortalSetting
            {
                ImgProxyEnable = webPortalSetting.ImgProxyEnable,
                ImgProxyHost = webPortalSetting.ImgProxyHost,
                ImgProxyKey = webPortalSetting.ImgProxyKey,
                ImgProxySalt = webPortalSetting.ImgProxySalt,
            };
            return imgProxyPortalSetting;
        }


        /// <summary>
        /// Returns the default image for an empty source and the source unchanged when imgproxy is
        /// disabled. Otherwise it returns a signed imgproxy URL that fills the profile's box as a
        /// JPEG.
        /// </summary>
        public string SetDimensions(string source, ImageProfileEnum profile, IImgProxyPortalSetting imgProxyPortalSetting)
        {
            try
            {
                if (string.IsNullOrEmpty(source))
                {
                    return GetImageDefaultUrl();
                }

                if (!imgProxyPortalSetting.ImgProxyEnable)
                {
                    return source;
                }

                var hostEndPoint = imgProxyPortalSetting.ImgProxyHost;
                var key = imgProxyPortalSetting.ImgProxyKey;
                var salt = imgProxyPortalSetting.ImgProxySalt;

                // Most sizes keep a 3:2 ratio, e.g. 1500x1000; portrait is 2:3.
                int width;
                int height;
                switch (profile)
                {
                    case ImageProfileEnum.xs:
                        width = 300;
                        height = 200;
                        break;
                    case ImageProfileEnum.sm:
                        width = 540;
                        height = 360;
                        break;
                    case ImageProfileEnum.md:
                        // 1400 times 2/3 is 933.33, rounded down to 933 to keep md close to 3:2.
                        width = 1400;
                        height = 933;
                        break;
                    case ImageProfileEnum.lg:
                        width = 1500;
                        height = 1000;
                        break;                   
                    case ImageProfileEnum.xl:
                        width = 1920;
                        height = 1280;
                        break;
                    case ImageProfileEnum.portrait:
                        width = 800;
                        height = 1200;
                        break;
                    // Values outside the enum get the sm size, 540x360.
                    default:
                        width = 540;
                        height = 360;
                        break;
                }

                // The endpoint, key and salt come from the portal setting; the profile only
                // decides the width and height passed to the fill resize.
                return ImgProxy.ImgProxyBuilder.New
                          .WithEndpoint(hostEndPoint)
                          .WithCredentials(key, salt)
                          .WithResize("fill", width, height, true)
                          .WithFormat("jpg")
                          .Build(source, true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string GetImageDefaultUrl()
        {
            // A missing AppName becomes an empty path segment rather than a null inside the URL.
            // With AppName set to news, the result is /images/news/image-default.png.
            var appName = _configuration["AppName"] == null ? "" :  _configuration["AppName"];

            return $@"/images/{appName}/image-default.png";
        }
    }
}
