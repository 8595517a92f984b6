/*
 * Holds a receipt verification reply: an integer status, detail, message, count and the verified
 * products.
 */
using System;
using System.Collections.Generic;
using System.Text;


using IapError;

namespace IapVerifyReceipt
{
	[Serializable]
	public class VerifyReceipt
	{
		public int status ;
		public string detail ;
		public string message ;
		public int count ;
		public List <Product> product;

		public VerifyReceipt(){}

		public string ToString()
		{
			var log = new StringBuilder("[VerifyReceipt]\n");
			log.Append("status: " + status + "\n");
			log.Append("detail: " + detail + "\n");
			log.Append("message: " + message + "\n");
			log.Append("count: " + count + "\n");

			// Each product appends its own ToString text in list order, and a null list adds
			// nothing.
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
}
