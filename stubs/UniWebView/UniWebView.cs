// Stand-in for UniWebView: there is no browser; a load records the URL and completes on the next frame, Show marks the view shown.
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

	/// Whether the page is shown over the game (the start program's show lists it).
	public bool shown { get; private set; }

	bool loading;

	public void Load()
	{
		loadedUrl = url;
		loading = true;
	}

	void Update()
	{
		if (!loading)
			return;
		loading = false;
		if (OnLoadComplete != null)
			OnLoadComplete(this, true, null);
	}

	public void Show()
	{
		shown = true;
		Debug.Log("web view shows " + url);
	}
}
