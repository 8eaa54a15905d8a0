using UnityEngine;

public class TradeLicense : UFOSTUFF {
	
	private static TradeLicense instance ;
	
	#region 강제로 Start보다 먼저 실행되도록!! Awake에서 인스턴스 초기화
	//강제로 Start보다 먼저 실행되도록!! Awake에서 인스턴스 초기화
	void Awake() {
		instance = this;
	}
	
	#endregion
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	
	/// <summary>
	/// Nothing is cached here; getPower reads the shop on each call.
	/// </summary>
	public override void asycWithUFOShop() {
		
	}
	
	/// <summary>
	/// The cast truncates toward zero, so a power of 2.7 becomes 2.
	/// </summary>
	public int getPower() {
		return (int) UFOShop.getInstance().getPower(ENUM.UFO_Stuff.TradeLicense);
	}
	
	#region singleton
	public static TradeLicense getInstance() {
		return instance;
	}
	#endregion
}
