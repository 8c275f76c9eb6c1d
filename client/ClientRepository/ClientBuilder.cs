using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using ZalveRel.Global;

namespace ClientRepository
{
    public static class ClientBuilder
    {
        // Builds the service client of contract T (the class beside T that implements it) from the
        // endpoint "BasicHttpBinding_<T>" of the application configuration, carrying the name and
        // password of credential.
        public static T buildClient<T>(ClientCredentials credential) where T : class
        {
            Type tip = typeof(T).Assembly.GetTypes().First(t => t.IsClass && typeof(ClientBase<T>).IsAssignableFrom(t));
            ClientBase<T> client = (ClientBase<T>)Activator.CreateInstance(tip, "BasicHttpBinding_" + typeof(T).Name);
            client.ClientCredentials.UserName.UserName = credential.UserName.UserName;
            client.ClientCredentials.UserName.Password = credential.UserName.Password;
            client.Endpoint.EndpointBehaviors.Add(new KimlikBasligi(client.ClientCredentials));
            return client as T;
        }
    }
}
