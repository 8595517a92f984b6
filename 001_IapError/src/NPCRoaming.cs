/*
 * Moves an NPC through a looping list of positions, waiting in Idle before each step, and keeps
 * NPCs that share a group index in step. A static registry maps group indices to their NPCs, and
 * the first NPC registered in a group becomes its leader. Each member walks on its own; the leader
 * puts the whole group back to Idle once every member is in MoveEnd. initRoamerGruop must run
 * before any SetRoamer call, because registering assumes the registry exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class NPCRoaming : MonoBehaviour {
    
	private static Dictionary<int, List<NpcControl>> dic_RoamerGroups;
	
	
	public static void initRoamerGruop()
	{
		if( dic_RoamerGroups == null )
		{
			dic_RoamerGroups = new Dictionary<int, List<NpcControl>>();			
		}
		dic_RoamerGroups.Clear();
	}
	
	public static bool SetRoamerGroup(int nGroupIdx, NpcControl _npc)
	{
		if( !dic_RoamerGroups.ContainsKey(nGroupIdx))
		{
			dic_RoamerGroups.Add(nGroupIdx, new List<NpcControl>());
		}
		dic_RoamerGroups[nGroupIdx].Add(_npc);
		// True only for the first NPC added to a group, which makes that NPC the leader.
		return dic_RoamerGroups[nGroupIdx].Count == 1;
	}

	public static bool GetRoamerGroupMoveEnd( int nGroupIdx )
	{
		if( dic_RoamerGroups == null ) return false;
		
		if( dic_RoamerGroups.ContainsKey(nGroupIdx))
		{			
			for( int i = 0; i < dic_RoamerGroups[nGroupIdx].Count; i ++)
			{
				if( dic_RoamerGroups[nGroupIdx][i].CurrentState != NPCState.MoveEnd)
				{
					return false;
				}
			}
		}		
		// A group that was never registered counts as finished.
		return true;
	}
	
	public static void SetRoamerGroupState( int nGroupIdx, NPCState state )
	{
		if( dic_RoamerGroups == null ) return;
		
		if( dic_RoamerGroups.ContainsKey(nGroupIdx))
		{
			
			for( int i = 0; i < dic_RoamerGroups[nGroupIdx].Count; i ++)
			{
				dic_RoamerGroups[nGroupIdx][i].ChangeState( state );				
			}
		}		
	}
	
	
	private NpcControl parent;
	private bool isLeader;
	private List<Vector3> list_RoamingPos;
	private int nCurrentPosIdx;
	private int nGroupIdx = -1;
	
	private float fCurrentWaitTime = 0.0f;
	private float fMinWaitTime = 1.0f;
	
	public void SetRoamer( NpcControl _parent, List<Vector3> vPositionList, int _nGroupIdx = -1 )
	{
		parent = _parent;
		list_RoamingPos = vPositionList;
		nCurrentPosIdx = 0;
		nGroupIdx = _nGroupIdx;		
		isLeader = SetRoamerGroup( _nGroupIdx, parent);
	}
	
	// Update is called once per frame
	void Update () {
		if( list_RoamingPos == null ) return;	
		
		if( parent == null ) return;
		
		if( parent.CurrentState == NPCState.Idle )
		{
			fCurrentWaitTime += Time.deltaTime;
			
			// The timer only resets in the Move branch, so it keeps running until a move actually
			// starts.
			if( fMinWaitTime < fCurrentWaitTime )
			{
				
				// The index advances before moving. With 3 positions the visits go 1, 2, 0, 1, so
				// position 0 is reached last.
				nCurrentPosIdx ++;
				
				if( list_RoamingPos.Count <= nCurrentPosIdx )
				{
					nCurrentPosIdx = 0;
				}
				
				
				parent.MovePosition( list_RoamingPos[nCurrentPosIdx] );
			}
		}
		else if( parent.CurrentState == NPCState.Move )
		{
			fCurrentWaitTime = 0.0f;
			
			if( parent.MoveToPath(1.0f) == false )
			{				
				parent.ChangeState(NPCState.MoveEnd);
			}
		}
		else if( parent.CurrentState == NPCState.MoveEnd )
		{
			if( nGroupIdx == -1 )
			{				
				parent.ChangeState(NPCState.Idle);
			}
			
			// Only the leader releases the group, so the group is set to Idle just once.
			if( !isLeader ) return;
			
			if( GetRoamerGroupMoveEnd( nGroupIdx ) )
			{					
				SetRoamerGroupState( nGroupIdx, NPCState.Idle);
			}
		}
		
		
	}
}
