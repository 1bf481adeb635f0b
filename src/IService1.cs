/*
 * Declares the WCF contract for predictive text: loading the shared word list and looking up key
 * sequences.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lab_3_Web_Service_1._0
{
    [ServiceContract]
    public interface IService1
    {
        [OperationContract]
        void loadDictionary();

        [OperationContract]
        List<string> getPredictiveText(String keyPresses);

    }
}
