using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Lab_3_Web_Service_1._0
{
    public class CrossDomainService : ICrossDomainService
    {
        public Message ProvidePolicyFile()
        {
            // FileShare.Read lets concurrent requests open the policy file at once; the path
            // resolves against the working directory.
            // The policy is read into memory, so the file is closed before the reply is sent.
            using (var file = File.Open("ClientAccessPolicy.xml", FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                XmlReader reader = XDocument.Load(file, LoadOptions.PreserveWhitespace).CreateReader();
                // MessageVersion.None sends the XML body without a SOAP envelope.
                return Message.CreateMessage(MessageVersion.None, "", reader);
            }
        }
    }
}
