/*
 * Tags a map object as high or low performance and registers it with the manager that toggles its
 * MapData child.
 */
using UnityEngine;

public class MapShaderObject: MonoBehaviour
{
	public enum PerformenceType
	{
		HIGH,
		LOW
	}
	public PerformenceType _PerformenceType;

    public GameObject MapData;
   
	public void SetMapData(string name)
    { 	
		Transform _child = transform.FindChild(name);
	
		// When no child matches, any earlier MapData is kept.
		if(_child != null)
		{
        	 MapData = _child.gameObject;
		}
    }
	
	public void AddObject()
	{
		Immortal<MapShaderMgr>.instance.AddObject(this);
		gameObject.SetActive(true);
	}
}
