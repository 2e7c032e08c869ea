/*
 * Builds the SOAP client for the FDS server from a URL string and chooses the transport by the
 * URL's scheme prefix; any other prefix is rejected with an exception.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace DosingChecker.Fds
{
    /// <summary>
    /// FdsSoapClient生成クラス
    /// </summary>
    public static class FdsSoapClientCreator
    {
        public static FdsServer.ChojuDataSoapClient Create(string fdsUrl)
        {
            FdsServer.ChojuDataSoapClient result;

            EndpointAddress address = new EndpointAddress(fdsUrl);
            if (fdsUrl.StartsWith("https://"))
            {
                //HTTPS
                Binding binding = new BasicHttpBinding
                {
                    Security = new BasicHttpSecurity
                    {
                        Mode = BasicHttpSecurityMode.Transport,
                        Transport = new HttpTransportSecurity
                        {
                            ClientCredentialType = HttpClientCredentialType.None,
                            ProxyCredentialType = HttpProxyCredentialType.None
                        },
                    },
                    MaxBufferPoolSize = 1024 * 1024 * 1024,
                    MaxReceivedMessageSize = 1024 * 1024 * 1024,
                };

                // The binding uses transport security with no client or proxy credentials, and
                // both size limits are 1024*1024*1024 bytes, which is 1 GiB, so large responses
                // are accepted.
                result = new FdsServer.ChojuDataSoapClient(binding, address);
            }
            else if (fdsUrl.StartsWith("http://"))
            {
                //HTTP
                result = new FdsServer.ChojuDataSoapClient();
                // The parameterless client keeps its default binding, and only the endpoint
                // address is replaced with the given URL.
                result.Endpoint.Address = address;
            }
            else
            {
                throw new ArgumentException("FDS連携用のURLがURL形式ではありません.");
            }

            return result;
        }
    }
}
