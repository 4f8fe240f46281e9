/*
 * Gives bindings a PrivacyText read from a new Privacy on each get; assigning to it does nothing.
 */
using System.Net.Http;
using WelbeNia.Models;

namespace WelbeNia.ViewModels
{
    class PrivacyViewModel
    {
        public string PrivacyText { get { return new Privacy().privacy; } set { } }
    }
}
