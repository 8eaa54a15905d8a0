using UnityEngine;

/// <summary>
/// Counts the real time played and runs the day and night cycle on game time.
/// </summary>
public class Timer : MonoBehaviour {

	static Timer instance;

	public delegate void callBack();

	// Seconds of game time in each half of the day cycle.
	const float HALFDAY = 300f;

	float realTimeSpend = 0;
	float dayTime = 0;
	bool sun = true;

	callBack dayChangeListener;

	/// <summary>
	/// Hours played across saves; unscaled, so the time machine does not speed it up.
	/// </summary>
	public float getRealTimeSpendHour() {
		return realTimeSpend / 3600f;
	}

	/// <summary>
	/// True by day, false at night.
	/// </summary>
	public bool getSun() {
		return sun;
	}

	public void AddDayChangeListener(callBack f) {
		dayChangeListener += f;
	}

	public void removeDayChangeListener(callBack f) {
		dayChangeListener -= f;
	}

	void Update() {
		realTimeSpend += Time.unscaledDeltaTime;

		dayTime += Time.deltaTime;
		if(dayTime >= HALFDAY) {
			dayTime -= HALFDAY;
			sun = !sun;
			if(dayChangeListener != null)
				dayChangeListener();
		}
	}

	#region saveload
	public void save() {
		PlayerPrefs.SetFloat("realTimeSpend_timer", realTimeSpend);
	}

	void load() {
		if(FileManager.isFirst())
			return;
		realTimeSpend = PlayerPrefs.GetFloat("realTimeSpend_timer");
	}
	#endregion

	void Awake() {
		FileManager.getInstance().addSaveFucns(save);
		instance = this;
		load();
	}

	public static Timer getInstance() {
		return instance;
	}
}
