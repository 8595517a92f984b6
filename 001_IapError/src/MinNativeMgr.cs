using System;

/// <summary>
/// Bridge to the platform services (Native): account sign-in, store billing, push, analytics and
/// the anti-cheat cookie. Purchases are verified by the game server before anything is granted.
/// </summary>
public class MinNativeMgr : Immortal<MinNativeMgr>
{
    public Action IapCompleteCallBack;
    public uint nIAPKey;
    public ulong nPaymentId;

    public void GoogleLogin(Action<NativeData> callback)
    {
        callback(new NativeData(true, Native.SignIn.Login()));
    }

    public void GoogleLogout(Action<NativeData> callback)
    {
        Native.SignIn.Logout();
        callback(new NativeData(true, string.Empty));
    }

    public void FireBaseSetup()
    {
        Native.Push.Setup();
    }

    public void firstTimeExperience(string eventName)
    {
        Native.Analytics.Log(eventName);
    }

    public void retention(string eventName)
    {
        Native.Analytics.Log(eventName);
    }

    public void GetXignCodeCookie(string seed, Action<NativeData> callback)
    {
        callback(new NativeData(true, Native.AntiCheat.Cookie(seed)));
    }

    /// <summary>
    /// Buys productId through the store; payload is the server's transaction id.
    /// </summary>
    public void Req_GoogleBilling(string productId, string payload, Action<NativeData> callback)
    {
        string result;
        bool paid = Native.Billing.Purchase(productId, payload, out result);
        callback(new NativeData(paid, result));
    }

    public void GoogleBillingConsume(string purchaseToken)
    {
        Native.Billing.Consume(purchaseToken);
    }

    /// <summary>
    /// Answers a purchase the store holds unconsumed ("[]" when none).
    /// </summary>
    public void Req_GetGoogleConsumeList(Action<NativeData> callback)
    {
        callback(new NativeData(true, Native.Billing.FirstUnconsumed()));
    }

    /// <summary>
    /// Looks for purchases left unconsumed and verifies them again.
    /// </summary>
    public void ReRequestPaymentInfo()
    {
        Req_GetGoogleConsumeList(Immortal<UIMgr>.instance.GoogleBillingFixConsume);
    }

    public void ClearIAPCallback()
    {
        IapCompleteCallBack = null;
    }

    /// <summary>
    /// The second store's payment: a paid purchase is sent to the server for verification
    /// (nPaymentId was set from the transaction reply).
    /// </summary>
    public void RequestPaymenet(uint productId, string tid, Action<NativeData> callback)
    {
        string result;
        bool paid = Native.Billing.Purchase(productId.ToString(), tid, out result);
        if (paid)
        {
            Immortal<MClient>.instance.OneStoreCashPaymentVerify(tid, string.Empty, result, nPaymentId, null);
        }
        callback(new NativeData(paid, result));
    }
}
