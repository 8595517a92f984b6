// Stand-in for UniWebView: there is no browser; the URL asked for is recorded and no event fires.
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
	public delegate bool WebViewShouldCloseDelegate(UniWebView webView);

	public event LoadCompleteDelegate OnLoadComplete;
	public event WebViewShouldCloseDelegate OnWebViewShouldClose;

	/// The URL of the last Load, of any web view.
	public static string loadedUrl;

	public string url { get; set; }

	public void Load()
	{
		loadedUrl = url;
	}

	public void Show()
	{
	}
}
