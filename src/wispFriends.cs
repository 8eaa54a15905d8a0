using UnityEngine;

public class wispFriends : MonoBehaviour {
	
	void OnMouseUpAsButton(){//말걸기 이미지 터치했다면
		GetComponent<TalkEvent_Start>().TalStart();//TalkEvent_Start 스크립트를 찾아서 TalStart()를 해라(Start.cs가 아니다)
	}
	public void TalkEnd(){//톡 끝났을때(특정씬에서 말걸기를 클릭했다면)
		iTween.MoveAdd(gameObject, new Vector3(-20, 0, 0), 2);
		// The object is destroyed after 3 seconds, so the 2-second slide to the left always
		// finishes first.
		Destroy(gameObject, 3);
	}
}
