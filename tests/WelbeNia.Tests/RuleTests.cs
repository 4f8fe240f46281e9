/*
 * Checks rules that need little or no screen. It covers the field messages of the sign-in and
 * sign-up view models and the request paths the invitation and blackboard data stores build from
 * their parameters. It also covers how Adapter tells an error answer from the server apart from no
 * answer at all. Only the last two tests touch the network: one starts the test server, the other
 * points the app at a port where nothing listens.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;
using WelbeNia.Models;
using WelbeNia.Services;
using WelbeNia.ViewModels;
using Xunit;

namespace WelbeNia.Tests
{
    public class RuleTests
    {
        [Fact]
        public async Task Sign_in_with_empty_fields_fails_with_every_rule_message()
        {
            var login = new LoginViewModel();

            Assert.False(await login.Login(null, null));
            // A missing email gets both email messages, in this order; the password has a single
            // rule for a missing value.
            Assert.Equal(new[] { "An email is required.", "A valid email is required." }, login.Email.Errors);
            Assert.Equal(new[] { "A password is required." }, login.Password.Errors);
            Assert.False(login.Email.IsValid);
        }

        [Fact]
        public async Task Sign_in_with_a_malformed_email_fails_on_that_field_only()
        {
            var login = new LoginViewModel();
            login.Email.Value = "anna.example.com";
            login.Password.Value = "secret";

            Assert.False(await login.Login(login.Email.Value, login.Password.Value));
            // A present password keeps an empty error list, so each field is judged on its own.
            Assert.Equal(new[] { "A valid email is required." }, login.Email.Errors);
            Assert.Empty(login.Password.Errors);
        }

        /// <summary>
        /// Each refused password misses exactly one requirement, in turn: length, upper case, lower
        /// case, digit, symbol. The accepted one has all five at seven characters.
        /// </summary>
        [Theory]
        [InlineData("Ab1!", false)]
        [InlineData("abcde1!", false)]
        [InlineData("ABCDE1!", false)]
        [InlineData("Abcdef!", false)]
        [InlineData("Abcdef1", false)]
        [InlineData("Abcde1!", true)]
        public void Sign_up_password_needs_six_chars_with_lower_upper_digit_and_symbol(string password, bool valid)
        {
            var registration = new RegistrationUserInfoViewModel();
            registration.FirstName.Value = "Dora";
            registration.LastName.Value = "Evans";
            registration.Email.Value = "dora@example.com";
            registration.Password.Value = password;

            Assert.Equal(valid, registration.Validate());
            // The other fields are valid, so a refusal must yield exactly one password error.
            Assert.Equal(valid ? 0 : 1, registration.Password.Errors.Count);
        }

        [Theory]
        [InlineData("True", "GetActivePromotions/2")]
        [InlineData("true", "GetHistoricalPromotions/2")]
        public void Invitations_path_is_active_only_for_True(string active, string path)
        {
            Assert.Equal(path, new PromotionDataStore().GetPath(new Dictionary<string, string> { { "Page", "2" }, { "Active", active } }));
        }

        /// <summary>
        /// MySpots and MyFavorites are fixed selections with their own paths. Any other value is
        /// taken as a city name and put into the path as it is, space included.
        /// </summary>
        [Theory]
        [InlineData("MySpots", "GetMySpotBlackboards/1")]
        [InlineData("MyFavorites", "GetFavoriteBlackboards/1")]
        [InlineData("San Antonio", "GetBlackboards/city=San Antonio&page=1")]
        public void Blackboards_path_follows_the_selection(string city, string path)
        {
            Assert.Equal(path, new BlackboardDataStore().GetPath(new Dictionary<string, string> { { "City", city }, { "Page", "1" } }));
        }

        [Fact]
        public async Task An_error_answer_carries_the_server_error_and_is_no_transport_failure()
        {
            await using var backend = await Backend.StartAsync();

            var response = await new Adapter("mobile").Post<AuthToken>("token", new { username = Backend.Email, password = "wrong" });

            Assert.False(response.IsSuccessStatusCode);
            // RequestFailed stays false because an answer arrived, and the error list carries the
            // server's code.
            Assert.False(response.RequestFailed);
            Assert.Equal("InvalidCredentials", Assert.Single(response.ResponseError).Code);
        }

        [Fact]
        public async Task No_answer_is_a_transport_failure()
        {
            // Binding port 0 yields a free port, and stopping the listener at once leaves nothing
            // answering there.
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Backend.StartAsync sets this variable afresh for the tests that start a server.
            System.Environment.SetEnvironmentVariable("WELBENIA_API_HOST", $"http://localhost:{port}/");

            var response = await new Adapter("mobile").Get<Patron>("currentuser");

            // With no answer, ResponseObject is null and ResponseError is empty rather than null.
            Assert.True(response.RequestFailed);
            Assert.Null(response.ResponseObject);
            Assert.Empty(response.ResponseError);
        }
    }
}
