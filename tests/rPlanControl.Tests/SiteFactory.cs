/*
 * Tests reach the site through Browser and SignIn, post forms with Post, and inspect its data with
 * Context. Context reads the same configuration the host uses, so the tests and the site point at
 * one database file, and Smtp holds every mail the site sends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using netDumbster.smtp;
using rPlanControl.dal;
using Xunit;

namespace rPlanControl.Tests
{
    /// <summary>The program as it starts, over a temporary database, sending mail to an in-process SMTP server.</summary>
    public class SiteFactory : IDisposable
    {
        private readonly WebApplicationFactory<Program> _factory;

        public SimpleSmtpServer Smtp { get; }

        public SiteFactory()
        {
            string src = AppContext.BaseDirectory;
            // Walks up from the test output folder until it reaches the folder that holds
            // src/rPlanControl.csproj.
            while (!File.Exists(Path.Combine(src, "src", "rPlanControl.csproj")))
            {
                src = Path.GetDirectoryName(src);
            }
            // Program.cs reads wwwroot/OtherConfiguration.json from the working folder.
            Directory.SetCurrentDirectory(Path.Combine(src, "src"));
            // The content root is set to the project folder so the host finds its views and static
            // files.
            _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder.UseContentRoot(Path.Combine(src, "src")));
            // Binding port 0 lets the operating system pick a free port, which is read and then
            // released for the SMTP server.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Smtp = SimpleSmtpServer.Start(port);
            string db = Path.Combine(Path.GetTempPath(), "rplancontrol-test-" + Guid.NewGuid().ToString("N") + ".db");
            // Double underscores map to configuration sections, giving
            // ConnectionStrings:rPlanControl and Smtp:Port. The factory builds the host lazily on
            // first access to Services or CreateClient, so the host reads these variables when it
            // starts.
            Environment.SetEnvironmentVariable("ConnectionStrings__rPlanControl", "Data Source=" + db);
            Environment.SetEnvironmentVariable("Smtp__Port", port.ToString());
        }

        public IConfiguration Configuration()
        {
            return _factory.Services.GetRequiredService<IConfiguration>();
        }

        /// <summary>
        /// Each call makes a new context, which the caller disposes.
        /// </summary>
        public RPlanControlContext Context()
        {
            return new RPlanControlContext(Configuration());
        }

        public HttpClient Browser()
        {
            // Redirects are not followed so tests can check the 302 status and Location header,
            // and cookies are kept so a signed-in client stays signed in.
            return _factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false, HandleCookies = true });
        }

        public static async Task<HttpResponseMessage> Post(HttpClient client, string url, params (string, string)[] fields)
        {
            // A list rather than a dictionary keeps repeated keys, such as workIds given twice.
            var values = new List<KeyValuePair<string, string>>();
            foreach (var (k, v) in fields)
            {
                values.Add(new KeyValuePair<string, string>(k, v));
            }
            return await client.PostAsync(url, new FormUrlEncodedContent(values));
        }

        /// <summary>The anti-forgery token that the page renders and its scripts send with each request.</summary>
        public static async Task<string> Token(HttpClient client, string page)
        {
            // Returns an empty string when the page has no such hidden field.
            return System.Text.RegularExpressions.Regex.Match(await client.GetStringAsync(page), "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        }

        public async Task<HttpClient> SignIn(string code = "ADMIN", string password = "admin")
        {
            HttpClient client = Browser();
            var response = await Post(client, "/Home/Index", ("UserName", code), ("Password", password));
            // A successful login answers with a redirect; any other status is treated as failure.
            if (response.StatusCode != System.Net.HttpStatusCode.Redirect)
            {
                throw new InvalidOperationException("login failed for " + code);
            }
            return client;
        }

        public void Dispose()
        {
            _factory.Dispose();
            Smtp.Stop();
        }
    }

    /// <summary>
    /// Every class marked Collection("site") shares one SiteFactory, and so one database, and xUnit
    /// runs those classes one after another.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFactory>
    {
    }
}
