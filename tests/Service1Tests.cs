/*
 * Exercises Service1 both over SOAP, through a BasicHttpBinding channel on port 8000, and as plain
 * objects, pinning how digit keys map to dictionary words once loadDictionary has filled the
 * table.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Xunit;

namespace Lab_3_Web_Service_1._0.Tests
{
    [Collection("Port 8000")]
    public class Service1Tests
    {
        [Fact]
        public void SoapCallsLoadTheDictionaryAndPredictTheWordsOfAKey()
        {
            ServiceHost host = new ServiceHost(typeof(Service1));
            host.Open();
            ChannelFactory<IService1> factory = new ChannelFactory<IService1>(
                new BasicHttpBinding(), "http://localhost:8000/Service1");
            try
            {
                IService1 client = factory.CreateChannel();
                client.loadDictionary();

                // Each word spells 4663 on a phone keypad, e.g. g=4, o=6, o=6, d=3 for good, and
                // the list must come back in this alphabetical order.
                Assert.Equal(new List<string> { "gone", "good", "home", "hood" }, client.getPredictiveText("4663"));
            }
            finally
            {
                factory.Close();
                // The client factory closes before the host it talks to.
                host.Close();
            }
        }

        [Fact]
        public void LookupRules()
        {
            // Two instances, as WCF makes one per call: the shared table still holds each word once.
            new Service1().loadDictionary();
            Service1 service = new Service1();
            service.loadDictionary();

            Assert.Equal(new List<string> { "gone", "good", "home", "hood" }, service.getPredictiveText("4663"));
            // No word has key 43; the first longer key is hello's.
            Assert.Equal(new List<string> { "he" }, service.getPredictiveText("43"));
            // A key that matches nothing yields the single entry ---.
            Assert.Equal(new List<string> { "---" }, service.getPredictiveText("999"));
            Assert.Empty(service.getPredictiveText(null));
            // Both spellings are kept as separate words, with May expected first.
            Assert.Equal(new List<string> { "May", "may" }, service.getPredictiveText("629"));
        }
    }
}
