/*
 * Tests the in-process service by running the program's entry point with redirected console
 * streams, then by hosting Service directly and comparing a proxy's say() with a direct call.
 */
using System.IO;
using System.ServiceModel;
using Xunit;

namespace WCF.Chapter1.InProc
{
    public class Tests
    {
        [Fact]
        public void MainPrintsTheAnswerAndClosesTheHost()
        {
            StringWriter output = new StringWriter();
            // Two empty input lines let the program's console reads return instead of waiting.
            System.Console.SetIn(new StringReader("\n\n"));
            System.Console.SetOut(output);
            typeof(Service).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            // Carriage returns are stripped so the expected newline matches either line-ending
            // style.
            Assert.Contains("我不是一个随便的人，随便起来不是人！\n服务已关闭...", output.ToString().Replace("\r", ""));
        }

        [Fact]
        public void ProxyOpenedByEndpointNameGetsTheAnswer()
        {
            using (ServiceHost host = new ServiceHost(typeof(Service)))
            {
                host.Open();
                using (ClientProxy proxy = new ClientProxy("Service"))
                {
                    Assert.Equal(new Service().say(), proxy.say());
                }
            }
        }
    }
}
