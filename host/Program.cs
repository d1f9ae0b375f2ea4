using GALREVAN.FileManagementService.ImageThumbnailGenerator;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalMng.Business.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

// The portal's side: hands the module components their services and renders one from its JSON settings.
var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllersWithViews();
builder.Services.AddSingleton(builder.Configuration.GetSection("TenantSettings").Get<TenantSettings>());
builder.Services.AddSingleton<IPortalSettingService, PortalSettingService>();
builder.Services.AddSingleton<INodeImageThumbnailProcessor, NodeImageThumbnailProcessor>();

var app = builder.Build();

app.UseStaticFiles();
app.MapControllers();

app.Run();
