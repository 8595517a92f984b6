/*
 * Models an IAP server response for serialization. A Response carries the API version, identifier
 * and method, plus an optional Result with message, code, transaction id, receipt, count and
 * product list. Status is a separate code and message pair. Each ToString writes labelled lines
 * under a bracketed header, and the outer text includes the nested Result and Product text when
 * those are present.
 */
using System;
using System.Collections.Generic;
using System.Text;


using IapError;

namespace IapResponse
{
	[Serializable]
	public class Status
	{
		public string code ;
		public string message ;
		public Status(){}

		public string ToString()
		{
			var log = new StringBuilder("[Status]\n");
			log.Append("code: " + code + "\n");
			log.Append("message: " + message + "\n");

			return log.ToString();
		}
	}

	[Serializable]
	public class Result
	{
		public string message ;
		public string code ;
		public string txid ;
		public string receipt;
		public int count ;
		public List <Product> product;

		public Result(){}

		public string ToString()
		{
			var log = new StringBuilder("[Result]\n");
			log.Append("message: " + message + "\n");
			log.Append("code: " + code + "\n");
			log.Append("txid: " + txid + "\n");
			log.Append("receipt: " + receipt + "\n");
			log.Append("count: " + count + "\n");

			// When the product list is null, only the scalar fields are written and no product
			// lines follow.
			if(product != null)
			{
				foreach(Product p in product)
				{
					log.Append(p.ToString());
				}
			}

			return log.ToString();
		}
	}
	[Serializable]
	public class Response
	{
		public string api_version ;
		public string identifier ;
		public string method ;
		public Result result ;

		public Response(){}

		public string ToString()
		{
			var log = new StringBuilder("[Response]\n");
			log.Append("api_version: " + api_version + "\n");
			log.Append("identifier: " + identifier + "\n");
			log.Append("method: " + method + "\n");

			if(result != null)
			{
				// A blank line separates the Result section from the header fields, and the Result
				// text is omitted entirely when result is null.
				log.Append("\n" + result.ToString() );
			}


			return log.ToString();
		}
	}
}
