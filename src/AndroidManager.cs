using UnityEngine;

/// <summary>
/// Talks to the Android side: toasts and in-app purchases of Viberanum packs.
/// </summary>
public class AndroidManager : MonoBehaviour
{
	/// <summary>
	/// The Java class of the game's Android plugin.
	/// </summary>
	[SerializeField]
	private string pluginClass = "com.unity3d.player.AndroidPlugin";

	AndroidJavaObject plugin;

	static AndroidManager instance;

	/// <summary>
	/// Like Singleton.cs: the scene's instance, or a new "AndroidManager" object when there is none.
	/// </summary>
	public static AndroidManager getInstance
	{
		get
		{
			if (instance == null) {
				instance = (AndroidManager)FindObjectOfType(typeof(AndroidManager));
				if (instance == null)
					instance = new GameObject("AndroidManager").AddComponent<AndroidManager>();
			}
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
		plugin = new AndroidJavaObject(pluginClass);
	}

	public void toast(string msg)
	{
		plugin.Call("toast", msg);
	}

	/// <summary>
	/// The store answers through onPurchase on this object.
	/// </summary>
	public void Buy(string productId)
	{
		plugin.Call("buy", productId, gameObject.name, "onPurchase");
	}

	/// <summary>
	/// answer is "productId:paid" or "productId:unpaid".
	/// </summary>
	public void onPurchase(string answer)
	{
		string[] s = answer.Split(':');
		if (s[1] != "paid")
			return;

		ulong amount = 0;
		switch (s[0]) {
		case "vive1":
			amount = 100;
			break;
		case "vibe2":
			amount = 500;
			break;
		case "vibe3":
			amount = 2000;
			break;
		}
		Cargo.getInstance().loadMineral(ENUM.MineralId.Viberanum, amount);
		// Saved at once, so a paid pack is not lost if the game is closed before the next save.
		FileManager.getInstance().save();
	}
}
