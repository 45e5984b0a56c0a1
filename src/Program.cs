/*
 * Starts the web application. It reads the port from configuration and display settings from a
 * JSON file, then copies those settings into GlobalAccess statics. It registers session, MVC with
 * a global authorization filter, cookie authentication, SignalR, localization, logging and a
 * hosted timer service. Then it builds the app, makes sure the database exists, and wires the
 * request pipeline before blocking in Run. GlobalAccess.Language must be set before the
 * localization options are built, because the only supported culture comes from it.
 */
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using rPlanControl;
using rPlanControl.Common;
using rPlanControl.Filter;
using Syncfusion.Licensing;
using System.Globalization;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System.Net.Http;
using rPlanControl.bll;
using rPlanControl.dal;

internal class Program
{
    private static void Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);

        var port = 5000;
        var section = builder.Configuration.GetSection("OtherConfig");
        // When OtherConfig:Port is absent, GetValue<int> yields the 5000 above.
        port = section.GetValue<int>("Port", port);

        // The relative path resolves against the process working directory, so a missing file
        // throws here and stops startup.
        string json = File.ReadAllText("wwwroot/OtherConfiguration.json");

        OtherConfig otherConfig = JsonConvert.DeserializeObject<OtherConfig>(json);

        // A JSON body of null deserializes to a null otherConfig, which makes this line throw; a
        // null Language later makes new CultureInfo throw.
        GlobalAccess.DocumentAccess = otherConfig.DocumentAccess;
        GlobalAccess.Language = otherConfig.Language;
        GlobalAccess.LoginBackground = otherConfig.LoginBackground;
        GlobalAccess.LoginLogo = otherConfig.LoginLogo;
        GlobalAccess.Favicon = otherConfig.Favicon;
        GlobalAccess.NavbarLogo = otherConfig.NavbarLogo;

        try
        {
            // Any exception from replacing the image files is caught and ignored, so startup goes
            // on with whatever files are already in wwwroot.
            GlobalAccess.ReplaceImageFiles("CompanySpecificImages", Path.Combine("wwwroot", "mytemplate"));
        }
        catch (Exception e)
        {
        }



        builder.Services.AddSession(options =>
        {
            // A session is dropped after six hours with no request, and HttpOnly keeps its cookie
            // out of reach of page scripts.
            options.IdleTimeout = TimeSpan.FromHours(6);
            options.Cookie.HttpOnly = true;
        });

        builder.Services.AddMvc().AddControllersAsServices();

        builder.Services.AddTransient<Microsoft.AspNetCore.Http.IHttpContextAccessor, Microsoft.AspNetCore.Http.HttpContextAccessor>();

        builder.Services.AddSingleton<Microsoft.Extensions.Configuration.IConfiguration>(builder.Configuration);

        builder.Services.AddSingleton<IHostedService, TimedHostedService>();

        string LicenseKey = builder.Configuration.GetSection("SyncfusionSettings").GetSection("LicenseKey").Value; 
        // A missing SyncfusionSettings:LicenseKey yields null, which is turned into an empty
        // string before registration.
        SyncfusionLicenseProvider.RegisterLicense(LicenseKey ?? "");

        builder.Services.Configure<SmtpConfig>(builder.Configuration.GetSection("Smtp"));
        builder.Services.Configure<ConfigSettings>(builder.Configuration.GetSection("ConfigSettings"));
        builder.Services.Configure<CustomColors>(builder.Configuration.GetSection("CustomColors"));

        builder.Services.AddLocalization(options => options.ResourcesPath = "MultiLanguageResources");

        builder.Services.Configure<FormOptions>(x =>
        {
            x.ValueCountLimit = 10000; //increase the limit 
        });

        // AuthorizationFilter is added as a global filter, so it runs for every MVC action; views
        // and data annotations look up their resources in MultiLanguageResources.
        builder.Services.AddMvc(opts =>
        {
            opts.Filters.Add(new AuthorizationFilter());
        }).AddViewLocalization(LanguageViewLocationExpanderFormat.SubFolder, opts => { opts.ResourcesPath = "MultiLanguageResources"; }).AddDataAnnotationsLocalization();

        builder.Services.AddAuthentication("Cookies")
        .AddCookie();

        builder.Services.AddSignalR();

        // The date is taken once at startup, so the log file name keeps that date for as long as
        // the process runs.
        var date = DateTime.Now.Date;
        builder.Services.AddLogging(builder =>
        {
            builder.AddConsole();
        }); 
         
        builder.Services.AddLogging(builder =>
        {
            builder.AddFile($"Logs/rpcweb-{date.ToString("MM-dd-yyyy")}-.txt");
        });

        builder.Services.AddLogging(builder =>
        {
            builder.AddDebug();
        });

        // Binding to localhost over plain HTTP means the app is reachable only from the same
        // machine, on the configured port.
        builder.WebHost.UseUrls("http://localhost:" + port);

        var app = builder.Build();

        // The context exists only to create the database and schema if they are absent;
        // EnsureCreated does not apply migrations.
        using (var context = new RPlanControlContext(app.Configuration))
        {
            context.Database.EnsureCreated();
        }

        // Only one culture is listed, so every request is formatted and localized in
        // GlobalAccess.Language whatever the browser asks for.
        var supportedCultures = new[] { new CultureInfo(GlobalAccess.Language) };


        app.UseRequestLocalization(new RequestLocalizationOptions
        {
            DefaultRequestCulture = new RequestCulture(GlobalAccess.Language),
            // Formatting numbers, dates, etc.
            SupportedCultures = supportedCultures,
            // UI strings that we have localized.
            SupportedUICultures = supportedCultures
        });

        app.UseStaticFiles();

        // Authentication runs before session, and both run before the controller and hub endpoints
        // mapped below.
        app.UseAuthentication();

        app.UseSession();

        app.UseFileServer();

       


        app.MapControllerRoute(
            name: "default",
            pattern: "{controller=Home}/{action=Index}/{id?}");

        // SignalR clients connect to this hub at /notification.
        app.MapHub<rPlanControl.Common.NotificationHub>("/notification");


        app.Run();


    }

}

internal class SyncfusionSettings
{
    public string LicenseKey { get; set; }
}


internal class ColorTheme
{
    public int R { get; set; }
    public int G { get; set; }
    public int B { get; set; }
}

/// <summary>
/// Properties are filled by name from OtherConfiguration.json.
/// </summary>
internal class OtherConfig
{
    public ColorTheme TopBar { get; set; }
    public int Port { get; set; }

    public int ExpireAlert { get; set; }

    public bool DocumentAccess { get; set; }

    public string Favicon { get; set; }

    public string LoginBackground { get; set; }

    public string LoginLogo { get; set; }

    public string NavbarLogo { get; set; }

    public string Language { get; set; }






}
