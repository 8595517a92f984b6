// Stand-in for the IGAWorks Adbrix analytics plug-in: nothing is reported.
namespace IgaworksUnityAOS
{
	public class IgaworksUnityPluginAOS
	{
		public static class Adbrix
		{
			public static void purchase(string productId, double price, string currency, string category)
			{
			}
		}
	}
}
