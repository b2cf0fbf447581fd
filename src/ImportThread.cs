using System.Threading;
using System.Collections.Generic;

internal sealed class ImportThread {
	private Thread thread;
	private int id;
	internal List<MMJNMNDLHHC> items;
	internal JCAEDLIKAKA reader;
	internal string path;
	internal System.Action<int, string> onComplete;
	internal System.Action<int, float> onProgress;
	// GIFElement's names for the same fields.
	internal JCAEDLIKAKA encoder { get { return reader; } set { reader = value; } }
	internal List<MMJNMNDLHHC> frames { get { return items; } set { items = value; } }
	internal string filePath { get { return path; } set { path = value; } }
	internal System.Action<int, string> onDone { get { return onComplete; } set { onComplete = value; } }

	/// <summary>
	/// Both callbacks run on this worker thread, not on Unity's main thread.
	/// </summary>
	void Work() {
		reader.PIGNFIADGHP(path);
		reader.GHGPKLBFPBO(ref items);
		for (int a = 0; a < items.Count; a++) {
			MMJNMNDLHHC b = items[a];
			reader.KNJBDCOACBM(b);
			if (onProgress != null) {
				// With 4 items this reports 0, 0.25, 0.5 and 0.75. It never reports 1, so
				// completion comes only through onComplete.
				float g = (float)a / (float)items.Count;
				onProgress(id, g);
			}
		}
		reader.LBBBDNFKOPJ();
		if (onComplete != null) {
			onComplete(id, path);
		}
	}

	internal void Start() {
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
