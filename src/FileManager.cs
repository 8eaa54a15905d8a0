using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Calls every registered save function, writes PlayerPrefs, and changes scenes after saving.
/// </summary>
public class FileManager : MonoBehaviour {

	public delegate void saveFunc();

	static FileManager instance;

	const string KEY_SAVED = "FileManager_saved";

	List<saveFunc> saveFuncs = new List<saveFunc>();

	/// <summary>
	/// Answers from any Awake, whatever order objects wake in. A destroyed instance left by a scene
	/// change also compares equal to null, so a fresh one is found or made.
	/// </summary>
	public static FileManager getInstance() {
		if(instance == null) {
			instance = (FileManager)FindObjectOfType(typeof(FileManager));
			if(instance == null)
				instance = new GameObject("FileManager").AddComponent<FileManager>();
		}
		return instance;
	}

	/// <summary>
	/// True until the first save has been written.
	/// </summary>
	public static bool isFirst() {
		return PlayerPrefs.GetInt(KEY_SAVED, 0) == 0;
	}

	public void addSaveFucns(saveFunc f) {
		saveFuncs.Add(f);
	}

	public void save() {
		for(int i=0;i<saveFuncs.Count;i++) {
			// Skips functions whose object has been destroyed.
			if(saveFuncs[i].Target is Object && (Object)saveFuncs[i].Target == null)
				continue;
			saveFuncs[i]();
		}
		PlayerPrefs.SetInt(KEY_SAVED, 1);
		PlayerPrefs.Save();
	}

	public void saveAndExit() {
		save();
		Application.Quit();
	}

	public void loadending() {
		save();
		Application.LoadLevel("ending");
	}

	public void loadGameSceneOnMushroom() {
		wispTown.isLoadedFromMushroomScene = true;
		Application.LoadLevel("game");
	}

	void Awake() {
		instance = this;
	}
}
