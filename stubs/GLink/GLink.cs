// Stand-in for the community SDK's GLink: there is no community page to open.
public class GLink
{
	static readonly GLink instance = new GLink();

	public static GLink sharedInstance()
	{
		return instance;
	}

	public void executeHome()
	{
	}
}
