using System;
using System.ServiceModel;

namespace WCF.Chapter1.InProc
{
    [ServiceContract]
    public interface Contract
    {
        [OperationContract]
        string say();
    }

    public class Service : Contract
    {
        public string say()
        {
            return "我不是一个随便的人，随便起来不是人！";
        }
    }

    /// <summary>
    /// Typed client that forwards each Contract call through the channel ClientBase builds.
    /// </summary>
    public class ClientProxy : ClientBase<Contract>, Contract
    {
        public ClientProxy()
        {
        }

        public ClientProxy(string configurationName) : base(configurationName)
        {
        }

        public string say()
        {
            return this.Channel.say();
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            // No base address is passed, so the host's endpoints come from the application's
            // configuration; disposing the host closes it.
            using (ServiceHost host = new ServiceHost(typeof(Service)))
            {
                host.Opened += (s, e) => { Console.WriteLine("服务已开启..."); };
                // Opening before the proxy is created means the listener is already up when the
                // call is sent.
                host.Open();

                // The parameterless constructor uses the configured client endpoint for Contract.
                using (ClientProxy proxy = new ClientProxy())
                {
                    Console.WriteLine("我是一个什么样的人？");
                    Console.WriteLine(proxy.say());
                }

                // Keeps the service open until Enter is pressed.
                Console.ReadLine();
            }

            Console.WriteLine("服务已关闭...");
            Console.ReadLine();
        }
    }
}
