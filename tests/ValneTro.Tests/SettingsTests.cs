/*
 * Each test makes fresh SettingsService instances through the private constructor; a new instance
 * reads the values back from storage, as after a restart. The login token is a private property
 * reached by reflection and kept in the password vault under the resource "cmlogin".
 */
using System;
using System.IO;
using System.Reflection;
using ValneTro.Services.SettingsServices;
using Windows.Security.Credentials;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// SettingsService: settings and the login token kept across a new instance, as after a restart.
    /// </summary>
    public class SettingsTests
    {
        static SettingsService NewService() => (SettingsService)Activator.CreateInstance(typeof(SettingsService), true);

        static readonly PropertyInfo loginToken = typeof(SettingsService).GetProperty("LoginToken", BindingFlags.NonPublic | BindingFlags.Instance);

        [Fact]
        public void SettingsAreReadBackByANewInstance()
        {
            var settings = NewService();
            try
            {
                settings.UseRilApi = true;
                settings.UserName = "alice";

                var restarted = NewService();
                Assert.True(restarted.UseRilApi);
                Assert.Equal("alice", restarted.UserName);
            }
            finally
            {
                // Turns both settings back off and empty, so later tests and runs do not inherit
                // them.
                settings.UseRilApi = false;
                settings.UserName = string.Empty;
            }
        }

        [Fact]
        public void LoginTokenIsKeptInTheVaultAndClearedByEmpty()
        {
            var settings = NewService();
            loginToken.SetValue(settings, "token-1");
            Assert.Equal("token-1", loginToken.GetValue(NewService()));

            loginToken.SetValue(settings, string.Empty);
            Assert.Equal(string.Empty, loginToken.GetValue(NewService()));
            // PasswordVault throws when a resource has no credentials, so this shows that clearing
            // the token left no "cmlogin" entry.
            Assert.ThrowsAny<Exception>(() => new PasswordVault().FindAllByResource("cmlogin"));
        }

        [Fact]
        public void ALookupThatFoundNothingIsCached()
        {
            var settings = NewService();
            loginToken.SetValue(settings, string.Empty);
            // This read found nothing, and the instance caches that result.
            Assert.Equal(string.Empty, loginToken.GetValue(settings));

            new PasswordVault().Add(new PasswordCredential("cmlogin", "user", "outside"));
            // The old instance keeps its cached empty value; only a new instance sees the
            // credential added outside it.
            Assert.Equal(string.Empty, loginToken.GetValue(settings));
            Assert.Equal("outside", loginToken.GetValue(NewService()));

            // Removes the outside credential again.
            loginToken.SetValue(settings, string.Empty);
        }
    }
}
