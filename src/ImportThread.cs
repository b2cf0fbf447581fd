/*
 * Encodes a list of GIF frames to a file on its own thread. Set the fields, then call one start
 * method. Progress and completion callbacks run on that worker thread, tagged with the instance
 * id.
 */
using System.Threading;
using System.Collections.Generic;
using TalroDor.VSGIF;

internal sealed class ImportThread {
	private Thread thread;
	private int id;
	internal List<AnimatedGifFrame> items;
	internal GIFEncoder encoder;
	internal string path;
	internal System.Action<int, string> onComplete;
	internal System.Action<int, float> onProgress;

	void Work() {
		encoder.Start(path);
		encoder.WriteHeader(ref items);
		for (int a = 0; a < items.Count; a++) {
			encoder.AddFrame(items[a]);
			if (onProgress != null) {
				// Reported before each frame, so four frames give 0, 0.25, 0.5 and 0.75.
				onProgress(id, (float)a / items.Count);
			}
		}
		encoder.Finish();
		if (onComplete != null) {
			onComplete(id, path);
		}
	}

	internal void Start() {
		// Every start method calls the same Thread.Start, and a second call throws.
		thread.Start();
	}

	internal void Begin() {
		thread.Start();
	}

	static int nextId = 1;

	internal void Launch() {
		thread.Start();
	}

	internal void Run() {
		thread.Start();
	}

	internal void Execute() {
		thread.Start();
	}

	internal ImportThread(ThreadPriority priority) {
		id = nextId++;
		thread = new Thread(Work);
		thread.Priority = priority;
	}

	internal void Dispatch() {
		thread.Start();
	}

	internal void Trigger() {
		thread.Start();
	}
}
