// Stand-in for UnityEngine.Coroutine: a routine stepped once a frame; it waits on WaitForSeconds, on a nested routine or on another coroutine.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
		float resumeTime;
		Coroutine waitingFor;
		int lastRunFrame;

		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			routines.Push(routine);
		}

		/// <summary>Called once a frame: resumes unless still waiting or it already ran this frame (it was just started).</summary>
		internal void Step()
		{
			if (done || lastRunFrame == Engine.FrameCount || (waitingFor != null && waitingFor.done == false) || Time.time < resumeTime)
			{
				return;
			}
			waitingFor = null;
			Run();
		}

		/// <summary>Runs up to the next yield that waits; a yielded IEnumerator runs nested, as Unity does.</summary>
		internal void Run()
		{
			lastRunFrame = Engine.FrameCount;
			while (done == false && routines.Count > 0)
			{
				IEnumerator routine = routines.Peek();
				bool moved;
				try
				{
					moved = routine.MoveNext();
				}
				catch (Exception exception)
				{
					Debug.LogException(exception);
					done = true;
					return;
				}
				if (moved == false)
				{
					routines.Pop();
					continue;
				}
				object current = routine.Current;
				if (current is WaitForSeconds wait)
				{
					resumeTime = Time.time + wait.seconds;
					return;
				}
				if (current is Coroutine other)
				{
					if (other.done == false)
					{
						waitingFor = other;
						return;
					}
					continue;
				}
				if (current is IEnumerator nested)
				{
					routines.Push(nested);
					continue;
				}
				return;
			}
			done = true;
		}
	}
}
