/*
 * Holds the equipped drill, engine and fan, rebuilds their scene objects from ShopOfDrill and
 * derives one power value from them. In every frame, Update damages Earth by that power scaled by
 * frame time and two bonus fractions, then moves the drill down to match the depth and the earth's
 * HP. productPower sets a temporary bonus that a timed coroutine clears. The three part IDs are
 * saved to and loaded from PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class Drill : MonoBehaviour 
{
	private static Drill instance;
	
	public GameObject curDrill	=	null;
	public GameObject curEngine	=	null;
	public GameObject curFan	=	null;

	ENUM.DrillId 	IDdrill  	=	ENUM.DrillId.BasicDrill;
	ENUM.EngineId 	IDengine	=	ENUM.EngineId.BasicEngine;
	ENUM.FanId 		IDfan 	 	=	ENUM.FanId.BasicFan; 

	ulong 			power		=	1;
	Earth earth;


	public ParticleSystem effect_powerUp;
	public UILabel label;
	ulong decPower;

	// 장비 증폭요소
	float multiPower 		= 0;
	/// <summary>
	/// Bonus fractions added to 1 in the damage formula: 0 means no bonus, 1 doubles the damage.
	/// multiPower is temporary; multiswardpower stays until it is set again.
	/// </summary>
	float multiswardpower	= 0f;
	const float particlesizeIncreaseUnit	=	0.1f;

	public void productPower(float product , float time)
	{
		//여러번 불릴 수 있음.
		

		effect_powerUp.startSize	=	particlesizeIncreaseUnit	+	particlesizeIncreaseUnit*UFOShop.getInstance().getPower(ENUM.UFO_Stuff.Amplifier);
		// The particle size grows by 0.1 per amplifier level, so level 3 gives 0.4. Each call
		// replaces the bonus and starts its own timer, and the first timer to end clears it.
		this.multiPower = product;
		this.StartCoroutine ("returnToOriginPower",time);

		effect_powerUp.Play();
	}
	public void productPowerWithoutEffect(float product , float time)
	{
		this.multiPower = product;
		this.StartCoroutine ("returnToOriginPower",time);
	}
	public float getProductSward()
	{
		return multiswardpower;
	}
	public void setProductSward(float product)
			
	{
		this.multiswardpower = product;
	}
	IEnumerator returnToOriginPower(float time)
	{
		// After the wait, the bonus drops to 0 no matter which productPower call set it.
		yield return new WaitForSeconds (time);

		effect_powerUp.Stop();
		this.multiPower = 0f;

	}

	public void save()
	{
		PlayerPrefs.SetInt ("curDrill_drill", (int)IDdrill);
		PlayerPrefs.SetInt ("curEngine_drill", (int)IDengine);
		PlayerPrefs.SetInt ("curFan_drill", (int)IDfan);


		
		
	}
	//외부저장을 이용한 연산 -> 그냥 집어넣는다,진행사항 불로오기
	void load()
	{


		// A first run keeps the Basic defaults; otherwise the saved integers are cast back to IDs.
		if(FileManager.isFirst())
		{
			
			
		}
			else
		{
			IDdrill  =  (ENUM.DrillId)PlayerPrefs.GetInt ("curDrill_drill");
			IDengine =  (ENUM.EngineId)PlayerPrefs.GetInt ("curEngine_drill");
			IDfan 	 =  (ENUM.FanId)PlayerPrefs.GetInt ("curFan_drill");
		}

	}

	void OnMouseUpAsButton()
	{

		UIparent.getInstance().OpenDrillPanel();
	}






	void Start()
	{

		this.earth = Earth.getInstance();

		// load must come before initDrill, so that the saved parts are the ones equipped.
		load ();
		initDrill ();
	}

	void initDrill()
	{
			
			// Each equip call recomputes power from all three IDs, so the final power does not
			// depend on the order.
			equipFan(IDfan);
			equipDrill(IDdrill);
			equipEngine(IDengine);

	}






	

	public ulong getCurPower()
	{
				return power;
	}
	public ulong getCurRealPower()
	{
		// The same amount attck applies this frame, truncated to ulong.
		return	(ulong)((double)power * Time.deltaTime*(1+multiPower+multiswardpower));


	}

	public ENUM.DrillId getCurDrillId()
	{
				return this.IDdrill;
	}
	//현재의 팬 id
	public ENUM.FanId getCurFanId()
	{
				return this.IDfan;
	}
	//현재의 엔진 id
	public ENUM.EngineId getCurEngineId()
	{
				return this.IDengine;
	}






	
	public void equipDrill(ENUM.DrillId id)
	{
				IDdrill = id;
		
	
				// curDrill must already reference an object, because its position and parent are
				// copied before it is destroyed.
				var DefDrill = ShopOfDrill.getInstance().getDrill(IDdrill);
				DefDrill.transform.position = this.curDrill.transform.position;
				DefDrill.transform.parent =	this.curDrill.transform.parent;
				Destroy(this.curDrill);
				curDrill = DefDrill;


				// Sum, then scale: drill 100, engine 50 and fan 30 with a booster of 1.5 give 180
				// * 1.5 = 270, and the cast drops any fraction.
				power = ShopOfDrill.getInstance().getDrillPower(IDdrill)
				+ShopOfDrill.getInstance().getEnginePower(IDengine)
				+ShopOfDrill.getInstance().getFanPower(IDfan);
				


				
				power = (ulong)(power * ShopOfDrill.getInstance().getEngineBuster(IDengine));

		
	}
	public void equipFan(ENUM.FanId id)
	{
		IDfan = id;
		
		
		var DefFan = ShopOfDrill.getInstance().getFan(IDfan);
		DefFan.transform.position = this.curFan.transform.position;
		DefFan.transform.parent =	this.curDrill.transform.parent;
		Destroy(this.curFan);
		curFan = DefFan;
		
		power = ShopOfDrill.getInstance().getDrillPower(IDdrill) + ShopOfDrill.getInstance().getEnginePower(IDengine) + ShopOfDrill.getInstance().getFanPower(IDfan);
		power     =  (ulong)(power * ShopOfDrill.getInstance().getEngineBuster(IDengine));
		
		
		
	}
	public void equipEngine(ENUM.EngineId id)
	{
		IDengine = id;
		
		
		var defEngine = ShopOfDrill.getInstance().getEngine(IDengine);
		defEngine.transform.position = this.curEngine.transform.position;
		defEngine.transform.parent =	this.curDrill.transform.parent;
		Destroy(this.curEngine);
		curEngine = defEngine;


		
		power = ShopOfDrill.getInstance().getDrillPower(IDdrill) + ShopOfDrill.getInstance().getEnginePower(IDengine) + ShopOfDrill.getInstance().getFanPower(IDfan);
		power =  (ulong)(power * ShopOfDrill.getInstance().getEngineBuster(IDengine));

				
	}










	void Update()
	{

				
				attck();
				// At depth 10 with curHp*getDivMaxHp() equal to 0.5, y = -30 - 1.5 = -31.5.
				this.transform.position = new Vector3(this.transform.position.x,-ENUM.Unit.DEPTHUNIT * earth.getdepth()-ENUM.Unit.DEPTHUNIT * (1f-earth.getcurHp()*earth.getDivMaxHp()),this.transform.position.z);
				
	}

	public void powersetDebug(ulong powert)
	{


		power = powert;
	}


	void attck()
	{
		// With power 270, deltaTime 0.02, multiPower 1 and no sword bonus: 270 * 0.02 * 2 = 10.8
		// damage this frame.
		earth.beHited((double)power * Time.deltaTime*(1+multiPower+multiswardpower));
				
	}
	void Awake()
	{
		// Registers save and sets the instance during Awake, so getInstance already works in other
		// components' Start.
		FileManager.getInstance().addSaveFucns(save);
		Drill.instance = this;
	}
	public static Drill getInstance()
	{
				return	Drill.instance;
	}
}
