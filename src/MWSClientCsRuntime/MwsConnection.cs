using System;

namespace MWSClientCsRuntime
{
    /// <summary>
    /// The credentials, service URL and version that every call of one client signs and sends with.
    /// </summary>
    public class MwsConnection
    {
        public String ServiceURL { get; private set; }

        public String AccessKey { get; private set; }

        public String SecretKey { get; private set; }

        public String ApplicationName { get; private set; }

        public String ApplicationVersion { get; private set; }

        public String ServiceVersion { get; private set; }

        public MwsConnection(String serviceURL, String accessKey, String secretKey, String applicationName, String applicationVersion, String serviceVersion)
        {
            ServiceURL = serviceURL;
            AccessKey = accessKey;
            SecretKey = secretKey;
            ApplicationName = applicationName;
            ApplicationVersion = applicationVersion;
            ServiceVersion = serviceVersion;
        }

        /// <summary>
        /// Sends the request as the operation of the request type and reads the answer into a new
        /// response. Any failure comes out as the request type's exception.
        /// </summary>
        public T Call<T>(IMwsRequestType<T> type, IMwsObject request) where T : IMwsObject
        {
            try
            {
                IMwsCall call = new MwsQueryCall(this, type.ServicePath, type.OperationName);
                request.WriteFragmentTo(call);
                IMwsReader reader = call.invoke();
                T response = (T)Activator.CreateInstance(type.ResponseClass);
                response.ReadFragmentFrom(reader);
                type.SetResponseHeaderMetadata(response, call.GetResponseMetadataHeader());
                return response;
            }
            catch (Exception e)
            {
                throw type.WrapException(e);
            }
        }
    }
}
