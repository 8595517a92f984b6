/*
 * Exit prompt panel whose first button quits the application and whose second button only closes
 * the panel, both wired in Init.
 */
using UnityEngine;

public class GameExitPanel : UIBasePanel
{
    public GameObject Button1;
    public GameObject Button2;
    
    public override void Init()
    {
        base.Init();

		UIEventListener.Get(Button1).onClick = delegate(GameObject obj)
		{
			Application.Quit();
		};

		UIEventListener.Get(Button2).onClick = delegate(GameObject obj)
		{
			Close();
		};
    }
}
