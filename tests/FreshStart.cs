using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The engine stand-in's state is static: each test starts from empty PlayerPrefs, no keys held
/// and nothing asked of Application.
/// </summary>
public abstract class FreshStart {

	protected FreshStart () {
		PlayerPrefs.DeleteAll ();
		Input.heldKeys.Clear ();
		Application.levelToLoad = null;
		Application.openedURL = null;
		Application.quitRequested = false;
	}
}
