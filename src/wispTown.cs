/*
 * Pans the main camera onto the town and locks scrolling, both scroll buttons and the UI panel
 * while a talk runs. When the static flag is set, Start applies the same lock at once, with no
 * camera move. TalkEnd undoes the lock and brings back the wisps.
 */
using UnityEngine;

public class wispTown : MonoBehaviour {
	public GameObject maincam;
	public GameObject town;
	public GameObject Enter;
	public UIButton[] scrollbtn2;
	public GameObject wisps;
	
	/// <summary>
	/// Static, so it lasts across scene loads; this class only reads it and never resets it.
	/// </summary>
	public static bool isLoadedFromMushroomScene = false;
	void Start () {
		if(isLoadedFromMushroomScene)
		{
			maincam.transform.position = new Vector3(town.transform.position.x, town.transform.position.y, maincam.transform.position.z);
			Scrolling.getInstance().scrollingDisable();
			// scrollbtn2 must hold at least two buttons, or this indexing throws.
			scrollbtn2[0].isEnabled = false;
			scrollbtn2[1].isEnabled = false;
			UIparent.getInstance().panel_disable();
			Destroy(Enter);
		}
	}
	void OnMouseUpAsButton(){//말걸기 이미지 터치했다면
		GetComponent<TalkEvent_Start>().TalStart();//TalkEvent_Start 스크립트를 찾아서 TalStart()를 해라(Start.cs가 아니다)
	}
	public void MoveTo(){
		iTween.MoveTo(maincam, new Vector3(town.transform.position.x, town.transform.position.y, maincam.transform.position.z), 1);
		Scrolling.getInstance().scrollingDisable();
		scrollbtn2[0].isEnabled = false;
		scrollbtn2[1].isEnabled = false;
		UIparent.getInstance().panel_disable();
		Destroy(Enter);
	}
	public void TalkEnd(){//톡 끝났을때(특정씬에서 말걸기를 클릭했다면)
		Scrolling.getInstance().scrollingAble();
		UIparent.getInstance().panel_able();
		scrollbtn2[0].isEnabled = true;
		scrollbtn2[1].isEnabled = true;
		// Only x goes back to a fixed value, and the move takes half a second, before the town is
		// destroyed one second later.
		iTween.MoveTo(maincam, new Vector3(5.496788f , maincam.transform.position.y, maincam.transform.position.z), 0.5f);
		wisps.SetActive(true);
		Destroy(town, 1);
	}
}
