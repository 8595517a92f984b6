// Stand-in for the platform services: store billing; every purchase answers unpaid unless a test called SetPaidForTest.
using System.Collections.Generic;

namespace Native
{
    public static class Billing
    {
        /// <summary>
        /// The code a purchase that was not paid answers with.
        /// </summary>
        public const string NotPaidCode = "1";

        static bool paid;
        static int orderNo;
        static readonly List<string> unconsumed = new List<string>();

        /// <summary>
        /// For tests only: whether purchases go through.
        /// </summary>
        public static void SetPaidForTest(bool isPaid)
        {
            paid = isPaid;
        }

        /// <summary>
        /// A paid purchase answers "order json*signature*purchase token" and stays unconsumed
        /// until Consume; an unpaid one answers false with NotPaidCode.
        /// </summary>
        public static bool Purchase(string productId, string payload, out string result)
        {
            if (!paid)
            {
                result = NotPaidCode;
                return false;
            }

            orderNo++;
            string token = "token." + orderNo;
            result = string.Format("{{\"orderId\":\"order.{0}\",\"productId\":\"{1}\",\"developerPayload\":\"{2}\",\"purchaseToken\":\"{3}\"}}*signature*{3}",
                orderNo, productId, payload, token);
            unconsumed.Add(result);
            return true;
        }

        public static void Consume(string purchaseToken)
        {
            unconsumed.RemoveAll(p => p.EndsWith("*" + purchaseToken));
        }

        /// <summary>
        /// The oldest purchase not yet consumed, or "[]" when there is none.
        /// </summary>
        public static string FirstUnconsumed()
        {
            return unconsumed.Count > 0 ? unconsumed[0] : "[]";
        }
    }
}
