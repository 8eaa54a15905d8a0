/*
 * A UFO item that charges for 120 seconds. When clicked while charged, it speeds the game up by
 * setting Time.timeScale to its UFOShop power for shootTime steps, then restores normal speed.
 * remainTimeDeclease counts remainTime down once per second, pauses while shooting, fills the
 * progress bar and marks the machine charged at zero. shoot and stopShoot coordinate through
 * isShooting and both reset remainTime to the full delay. remainTime is saved through FileManager
 * and restored in Start.
 */
using UnityEngine;
using System.Collections;

public class TimeMachine : UFOSTUFF
{
		public const float shootTime = 10f;
		public const float delay = 120;
		private const float particlesizeIncreaseUnit = 0.3f;
		private bool isCharged;
		private bool isShooting;
		public progressBar progBar;
		public ParticleSystem effect_charged;
		public ParticleSystem effect_shoot;
		public Animator ani;
		/// <summary>
		/// On a first run the first tick drops this to 0, so the machine is charged almost at once.
		/// </summary>
		private float remainTime = 1f;
		private float power = 1f;

		private static TimeMachine instance;

		#region level load save
		public void save ()
		{				
				PlayerPrefs.SetFloat ("timemachine_remainTime", remainTime);
		}
		
		private void load ()
		{		
				if (FileManager.isFirst ())
						return;
				remainTime = PlayerPrefs.GetFloat ("timemachine_remainTime");
		}
		#endregion

		#region 강제로 Start보다 먼저 실행되도록!! Awake에서 인스턴스 초기화
		//강제로 Start보다 먼저 실행되도록!! Awake에서 인스턴스 초기화
		void Awake ()
		{				
				FileManager.getInstance ().addSaveFucns (save);
				instance = this;
		}
		
		#endregion

		// Use this for initialization
		void Start ()
		{
				load ();
				asycWithUFOShop ();
				StartCoroutine ("remainTimeDeclease");
		}

		void OnMouseUpAsButton ()
		{
				shoot ();
		}

		#region getter
		public bool getisCharged ()
		{
				return this.isCharged;
		}
		#endregion
		
		public override void asycWithUFOShop ()
		{
				// The power is read again after every upgrade, so the next shot uses the new
				// level.
				power = UFOShop.getInstance ().getPower (ENUM.UFO_Stuff.Timemachine);
		}

	#region timemachine

		IEnumerator remainTimeDeclease() {
		while (true) {
			while (isShooting) yield return null;
			--remainTime;
			// Example: remainTime falls from 91 to 90, so the bar ratio is (120-90)/120 = 0.25.
			if (remainTime >= 0) progBar.setRatio((delay-remainTime)/delay);
			if (remainTime <= 0) {
			 	isCharged = true;
			 	// While the charge goes unused, remainTime keeps dropping below 0 and this branch
			 	// repeats every tick.
			 	effect_charged.Play();
			}
			yield return new WaitForSeconds(1f);
		}
	}


	public void shoot() {
		if (isCharged){
			SoundManager.getInstance().backgroundOff();
			GetComponent<AudioSource>().Play();
			isCharged = false;
			// The speed-up lasts until stopShoot restores a time scale of 1.
			Time.timeScale = power;
			effect_shoot.Play();
			isShooting = true;
			StartCoroutine("stopShoot");
		}
		
	}

	void OnDestroy() {
		// Restores normal speed when the machine is destroyed during a shot.
		Time.timeScale = 1f;
	}

	IEnumerator stopShoot() {
		for (int i = 0; i < shootTime ; i++)  {
			progBar.setRatio((shootTime-i) / shootTime);
			// remainTime is held at the full delay for the whole shot so the recharge starts
			// fresh.
			remainTime = delay;
			// WaitForSeconds uses scaled time, so waiting power seconds at timeScale power takes
			// about one real second. The 10 steps therefore last about 10 real seconds.
			yield return new WaitForSeconds(power);
		}
		remainTime = delay;
		isShooting = false;
		SoundManager.getInstance().backgroundOn();
		Time.timeScale = 1f;
		GetComponent<AudioSource>().Stop();
		effect_shoot.Stop();
		effect_charged.Stop();
	}
	#endregion

		#region singleton
		public static TimeMachine getInstance ()
		{
				return instance;
		}
		#endregion
}
