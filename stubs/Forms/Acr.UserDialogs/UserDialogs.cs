// Stand-in for Acr.UserDialogs: prints the loading overlay and toasts and keeps the latest state.
using System;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        IDisposable Toast(string message);
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; } = new UserDialogs();

        public static bool IsLoading { get; private set; }
        public static string LastToast { get; private set; }

        public void ShowLoading(string title = null)
        {
            IsLoading = true;
            Console.WriteLine("[loading] " + title);
        }

        public void HideLoading()
        {
            IsLoading = false;
        }

        public IDisposable Toast(string message)
        {
            LastToast = message;
            Console.WriteLine("[toast] " + message);
            return new Dismissal();
        }

        class Dismissal : IDisposable
        {
            /// <summary>
            /// Does nothing in this stub, whereas in Acr.UserDialogs disposing the object that
            /// Toast returns dismisses the toast.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
