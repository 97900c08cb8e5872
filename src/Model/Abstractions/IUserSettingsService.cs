/*
 * Declares reading and writing of the user's saved contract number and phone number.
 */
namespace PrivoMex.Model.Abstractions
{
    public interface IUserSettingsService
    {
        string GetUserContractNumer();
        string GetUserPhoneNumber();
        void SetUserContractNumber(string contractNumber);
        void SetUserPhoneNumber(string phoneNumber);
    }
}
