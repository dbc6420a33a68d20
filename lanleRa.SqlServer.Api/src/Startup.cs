/*
 * Chooses one authentication scheme from configuration, registers controllers and error reporting,
 * then builds the request pipeline. Azure AD wins when a client id is set, then a static token,
 * then basic credentials. Routes go to controllers, and any request no controller handles gets a
 * status line.
 */
using System;
using System.Text.Json.Serialization;
using Bugsnag.AspNet.Core;
using lanleRa.SqlServer.Api.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Identity.Web;

namespace lanleRa.SqlServer.Api
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        private IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            var azureAdClientId = Configuration.GetValue<string>("AzureAd:ClientId");
            var staticToken = Configuration.GetValue<string>("Authentication:Token");
            // Example: no AzureAd:ClientId and a non-blank Authentication:Token give
            // TokenAuthentication; blank strings count as absent.
            var authenticationScheme = string.IsNullOrWhiteSpace(azureAdClientId) ? string.IsNullOrWhiteSpace(staticToken) ? "BasicAuthentication" : "TokenAuthentication" : "Bearer";
            
            if (string.IsNullOrWhiteSpace(azureAdClientId))
            {
                 if (string.IsNullOrWhiteSpace(staticToken))
                 {
                    services
                        .AddAuthentication("BasicAuthentication")
                        .AddScheme<BasicAuthenticationSchemeOptions, BasicAuthenticationHandler>(
                            "BasicAuthentication",
                            options =>
                            {
                                options.Username = Configuration.GetValue<string>("Authentication:Username");
                                // Passwords and tokens are kept encrypted in configuration and
                                // decrypted when the scheme options are built.
                                options.Password = EncryptionHelper.Decrypt(Configuration.GetValue<string>("Authentication:Password"));
                            });
                 }
                 else
                 {
                     services
                        .AddAuthentication("TokenAuthentication")
                        .AddScheme<TokenAuthenticationSchemeOptions, TokenAuthenticationHandler>(
                            "TokenAuthentication",
                            options =>
                            {
                                options.Token = EncryptionHelper.Decrypt(Configuration.GetValue<string>("Authentication:Token"));
                            });
                 }
            }
            else
            {
                 // In this branch authenticationScheme is always Bearer.
                 services.AddAuthentication(authenticationScheme)
                        .AddMicrosoftIdentityWebApi(Configuration, "AzureAd");

            }

            services.AddControllers().AddJsonOptions(options =>
            {
                // Enums are read and written as their names instead of numbers.
                options.JsonSerializerOptions.Converters.Add(new JsonStringEnumConverter());
            });
            
            services.AddBugsnag(configuration =>
            {
                configuration.ApiKey = "BUGSNAG_API_KEY_PLACEHOLDER";
            });
        }
        
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
                app.UseDeveloperExceptionPage();

            app.UseHttpsRedirection();

            app.UseRouting();

            // CORS sits between routing and authentication, so preflight requests are answered
            // before credentials are checked.
            app.UseCors(x => x.AllowAnyOrigin().AllowAnyMethod().AllowAnyHeader());

            // Authentication must run before authorization so the [Authorize] checks on the
            // controllers see the principal set by the chosen handler.
            app.UseAuthentication();
            app.UseAuthorization();

            app.UseEndpoints(endpoints => { endpoints.MapControllers(); });
            
            // Requests that match no controller route fall through to here, for example GET /,
            // which reports the assembly version. If the version is missing, the text shows an
            // empty version.
            app.Run(async context =>
            {
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString();
                await context.Response.WriteAsync($"Your SQL Server gateway (v{version}) is up and running");
            });
        }
    }
}
