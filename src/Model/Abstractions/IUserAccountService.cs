using System.Collections.Generic;

namespace PrivoMex.Model.Abstractions
{
    /// <summary>
    /// Every call except GetPassword takes the contract number and password again, so credentials
    /// must be kept for the whole session.
    /// </summary>
    public interface IUserAccountService
    {
        /// <summary>
        /// Отримання паролю
        /// </summary>
        /// <param name="contractNumber">Номер договору</param>
        /// <param name="phoneNumber">Загальний телефон</param>
        bool GetPassword(string contractNumber, string phoneNumber);

        /// <summary>
        /// Вхід в особистий кабінет.
        /// </summary>
        /// <param name="contractNumber">Номер договору</param>
        /// <param name="password">Пароль</param>
        bool Login(string contractNumber, string password);

        /// <summary>
        /// Отримання списку договорів, що зареєстровані на учасника:
        /// </summary>
        List<Contract> GetContractsList(string contractNumber, string password);

        /// <summary>
        /// Отримання майстер-даних:
        /// </summary>
        /// <param name="contractNumber">Номер договору</param>
        /// <param name="password">Пароль</param>
        /// <param name="masterContractNumber">Номер договору для майстер-даних</param>
        UserAccountDataModel GetMasterData(string contractNumber, string password, string masterContractNumber);
    }
}
