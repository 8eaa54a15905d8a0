using UnityEngine;

/// <summary>
/// Sits on the camera. While able, a drag moves the camera up and down the shaft: dragging up
/// moves the camera down.
/// </summary>
public class Scrolling : MonoBehaviour
{
	private const float SENSITIVITY_MIN = 0.005f;
	private const float SENSITIVITY_MAX = 0.05f;

	public GameObject clickDisabled_collider;
	/// <summary>
	/// World units per screen pixel dragged.
	/// </summary>
	public float sensitivity = 0.02f;

	bool isAble = true;
	float startX;
	Vector3 lastMouse;

	static Scrolling instance;

	void Awake()
	{
		instance = this;
		startX = transform.position.x;
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
			lastMouse = Input.mousePosition;
		if (isAble && Input.GetMouseButton(0))
			transform.Translate(new Vector3(0f, -(Input.mousePosition.y - lastMouse.y) * sensitivity, 0f));
		lastMouse = Input.mousePosition;
	}

	/// <summary>
	/// value is the slider's 0..1, mapped linearly from SENSITIVITY_MIN to SENSITIVITY_MAX.
	/// </summary>
	public void adjustSensitive(float value)
	{
		sensitivity = SENSITIVITY_MIN + (SENSITIVITY_MAX - SENSITIVITY_MIN) * value;
	}

	public void scrollingDisable()
	{
		isAble = false;
	}

	public void scrollingAble()
	{
		isAble = true;
	}

	public void setPoisition(float y)
	{
		if (isAble)
			setPoisitionForce(y);
	}

	public void setPoisitionForce(float y)
	{
		transform.position = new Vector3(startX, y, transform.position.z);
	}

	public void setpositionIgnoreX(float y)
	{
		transform.position = new Vector3(transform.position.x, y, transform.position.z);
	}

	public static Scrolling getInstance()
	{
		return instance;
	}
}
