/*
 * Carries Orders client errors on top of the runtime's MwsException. The constructors cast
 * HttpStatusCode to int and pass it to the base along with the message, error code and type, XML,
 * inner exception and response metadata. Overloads without a status pass 0. The
 * ResponseHeaderMetadata property rewraps the base metadata in the Orders model type.
 */
using System; 
using System.Net; 
using MWSClientCsRuntime;
  
   namespace MarketplaceWebServiceOrders{ 
	 
	    public class MarketplaceWebServiceOrdersException : MwsException  
	    {  
	  
	    public MarketplaceWebServiceOrdersException(string message, HttpStatusCode statusCode) :base((int)statusCode, message, null, null, null, null) {} 
	    public MarketplaceWebServiceOrdersException(string message) : base(0, message, null) {} 
	    public MarketplaceWebServiceOrdersException(string message, HttpStatusCode statusCode, global::MarketplaceWebServiceOrders.Model.ResponseHeaderMetadata rhmd) :base((int)statusCode, message, null, null, null , rhmd){} 
	    public MarketplaceWebServiceOrdersException(Exception ex) : base(ex) {} 
	    public MarketplaceWebServiceOrdersException(string message, Exception ex) :base(0, message, ex) {}
	    public MarketplaceWebServiceOrdersException(string message, HttpStatusCode statusCode, string errorCode, string errorType, string requestId, string xml, global::MarketplaceWebServiceOrders.Model.ResponseHeaderMetadata rhmd) :base((int)statusCode, message, errorCode, errorType, xml, rhmd) {} 
	  
	    /// <summary>
	    /// `new` hides the base property, so code holding an MwsException reference still gets the
	    /// runtime metadata type.
	    /// </summary>
	    public new global::MarketplaceWebServiceOrders.Model.ResponseHeaderMetadata ResponseHeaderMetadata
	    {
	        get
	        { 
	            MWSClientCsRuntime.MwsResponseHeaderMetadata rhmd = base.ResponseHeaderMetadata; 
	           // Each read builds a fresh wrapper. The result is null when the base holds no
	           // metadata.
	           return rhmd == null ? null :new global::MarketplaceWebServiceOrders.Model.ResponseHeaderMetadata(rhmd); 
	        }
	    }
	    } 
	}
