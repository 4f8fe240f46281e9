// Stand-in for the app's backend: the endpoints the app calls, answered from the in-memory State.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace ApiServer
{
    public static class Server
    {
        const int PageSize = 5;

        record Credentials(string Username, string Password);
        record Registration(string FirstName, string LastName, string Email, string Password);
        record Device(string DeviceToken, string Platform);
        record Arrival(string CarType, string CarLocation);
        record Flags(bool ReceiveEmails, bool ReceiveNotifications);

        public static WebApplication Create(string[] args, string seedPath = null)
        {
            var builder = WebApplication.CreateBuilder(args.Append("--hostBuilder:reloadConfigOnChange=false").ToArray());
            if (builder.Configuration["urls"] == null)
            {
                builder.WebHost.UseUrls("http://localhost:5000");
            }
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
            var state = State.Load(seedPath ?? Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "seed.json"));
            builder.Services.AddSingleton(state);

            var app = builder.Build();
            Map(app, state);
            return app;
        }

        static void Map(WebApplication app, State state)
        {
            var mobile = app.MapGroup("/api/mobile");

            mobile.MapPost("token", (Credentials body) => Locked(state, () =>
            {
                var patron = FindPatron(state, body.Username);
                if (patron == null || patron.Password != body.Password)
                {
                    return Results.BadRequest(Error("InvalidCredentials", "That email / password combination doesn't exist."));
                }
                return Results.Ok(SignIn(state, patron));
            }));

            mobile.MapPost("registerpatron", (Registration body) => Locked(state, () =>
            {
                if (string.IsNullOrWhiteSpace(body.Email) || !MailAddress.TryCreate(body.Email, out _))
                {
                    return Results.BadRequest(Error("InvalidEmail", "A valid email is required."));
                }
                if (FindPatron(state, body.Email) != null)
                {
                    return Results.BadRequest(Error("DuplicateEmail", "This email is already registered."));
                }
                if (!PasswordIsValid(body.Password))
                {
                    return Results.BadRequest(Error("PasswordTooWeak", "Password should be at least 6 characters, including an uppercase and a lowercase letter, a number and a symbol."));
                }
                var patron = new Patron
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Email = body.Email,
                    Password = body.Password,
                    FirstName = body.FirstName,
                    LastName = body.LastName,
                    ReceiveEmails = true,
                    ReceiveNotifications = true
                };
                state.Patrons.Add(patron);
                return Results.Ok(SignIn(state, patron));
            }));

            mobile.MapPost("forgotpassword/{email}", (string email) => Locked(state, () =>
            {
                var patron = FindPatron(state, email);
                if (patron == null)
                {
                    return Results.NotFound();
                }
                state.PasswordResets.Add(patron.Email);
                return Results.Ok();
            }));

            mobile.MapGet("currentuser", (HttpContext ctx) => WithPatron(state, ctx, patron =>
                Results.Ok(new { patron.FirstName, patron.LastName })));

            mobile.MapPost("devicetoken", (HttpContext ctx, Device body) => WithPatron(state, ctx, patron =>
            {
                if (string.IsNullOrEmpty(body.DeviceToken))
                {
                    return Results.BadRequest(Error("DeviceToken", "A device token is required."));
                }
                var registration = state.DeviceRegistrations.FirstOrDefault(d => d.DeviceToken == body.DeviceToken);
                if (registration == null)
                {
                    registration = new DeviceRegistration { DeviceToken = body.DeviceToken };
                    state.DeviceRegistrations.Add(registration);
                }
                registration.PatronId = patron.Id;
                registration.Platform = body.Platform;
                return Results.Ok();
            }));

            mobile.MapDelete("devicetoken/{token}", (string token) => Locked(state, () =>
                state.DeviceRegistrations.RemoveAll(d => d.DeviceToken == token) > 0 ? Results.Ok() : Results.NotFound()));

            mobile.MapGet("CheckCustomerCode/{code}", (string code) => Locked(state, () =>
            {
                var reason = CheckCode(state, code, out _);
                return Results.Ok(new { Result = reason == "Valid" ? 0 : 1, ResultResponse = Array.IndexOf(CodeReasons, reason) + 1 });
            }));

            mobile.MapGet("registercode/{code}", (HttpContext ctx, string code) => WithPatron(state, ctx, patron =>
            {
                var reason = CheckCode(state, code, out var found);
                if (reason != "Valid")
                {
                    return Results.BadRequest(Error(reason, "This code cannot be redeemed."));
                }
                found.RedeemedBy = patron.Id;
                return Results.Ok(new { CustomerName = Business(state, found.BusinessId).BusinessName, CustomerCode = found.Code });
            }));

            mobile.MapGet("GetActivePromotions/{page:int?}", (HttpContext ctx, int? page) => WithPatron(state, ctx, patron =>
                Results.Ok(Page(InvitationsOf(state, patron).Where(i => i.End > DateTime.UtcNow).OrderBy(i => i.Start), page)
                    .Select(i => Promotion(state, i)))));

            mobile.MapGet("GetHistoricalPromotions/{page:int?}", (HttpContext ctx, int? page) => WithPatron(state, ctx, patron =>
                Results.Ok(Page(InvitationsOf(state, patron).Where(i => i.End <= DateTime.UtcNow).OrderByDescending(i => i.End), page)
                    .Select(i => Promotion(state, i)))));

            mobile.MapGet("promotions/{id}", (HttpContext ctx, string id) => WithInvitation(state, ctx, id, (patron, invitation) =>
                Results.Ok(Promotion(state, invitation))));

            mobile.MapPost("acceptpromotion/{id}", (HttpContext ctx, string id) => WithPatron(state, ctx, patron =>
            {
                var invitation = InvitationsOf(state, patron).FirstOrDefault(i => i.Id == id);
                var reason = invitation == null ? "NotFound"
                    : invitation.IsAccepted ? "Invalid"
                    : invitation.CastExpiration < DateTime.UtcNow ? "Expired"
                    : "Valid";
                if (reason == "Valid")
                {
                    invitation.IsAccepted = true;
                }
                return Results.Ok(Result(id, patron, reason));
            }));

            mobile.MapPost("patronviewedcast/{id}", (HttpContext ctx, string id) => WithPatron(state, ctx, patron =>
            {
                var invitation = InvitationsOf(state, patron).FirstOrDefault(i => i.Id == id);
                if (invitation != null)
                {
                    invitation.DidViewCast = true;
                }
                return Results.Ok(Result(id, patron, invitation == null ? "NotFound" : "Valid"));
            }));

            mobile.MapPost("patroncheckin/{id}", (HttpContext ctx, string id) => WithPatron(state, ctx, patron =>
            {
                var now = DateTime.UtcNow;
                var invitation = InvitationsOf(state, patron).FirstOrDefault(i => i.Id == id);
                var reason = invitation == null ? "NotFound"
                    : invitation.End <= now ? "Expired"
                    : !invitation.IsAccepted || invitation.Start > now || invitation.HasArrived ? "Invalid"
                    : "Valid";
                if (reason == "Valid")
                {
                    invitation.HasArrived = true;
                    invitation.ArrivedDateTime = now;
                }
                return Results.Ok(Result(id, patron, reason));
            }));

            mobile.MapGet("arriveddata/{id}", (HttpContext ctx, string id) => WithInvitation(state, ctx, id, (patron, invitation) =>
                Results.Ok(Arrived(state, invitation))));

            mobile.MapPost("patronarrived/{id}", (HttpContext ctx, string id, Arrival body) => WithInvitation(state, ctx, id, (patron, invitation) =>
            {
                invitation.CarType = body?.CarType ?? "";
                invitation.CarLocation = body?.CarLocation ?? "";
                invitation.HasArrived = true;
                invitation.ArrivedDateTime = DateTime.UtcNow;
                return Results.Ok(Arrived(state, invitation));
            }));

            mobile.MapGet("GetBlackboardCities", () => Locked(state, () =>
                Results.Ok(state.Businesses.Select(b => b.BusinessAddressCity).Distinct(StringComparer.OrdinalIgnoreCase)
                    .Select((city, n) => new { Id = (n + 1).ToString(), City = city }))));

            mobile.MapGet("GetMySpotBlackboards/{page:int?}", (HttpContext ctx, int? page) => WithPatron(state, ctx, patron =>
                Results.Ok(Page(state.Businesses.Where(b => IsPatron(state, patron, b)), page).Select(b => Blackboard(state, patron, b)))));

            mobile.MapGet("GetFavoriteBlackboards/{page:int?}", (HttpContext ctx, int? page) => WithPatron(state, ctx, patron =>
                Results.Ok(Page(state.Businesses.Where(b => patron.Favorites.Contains(b.Id)), page).Select(b => Blackboard(state, patron, b)))));

            mobile.MapGet("GetBlackboards/{selection}", (HttpContext ctx, string selection) => Locked(state, () =>
            {
                var city = selection;
                var page = 0;
                var pageAt = selection.LastIndexOf("&page=", StringComparison.OrdinalIgnoreCase);
                if (selection.StartsWith("city=", StringComparison.OrdinalIgnoreCase) && pageAt >= 5)
                {
                    city = selection[5..pageAt];
                    page = int.TryParse(selection[(pageAt + 6)..], out var n) ? n : 0;
                }
                var caller = Caller(state, ctx);
                return Results.Ok(Page(state.Businesses.Where(b => string.Equals(b.BusinessAddressCity, city, StringComparison.OrdinalIgnoreCase)), page)
                    .Select(b => Blackboard(state, caller, b)));
            }));

            mobile.MapPost("togglepatronfavorite/{id}", (HttpContext ctx, string id) => WithPatron(state, ctx, patron =>
            {
                if (Business(state, id) == null)
                {
                    return Results.Ok(Result(id, patron, "NotFound"));
                }
                if (!patron.Favorites.Remove(id))
                {
                    patron.Favorites.Add(id);
                }
                return Results.Ok(Result(id, patron, "Valid"));
            }));

            mobile.MapGet("getpatroncustomers", (HttpContext ctx) => WithPatron(state, ctx, patron =>
                Results.Ok(state.Businesses.Where(b => IsPatron(state, patron, b)).Select(Customer))));

            mobile.MapGet("customers/{id}", (string id) => Locked(state, () =>
            {
                var business = Business(state, id);
                return business == null ? Results.NotFound() : Results.Ok(Customer(business));
            }));

            var settings = app.MapGroup("/api/mobilesettings");

            settings.MapGet("Settings", (HttpContext ctx) => WithPatron(state, ctx, patron =>
                Results.Ok(new { patron.Id, patron.ReceiveEmails, patron.ReceiveNotifications })));

            settings.MapPost("UpdateSettings", (HttpContext ctx, Flags body) => WithPatron(state, ctx, patron =>
            {
                patron.ReceiveEmails = body.ReceiveEmails;
                patron.ReceiveNotifications = body.ReceiveNotifications;
                return Results.Ok();
            }));
        }

        static readonly string[] CodeReasons = { "Valid", "Expired", "NotFound", "Redeemed", "Invalid" };

        static IResult Locked(State state, Func<IResult> handle)
        {
            lock (state)
            {
                return handle();
            }
        }

        static IResult WithPatron(State state, HttpContext ctx, Func<Patron, IResult> handle)
        {
            lock (state)
            {
                var patron = Caller(state, ctx);
                return patron == null ? Results.Unauthorized() : handle(patron);
            }
        }

        static IResult WithInvitation(State state, HttpContext ctx, string id, Func<Patron, Invitation, IResult> handle)
        {
            return WithPatron(state, ctx, patron =>
            {
                var invitation = InvitationsOf(state, patron).FirstOrDefault(i => i.Id == id);
                return invitation == null ? Results.NotFound() : handle(patron, invitation);
            });
        }

        static Patron Caller(State state, HttpContext ctx)
        {
            var parts = ctx.Request.Headers.Authorization.ToString().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (parts.Length != 2 || !parts[0].Equals("Bearer", StringComparison.OrdinalIgnoreCase) || !state.Tokens.TryGetValue(parts[1], out var patronId))
            {
                return null;
            }
            return state.Patrons.FirstOrDefault(p => p.Id == patronId);
        }

        static Patron FindPatron(State state, string email)
        {
            return state.Patrons.FirstOrDefault(p => string.Equals(p.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        static object SignIn(State state, Patron patron)
        {
            var token = Guid.NewGuid().ToString("N");
            state.Tokens[token] = patron.Id;
            return new { patron.Id, Username = patron.Email, Token = token, Expiration = DateTime.UtcNow.AddDays(7) };
        }

        static bool PasswordIsValid(string password)
        {
            return password != null
                && password.Any(char.IsLower)
                && password.Any(char.IsUpper)
                && password.Length >= 6
                && password.Any(c => !char.IsLetterOrDigit(c))
                && password.Any(char.IsNumber);
        }

        static object Error(string code, string description)
        {
            return new { Code = code, Description = description };
        }

        static string CheckCode(State state, string code, out BusinessCode found)
        {
            found = state.Codes.FirstOrDefault(c => string.Equals(c.Code, code, StringComparison.OrdinalIgnoreCase));
            return found == null ? "NotFound"
                : found.RedeemedBy != null ? "Redeemed"
                : found.Expires < DateTime.UtcNow ? "Expired"
                : "Valid";
        }

        static object Result(string id, Patron patron, string reason)
        {
            return new { PromotionId = id, PatronId = patron.Id, Result = reason == "Valid" ? "Success" : "Failure", ResultResponse = reason };
        }

        static IEnumerable<T> Page<T>(IEnumerable<T> items, int? page)
        {
            var n = page ?? 0;
            return n < 0 ? Enumerable.Empty<T>() : items.Skip(n * PageSize).Take(PageSize).ToList();
        }

        static Business Business(State state, string id)
        {
            return state.Businesses.FirstOrDefault(b => b.Id == id);
        }

        static IEnumerable<Invitation> InvitationsOf(State state, Patron patron)
        {
            return state.Invitations.Where(i => i.PatronId == patron.Id);
        }

        static bool IsPatron(State state, Patron patron, Business business)
        {
            return patron != null && state.Codes.Any(c => c.BusinessId == business.Id && c.RedeemedBy == patron.Id);
        }

        static object Customer(Business b)
        {
            return new
            {
                b.Id,
                b.BusinessName,
                b.BusinessAddressStreet,
                b.BusinessAddressCity,
                b.BusinessAddressState,
                b.BusinessAddressZip,
                b.ContactName,
                b.InvitationCodePrefix,
                b.BusinessPhoneNumber
            };
        }

        static object Promotion(State state, Invitation i)
        {
            return new
            {
                i.Id,
                i.PromotionHeader,
                Active = i.End > DateTime.UtcNow,
                i.IsAccepted,
                i.DidViewCast,
                i.HasArrived,
                i.CastExpiration,
                i.Start,
                i.End,
                i.EarliestEndDate,
                Customer = Customer(Business(state, i.BusinessId))
            };
        }

        static object Arrived(State state, Invitation i)
        {
            return new
            {
                PromotionId = i.Id,
                i.CarType,
                i.CarLocation,
                i.FoodLocation,
                CodeString = Business(state, i.BusinessId).InvitationCodePrefix + "-" + i.Id,
                i.HasArrived,
                i.IsDelivered,
                i.ArrivedDateTime,
                i.DeliveredDateTime
            };
        }

        static object Blackboard(State state, Patron caller, Business b)
        {
            return new
            {
                b.Id,
                IsPatron = IsPatron(state, caller, b),
                IsFavorite = caller != null && caller.Favorites.Contains(b.Id),
                b.BusinessName,
                b.BusinessAddressStreet,
                b.BusinessAddressCity,
                b.BusinessAddressState,
                b.BusinessAddressZip,
                PhoneNumber = b.BusinessPhoneNumber,
                b.BlackboardHeader,
                b.BlackboardBody,
                b.LastUpdated,
                Codes = caller == null ? 0 : state.Codes.Count(c => c.BusinessId == b.Id && c.RedeemedBy == caller.Id),
                Invitations = caller == null ? 0 : state.Invitations.Count(i => i.BusinessId == b.Id && i.PatronId == caller.Id),
                b.IsBlackboardActive
            };
        }
    }
}
