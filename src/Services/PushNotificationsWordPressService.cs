/*
 * Registers the device's push token with the server at App.PushRegisterUrl. It sends os, token and
 * a fixed email both in the query string and in a form-encoded POST body. The assembly Dependency
 * attribute registers the class with Xamarin.Forms DependencyService. RegisterToken is async void,
 * so callers cannot await it or see its result. Failures are only written to the console.
 */
using System;
using System.Net.Http;
using PrivoMex.Helpers;
using PrivoMex.Model;
using PrivoMex.Model.Abstractions;
using PrivoMex.Model.Enum;
using Newtonsoft.Json;
using RestSharp;
using Xamarin.Forms;
using System.Net.Security;
using System.Net;
using System.Security.Cryptography.X509Certificates;

[assembly: Dependency(typeof(PrivoMex.Services.PushNotificationsWordPressService))]

namespace PrivoMex.Services
{
    /// <inheritdoc />
    public class PushNotificationsWordPressService : IPushNotificationsWordPressService
    {
        /// <summary>
        /// Зарегистрировать на сервере WordPress
        /// </summary>
        /// <param name="token">Токен</param>
        /// <returns></returns>
        public async void RegisterToken(string token,DeviceOS deviceOS)
        {            
            try
            {
                // The os value is the DeviceOS enum name, and the token is inserted without URL
                // encoding.
                var Path = $"{App.PushRegisterUrl}?os={deviceOS}&token={token}&email=user@mail.example";
                var param = new RegisterTokenRequestParameter
                {
                    os = deviceOS.ToString(),
                    token = token,
                    email = "user@mail.example"
                };
                var request = new RestRequest(Method.POST);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                // The body repeats the query-string fields as a form-encoded string.
                request.AddParameter("application/x-www-form-urlencoded", $"os={deviceOS}&token={token}&email=user@mail.example", ParameterType.RequestBody);

                var client = new RestClient(Path);
                // Each call makes a new RestClient for the full URL, query string included.
                var response = await client.ExecuteTaskAsync(request);
                
                // Only a 200 response is logged; any other status passes silently.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Console.WriteLine("Успішно відправлено токен: " + token);
                }
              
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
           
                Console.WriteLine("Помилка при відправленні токена: " + token);
            }         
        }

        /// <summary>
        /// Контракт запроса
        /// </summary>
        public class RegisterTokenRequestParameter
        {
            /// <summary>
            /// Field names are lowercase to match the request keys os, token and email.
            /// </summary>
            public string token;
            public string prevToken;
            public string os;
            public string email;
            public int userCategory;
            public string lang;
        }
    }
}
