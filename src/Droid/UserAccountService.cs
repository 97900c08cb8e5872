/*
 * Runs each personal-account operation through Call, which makes a fresh SOAP proxy and disposes
 * it afterwards. Call parses the JSON envelope and throws unless Status is "OK". GetPassword and
 * Login return true or throw, so they never return false. The contract-list and master-data calls
 * parse the envelope's Result string a second time as their own JSON.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PrivoMex.Droid.owa.kd_life.com.ua;
using PrivoMex.Model;
using PrivoMex.Model.Abstractions;
using Xamarin.Forms;

[assembly: Dependency(typeof(PrivoMex.Droid.UserAccountService))]

namespace PrivoMex.Droid
{
    /// <summary>
    /// The personal-account service over its SOAP proxy. Every answer is a ServiceResponseModel:
    /// "OK" carries the payload's JSON, anything else the error, which is thrown.
    /// </summary>
    public class UserAccountService : IUserAccountService
    {
        /// <summary>
        /// An empty answer deserializes to null and is thrown as an Exception carrying no message
        /// of its own. A Status other than "OK" throws with Result as the message.
        /// </summary>
        private static string Call(Func<Service, string> operation)
        {
            using (var service = new Service())
            {
                var response = JsonConvert.DeserializeObject<ServiceResponseModel>(operation(service));
                if (response?.Status != "OK")
                    throw new Exception(response?.Result);
                return response.Result;
            }
        }

        /// <summary>
        /// Returns true only when Call did not throw; failures reach the caller as exceptions.
        /// </summary>
        public bool GetPassword(string contractNumber, string phoneNumber)
        {
            Call(service => service.GetPassword(contractNumber, phoneNumber));
            return true;
        }

        public bool Login(string contractNumber, string password)
        {
            Call(service => service.Login(contractNumber, password));
            return true;
        }

        /// <summary>
        /// Result is itself JSON, so the answer is deserialized twice: first the envelope, then the
        /// list.
        /// </summary>
        public List<Contract> GetContractsList(string contractNumber, string password) =>
            JsonConvert.DeserializeObject<List<Contract>>(Call(service => service.GetListContractNumbers(contractNumber, password)));

        public UserAccountDataModel GetMasterData(string contractNumber, string password, string masterContractNumber) =>
            JsonConvert.DeserializeObject<UserAccountDataModel>(Call(service => service.GetMasterData(contractNumber, password, masterContractNumber)));
    }
}
