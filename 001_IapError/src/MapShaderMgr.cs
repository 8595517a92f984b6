/*
 * Keeps a list of registered map objects and, when SetShader runs, shows each one's MapData for
 * either the high or low performance set according to the game option flag. Destroyed entries are
 * dropped before each registration and before each update.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapShaderMgr: Immortal<MapShaderMgr>
{
	private List<MapShaderObject> MapShaderObjects = new List<MapShaderObject>();
	
	public void AddObject(MapShaderObject _MapShaderObject)
	{        		
		for(int i = 0; i < MapShaderObjects.Count; i ++)
		{
			if(MapShaderObjects[i] == null)
			{
				// Decrementing i before the loop's increment rechecks the same slot, because
				// RemoveAt shifts the next entry into it; with [A, null, null] both nulls are
				// removed.
				MapShaderObjects.RemoveAt(i--);
				continue;
			}
		}
		
		MapShaderObjects.Add(_MapShaderObject);
	}	
	
    public void SetShader()
    {        
		for(int i = 0; i < MapShaderObjects.Count; i ++)
		{
			// MapData stays null when SetMapData found no matching child, so such entries are
			// removed as well.
			if(MapShaderObjects[i] == null || MapShaderObjects[i].MapData == null)
			{
				MapShaderObjects.RemoveAt(i--);
				continue;
			}
		}
		
		for(int i = 0; i < MapShaderObjects.Count; i ++)
		{
			if(MapShaderObjects[i].MapData == null)
			{
				Debug.Log("error ", MapShaderObjects[i].gameObject);
				continue;
			}
			
			// HIGH objects show when the flag is true and LOW objects when it is false, so only
			// one set is visible at a time.
			if(MapShaderObjects[i]._PerformenceType == MapShaderObject.PerformenceType.HIGH)
			{
        		MapShaderObjects[i].MapData.SetActive(GameDefine._GameOptionData.HeightPerformence);
			}
			else
			{
        		MapShaderObjects[i].MapData.SetActive(!GameDefine._GameOptionData.HeightPerformence);
			}
		}
    }		
}
