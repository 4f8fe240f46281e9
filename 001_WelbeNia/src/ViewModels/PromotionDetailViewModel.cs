/*
 * Backs the detail page for a single Promotion. Derived text and colour properties describe its
 * expiry, start, end and deadline against the local clock. Commands use the "mobile" Adapter to
 * accept the promotion, mark it viewed, check in or fetch arrival data. Accepting changes the
 * shared Promotion object in place and recomputes the colour. The time strings are getters that
 * read the clock each time they are evaluated, and no change notification is raised for them. The
 * view must assign Navigation before BackNav or Arrive use it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using WelbeNia.Services;
using WelbeNia.Validations;
using Xamarin.Forms;
using WelbeNia.Models;
using WelbeNia.Helpers;
using WelbeNia.Views;
using Acr.UserDialogs;
using Humanizer;

namespace WelbeNia.ViewModels
{
    public class PromotionDetailViewModel : BaseViewModel
    {
        private Promotion promotion;
        public IDataStore<Promotion> DataStore => DependencyService.Get<IDataStore<Promotion>>();

        public ICommand AcceptPromotionCommand { get; }
        public ICommand ArriveCommand { get; set; }
        public ICommand BackNavCommand { get; }
        public ICommand CheckInCommand { get; }

        public Promotion Promotion
        {
            get => promotion;
            set
            {
                promotion = value;
                RaisePropertyChangedEvent(nameof(Promotion));
            }
        }

        private INavigation navigation;
        public INavigation Navigation
        {
            get => navigation;
            set
            {
                navigation = value;
                RaisePropertyChangedEvent(nameof(Navigation));
            }
        }

        /// <summary>
        /// The backing field is declared further down and is written only from
        /// GetTimeDescriptionColor.
        /// </summary>
        public Color TimeDescriptionColor
        {
            get => timeDescriptionColor;
            set
            {
                timeDescriptionColor = value;
                RaisePropertyChangedEvent(nameof(TimeDescriptionColor));
            }
        }

        private string buttonText;
        public string ButtonText
        {
            get => buttonText;
            set
            {
                buttonText = value;
                RaisePropertyChangedEvent(nameof(ButtonText));
            }
        }

        public PromotionDetailViewModel(Promotion promotion)
        {
            // Title tolerates null, but the ButtonText line reads this.promotion.Active directly,
            // so the constructor requires a non-null promotion.
            Title = promotion?.PromotionHeader;
            Promotion = promotion;

            AcceptPromotionCommand = new Command(async () => await AcceptPromotion());
            BackNavCommand = new Command(() => BackNav());
            CheckInCommand = new Command(async () => await CheckIn());
            ArriveCommand = new Command(() => Arrive());
            // The view invokes this command to report that the promotion was viewed;
            // ViewedPromotion makes repeated calls harmless.
            PatronViewedCastCommand = new Command(async () => await ViewedPromotion());

            // Computed at construction and again on acceptance; the colour does not move between
            // bands while the page stays open.
            TimeDescriptionColor = GetTimeDescriptionColor();

            // this.promotion is the field that the Promotion setter just assigned.
            ButtonText = this.promotion.Active ? "Active" : "History";
        }

        private Color timeDescriptionColor;

        /// <summary>
        /// For a promotion that is not accepted and not yet expired, the colour depends on the time
        /// left: under 1 hour is red, 1 to just under 5 hours is orange, and 5 hours or more is
        /// green. For example, expiry 3 hours from now gives orange and 45 minutes gives red.
        /// Accepted gives gray whatever the time. Not accepted and past expiry gives black.
        /// </summary>
        private Color GetTimeDescriptionColor()
        {
            var color = Color.Black;

            // An accepted promotion fails this test through !IsAccepted and falls to the gray
            // branch. Each comparison takes its own DateTime.Now reading.
            if (Promotion.CastExpiration.ToLocalTime() >= DateTime.Now && !Promotion.IsAccepted)
            {
                if (Promotion.CastExpiration.ToLocalTime().Subtract(DateTime.Now) < TimeSpan.FromHours(5) &&
                    Promotion.CastExpiration.ToLocalTime().Subtract(DateTime.Now) >= TimeSpan.FromHours(1))
                {
                    color = Color.Orange;
                }
                else if (Promotion.CastExpiration.ToLocalTime().Subtract(DateTime.Now) < TimeSpan.FromHours(1))
                {
                    color = Color.Red;
                }
                else
                {
                    color = Color.Green;
                }
            }
            else if (Promotion.IsAccepted)
            {
                color = Color.Gray;
            }
            else
            {
                color = Color.Black;
            }

            return color;
        }

        /// <summary>
        /// Humanize(false) treats the local time as local and yields relative phrases such as "in 3
        /// hours" or "2 days ago". Accepted promotions are described by End; all others by
        /// CastExpiration.
        /// </summary>
        public string TimeDescription
        {
            get
            {
                string description;

                if (Promotion.IsAccepted)
                {
                    if (Promotion.End.ToLocalTime() > DateTime.Now)
                    {
                        if(Promotion.End.ToLocalTime().Subtract(DateTime.Now) < TimeSpan.FromDays(1))
                        {
                            description = "Accepted - Invitation Ends:" + Environment.NewLine + " " + Promotion.End.ToLocalTime().Humanize(false);
                        }
                        else
                        {
                            description = "Accepted - Invitation Ends:" + Environment.NewLine + " " + Promotion.End.ToLocalTime().Humanize(false);
                        }
                    }
                    else
                    {
                        description = "Accepted - Invitation Ended " + Promotion.End.ToLocalTime().Humanize(false);
                    }
                }
                else
                {
                    // At the exact instant of expiry the text already reads "Expired".
                    if (Promotion.CastExpiration.ToLocalTime() > DateTime.Now)
                    {
                        description = "Expires " + Promotion.CastExpiration.ToLocalTime().Humanize(false);
                    }
                    else
                    {
                        description = "Expired " + Promotion.CastExpiration.ToLocalTime().Humanize(false);
                    }
                }

                return description;
            }
        }

        /// <summary>
        /// "t" gives the culture's short time and "D" its long date. The result is "Expires:" or
        /// "Expired:", a new line, then the time, " on " and the date. At the exact expiry instant
        /// it still reads "Expires", since the test is strictly less-than.
        /// </summary>
        public string TimeDescriptionDetail
        {
            get
            {
                return Promotion.CastExpiration.ToLocalTime() < DateTime.Now ? "Expired:" + Environment.NewLine + " " + string.Format("{0:t}", Promotion.CastExpiration.ToLocalTime()) + " on " + string.Format("{0:D}", Promotion.CastExpiration.ToLocalTime()) :
                "Expires:" + Environment.NewLine + " " + string.Format("{0:t}", Promotion.CastExpiration.ToLocalTime()) + " on " + string.Format("{0:D}", Promotion.CastExpiration.ToLocalTime());
            }
        }

        public string PromoStartTimeDescriptionDetail
        {
            get
            {
                // A start equal to now reads "Started".
                return Promotion.Start.ToLocalTime() > DateTime.Now ? "Starts:" + Environment.NewLine + " " + string.Format("{0:t}", Promotion.Start.ToLocalTime()) + " on " + string.Format("{0:D}", Promotion.Start.ToLocalTime()) :
                    "Started:" + Environment.NewLine + " " + string.Format("{0:t}", Promotion.Start.ToLocalTime()) + " on " + string.Format("{0:D}", Promotion.Start.ToLocalTime());
            }
        }

        public string PromoEndTimeDescriptionDetail
        {
            get
            {
                // An end equal to now reads "Ended".
                return Promotion.End.ToLocalTime() > DateTime.Now ? "Ends:" + Environment.NewLine + " " + string.Format("{0:t}", Promotion.End.ToLocalTime()) + " on " + string.Format("{0:D}", Promotion.End.ToLocalTime()) :
                    "Ended:" + Environment.NewLine + " " + string.Format("{0:t}", Promotion.End.ToLocalTime()) + " on " + string.Format("{0:D}", Promotion.End.ToLocalTime());

            }
        }

        public string DeadlineDescription
        {
            get
            {
                string description = string.Empty;

                // Only shown for active invitations whose EarliestEndDate falls on today's local
                // date; otherwise the label gets an empty string.
                if (Promotion.Active && Promotion.EarliestEndDate.ToLocalTime().Date.Equals(DateTime.Today))
                {
                    // Humanize is told the date is UTC, so it compares it with the UTC clock.
                    string endHumanized = Promotion.EarliestEndDate.Humanize(true, null, null);
                    // Subtracting gives the remaining TimeSpan, which Humanize renders in its
                    // largest unit, e.g. 2 h 30 min becomes "2 hours".
                    string dateHumanized = (Promotion.EarliestEndDate.ToLocalTime().Subtract(DateTime.Now)).Humanize();
                    description = "Deadline: " + endHumanized + " - " + dateHumanized;
                }

                return description;
            }
        }

        /// <summary>
        /// Posts an empty body to acceptpromotion/{Id}. The returned bool is the HTTP status, not
        /// the result code, so a successful status carrying an Expired reason still returns true.
        /// </summary>
        public async Task<bool> AcceptPromotion()
        {
            AdapterResponse<AcceptPromotionResult> response = null;

            try
            {
                UserDialogs.Instance.ShowLoading("Working...");

                var adapter = new Adapter("mobile");

                response = await adapter.Post<AcceptPromotionResult>("acceptpromotion/" + Promotion.Id, new object());

                // A null ResponseObject fails every branch, so nothing is updated and no toast
                // appears.
                if (response.ResponseObject?.Result == AcceptPromotionResultCode.Success)
                {
                    // IsAccepted is set before the colour is recomputed, so the colour becomes
                    // gray.
                    Promotion.IsAccepted = true;
                    TimeDescriptionColor = GetTimeDescriptionColor();
                    Promotion.UpdateIsArrivable();
                }
                else if (response.ResponseObject?.ResultResponse == AcceptPromotionResultReason.Expired)
                {
                    UserDialogs.Instance.Toast("This invitation expired, sorry!");
                }
                else if (response.ResponseObject?.ResultResponse == AcceptPromotionResultReason.NotFound)
                {
                    UserDialogs.Instance.Toast("This invitation was not found, sorry!");
                }
                else if (response.ResponseObject?.ResultResponse == AcceptPromotionResultReason.Invalid)
                {
                    UserDialogs.Instance.Toast("This invitation appears to be invalid, sorry!");
                }
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }

            // Runs whether or not the accept succeeded, after the overlay is hidden.
            Promotion.UpdateStateString();

            return response.IsSuccessStatusCode;
        }

        public ICommand PatronViewedCastCommand { get; set; }

        /// <summary>
        /// Reports a view at most once per Promotion object, and only for active promotions.
        /// DidViewCast is set after the post completes, whatever status it returns, and reads the
        /// field rather than the property.
        /// </summary>
        public async Task ViewedPromotion()
        {
            if (promotion.DidViewCast || !promotion.Active)
            {
                return;
            }

            var adapter = new Adapter("mobile");

            await adapter.Post<AcceptPromotionResult>("patronviewedcast/" + Promotion.Id, new object());

            promotion.DidViewCast = true;
        }

        /// <summary>
        /// A CANCEL answer returns false without any request. YES posts to patroncheckin/{Id}, and
        /// a success result code sets HasArrived.
        /// </summary>
        public async Task<bool> CheckIn()
        {
            var customerName = Promotion.Customer.BusinessName;

            bool answer = await Application.Current.MainPage.DisplayAlert("Check In", "For " + customerName + " employee use only. Selecting YES will invalidate your code", "YES", "CANCEL");

            if (answer)
            {
                AdapterResponse<AcceptPromotionResult> response = null;

                try
                {
                    UserDialogs.Instance.ShowLoading("Working...");

                    var adapter = new Adapter("mobile");

                    response = await adapter.Post<AcceptPromotionResult>("patroncheckin/" + Promotion.Id, new object());

                    // The outcome branches are the same as in AcceptPromotion, but only HasArrived
                    // changes here.
                    if (response.ResponseObject?.Result == AcceptPromotionResultCode.Success)
                    {
                        Promotion.HasArrived = true;
                    }
                    else if (response.ResponseObject?.ResultResponse == AcceptPromotionResultReason.Expired)
                    {
                        UserDialogs.Instance.Toast("This invitation expired, sorry!");
                    }
                    else if (response.ResponseObject?.ResultResponse == AcceptPromotionResultReason.NotFound)
                    {
                        UserDialogs.Instance.Toast("This invitation was not found, sorry!");
                    }
                    else if (response.ResponseObject?.ResultResponse == AcceptPromotionResultReason.Invalid)
                    {
                        UserDialogs.Instance.Toast("This invitation appears to be invalid, sorry!");
                    }
                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }

                return response.IsSuccessStatusCode;
            }

            return false;
        }

        /// <summary>
        /// async void: exceptions cannot be awaited by the caller. IsBusy is cleared once the
        /// fetch answers, whatever its status.
        /// </summary>
        public async void Arrive()
        {
            IsBusy = true;

            // The new view model is created with the promotion Id and then filled field by field
            // from the ArrivedViewModel deserialized from arriveddata/{Id}.
            ArrivedViewModel vm = new ArrivedViewModel(Promotion.Id);

            var adapter = new Adapter("mobile");

            var response = await adapter.Get<ArrivedViewModel>("arriveddata/" + Promotion.Id);
            IsBusy = false;

            if (response.IsSuccessStatusCode)
            {
                vm.CarType = response.ResponseObject.CarType;
                vm.CarLocation = response.ResponseObject.CarLocation;
                vm.FoodLocation = response.ResponseObject.FoodLocation;
                vm.HasArrived = response.ResponseObject.HasArrived;
                vm.IsDelivered = response.ResponseObject.IsDelivered;
                vm.CodeString = response.ResponseObject.CodeString;
                vm.ArrivedDateTime = response.ResponseObject.ArrivedDateTime;
                vm.DeliveredDateTime = response.ResponseObject.DeliveredDateTime;
                // Hands on this view model's Navigation, so the arrival page works on the same
                // stack.
                vm.Navigation = Navigation;

                if (vm.HasArrived)
                {
                    // An arrival that has already happened opens the page in review mode.
                    vm.ReviewMode = true;
                }

                // A non-success status pushes no page and shows no message.
                await Navigation.PushModalAsync(new ArrivedPage(vm));
            }
        }

        public void BackNav()
        {
            // The task returned by PopAsync is not awaited.
            Navigation.PopAsync();
        }
    }
}
