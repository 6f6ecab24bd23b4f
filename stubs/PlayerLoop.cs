// Stand-in for Unity's player loop: one call runs one frame, as the engine would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		private static readonly FrameContext context = new FrameContext();

		/// <summary>Runs one frame; true while an async void method is still running.</summary>
		public static bool RunFrame()
		{
			SynchronizationContext.SetSynchronizationContext(context);
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started).ToArray())
			{
				if (!script.gameObject.activeInHierarchy || !GameObject.scene.Contains(script.gameObject)) { continue; }
				script.started = true;
				// Awake and Start run back to back for each script here, unlike Unity, which runs
				// Awake of all loaded scripts before any Start.
				Call(script, "Awake");
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.started).ToArray())
			{
				if (script.gameObject.activeInHierarchy && GameObject.scene.Contains(script.gameObject))
				{
					Call(script, "Update");
				}
			}
			context.RunQueued();
			Input.EndFrame();
			return context.running > 0;
		}

		private static IEnumerable<MonoBehaviour> Scripts()
		{
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>());
		}

		private static void Call(MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (info == null) { return; }
			try
			{
				info.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		/// <summary>Queues what async code posts, for the next frame's end, and counts the running async void methods.</summary>
		private class FrameContext : SynchronizationContext
		{
			private readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
			internal int running;

			public override void Post(SendOrPostCallback d, object state)
			{
				lock (queue) { queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state)); }
			}

			public override void OperationStarted() { Interlocked.Increment(ref running); }
			public override void OperationCompleted() { Interlocked.Decrement(ref running); }

			internal void RunQueued()
			{
				KeyValuePair<SendOrPostCallback, object>[] posted;
				lock (queue)
				{
					posted = queue.ToArray();
					queue.Clear();
				}
				foreach (KeyValuePair<SendOrPostCallback, object> item in posted)
				{
					try
					{
						item.Key(item.Value);
					}
					catch (Exception e)
					{
						Console.Error.WriteLine(e);
					}
				}
			}
		}
	}
}
