/*
 * Hosts CrossDomainService on port 8000, downloads the policy over HTTP and checks that the reply
 * is bare access-policy XML equal to the ClientAccessPolicy.xml file beside the tests.
 */
using System.Net;
using System.ServiceModel;
using System.Xml.Linq;
using Xunit;

namespace Lab_3_Web_Service_1._0.Tests
{
    // Hosts share http://localhost:8000, so tests that open one never run side by side.
    [Collection("Port 8000")]
    public class CrossDomainServiceTests
    {
        [Fact]
        public void GetClientAccessPolicyReturnsTheShippedPolicyWithoutEnvelope()
        {
            ServiceHost host = new ServiceHost(typeof(CrossDomainService));
            // Open happens before the try, so a failed open skips Close and the test fails at
            // once.
            host.Open();
            try
            {
                string body = new WebClient().DownloadString("http://localhost:8000/ClientAccessPolicy.xml");

                XElement root = XDocument.Parse(body).Root;
                Assert.Equal("access-policy", root.Name.LocalName);
                Assert.True(XNode.DeepEquals(XDocument.Load("ClientAccessPolicy.xml").Root, root));
            }
            finally
            {
                host.Close();
            }
        }
    }
}
