/*
 * Declares a WCF contract answering HTTP GET requests for ClientAccessPolicy.xml with a raw reply
 * message.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;

namespace Lab_3_Web_Service_1._0
{
    [ServiceContract]
    public interface ICrossDomainService
    {
        [OperationContract]
        [WebGet(UriTemplate = "ClientAccessPolicy.xml")]
        Message ProvidePolicyFile();
    }
}
