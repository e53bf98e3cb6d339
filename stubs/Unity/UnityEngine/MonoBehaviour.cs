// Stand-in for UnityEngine.MonoBehaviour: a script whose messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy) the engine loop calls, with coroutines.
using System.Collections;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool onEnableCalled;
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield; the engine loop steps it on later frames.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (gameObject.activeInHierarchy == false)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine(this, routine);
			Engine.AddCoroutine(coroutine);
			coroutine.Run();
			return coroutine;
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}
	}
}
