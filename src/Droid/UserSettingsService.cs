/*
 * Keeps the user's contract and phone numbers in Xamarin.Essentials Preferences under fixed keys.
 * Each getter gives null until its matching setter has stored a value.
 */
using PrivoMex.Model.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;

[assembly: Dependency(typeof(PrivoMex.Droid.UserSettingsService))]

namespace PrivoMex.Droid
{
    public class UserSettingsService : IUserSettingsService
    {
        public string GetUserContractNumer() => Preferences.Get("UserContractNumber", null);

        public string GetUserPhoneNumber() => Preferences.Get("UserPhoneNumber", null);

        public void SetUserContractNumber(string contractNumber) => Preferences.Set("UserContractNumber", contractNumber);

        public void SetUserPhoneNumber(string phoneNumber) => Preferences.Set("UserPhoneNumber", phoneNumber);
    }
}
