using System;

namespace MWSClientCsRuntime
{
    /// <summary>
    /// A failed call: the HTTP status (0 when no answer came), the service's error code and type,
    /// the error XML and the header metadata of the answer.
    /// </summary>
    public class MwsException : Exception
    {
        public int StatusCode { get; private set; }

        public String ErrorCode { get; private set; }

        public String ErrorType { get; private set; }

        public String XML { get; private set; }

        public MwsResponseHeaderMetadata ResponseHeaderMetadata { get; private set; }

        public MwsException(int statusCode, String message, String errorCode, String errorType, String xml, MwsResponseHeaderMetadata rhmd)
            : base(message)
        {
            StatusCode = statusCode;
            ErrorCode = errorCode;
            ErrorType = errorType;
            XML = xml;
            ResponseHeaderMetadata = rhmd;
        }

        public MwsException(int statusCode, String message, Exception cause)
            : base(message, cause)
        {
            StatusCode = statusCode;
        }

        /// <summary>
        /// Takes over the details of another MwsException; any other exception keeps only its
        /// message, with status 0.
        /// </summary>
        public MwsException(Exception cause)
            : base(cause.Message, cause)
        {
            MwsException mwsException = cause as MwsException;
            if (mwsException != null)
            {
                StatusCode = mwsException.StatusCode;
                ErrorCode = mwsException.ErrorCode;
                ErrorType = mwsException.ErrorType;
                XML = mwsException.XML;
                ResponseHeaderMetadata = mwsException.ResponseHeaderMetadata;
            }
        }
    }
}
