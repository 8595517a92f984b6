// Stand-in for the TaskManager coroutine helper: a Task runs an IEnumerator as a coroutine.
using System.Collections;
using UnityEngine;

public class Task
{
	/// Starts c at once on a hidden behaviour that outlives scene loads (when autoStart).
	public Task(IEnumerator c, bool autoStart = true)
	{
		if (autoStart) TaskRunner.Get().StartCoroutine(c);
	}
}

/// The behaviour that runs every Task's coroutine, on its own DontDestroyOnLoad GameObject.
class TaskRunner : MonoBehaviour
{
	static TaskRunner instance;

	internal static TaskRunner Get()
	{
		if (instance == null)
		{
			GameObject go = new GameObject("TaskManager");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<TaskRunner>();
		}
		return instance;
	}
}
