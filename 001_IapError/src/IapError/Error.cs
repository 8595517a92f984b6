/*
 * Holds an IAP error's request id, code and message as serializable strings and renders them as
 * labelled lines under an "[Error]" header.
 */
using System;
using System.Text;


namespace IapError
{
	[Serializable]
	public class Error
	{
		public string requestId;
		public string errorCode;
		public string errorMessage;

		public Error(){}
		public string ToString()
		{
			var log = new StringBuilder("[Error]\n");
			log.Append("requestId: " + requestId + "\n");
			log.Append("errorCode: " + errorCode + "\n");
			log.Append("errorMessage: " + errorMessage + "\n");

			return log.ToString();
		}

	}

}
