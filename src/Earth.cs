using UnityEngine;

/// <summary>
/// The ground under the drill: the current depth in km and the hit points left in that step.
/// </summary>
public class Earth : MonoBehaviour {

	static Earth instance;

	public delegate void callBack(int depth);

	int depth = 0;
	float curHp;

	callBack digListener;

	public int getdepth() {
		return depth;
	}

	public float getcurHp() {
		return curHp;
	}

	public float getDivMaxHp() {
		return 1f / getMaxHp(depth);
	}

	/// <summary>
	/// 5 + m*m, where m is the depth up to 6000 km and then shrinks again, so digging gets easier
	/// past 6000 km.
	/// </summary>
	float getMaxHp(int d) {
		float m = d <= 6000 ? d : Mathf.Max(0, 12000 - d);
		return 5f + m * m;
	}

	/// <summary>
	/// At most one step breaks per hit.
	/// </summary>
	public void beHited(double damage) {
		curHp -= (float)damage;
		if(curHp > 0)
			return;

		// The part of the hit that went past the broken step.
		float left = -curHp;
		setDepth(depth + 1);

		// Nothing carries over until the boundary amplifier is crafted.
		AmplifierOfDrillBoundary b = AmplifierOfDrillBoundary.getInstance();
		if (b != null) curHp -= left * b.getPower();
	}

	public void DebugEarth() {
		setDepth(depth + 100);
	}

	/// <summary>
	/// Starts a new step with full hit points, tells the listeners and places the km label.
	/// </summary>
	void setDepth(int d) {
		depth = d;
		curHp = getMaxHp(depth);

		if(digListener != null)
			digListener(depth);

		GameObject g = UIparent.getInstance().getLabel_km(depth);
		g.transform.position = new Vector3(g.transform.position.x, -ENUM.Unit.DEPTHUNIT * depth, g.transform.position.z);
	}

	public void AddDigListener(callBack f) {
		digListener += f;
	}

	public void removeDigListener(callBack f) {
		digListener -= f;
	}

	#region saveload
	public void save() {
		PlayerPrefs.SetInt("depth_earth", depth);
		PlayerPrefs.SetFloat("curHp_earth", curHp);
	}

	void load() {
		// On a first run the earth starts at 0 km with full hit points.
		if(FileManager.isFirst())
			return;
		depth = PlayerPrefs.GetInt("depth_earth");
		curHp = PlayerPrefs.GetFloat("curHp_earth");
	}
	#endregion

	void Awake() {
		FileManager.getInstance().addSaveFucns(save);
		instance = this;
		curHp = getMaxHp(depth);
		load();
	}

	public static Earth getInstance() {
		return instance;
	}
}
