using System.Linq;

namespace Tests
{
    /// <summary>The start program run by a test that pays: the test's own call sets the billing stand-in paid, then the game starts as usual.</summary>
    public static class PaidClient
    {
        public static void Main(string[] args)
        {
            if (args.FirstOrDefault() != "paid") return;
            Native.Billing.SetPaidForTest(true);
            Example.Program.Main(args.Skip(1).ToArray());
        }
    }
}
