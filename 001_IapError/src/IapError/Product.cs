// One purchased product of a receipt reply; its callers only print it.
using System;

namespace IapError
{
	[Serializable]
	public class Product
	{
		public Product(){}
	}
}
