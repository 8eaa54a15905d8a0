using UnityEngine;

/// <summary>
/// One quest row; its button and completion mark follow the quest state from ControllCenter.
/// </summary>
public class UiQuest_StateChange : MonoBehaviour
{

	public int questNum;
	public UIButton	btn_Reward;
	public GameObject	sprite_complate;
	public UILabel label_title;
	public UILabel label_explain;
	public UILabel label_reward;
	
	// Use this for initialization
	void Start () 
	{
		label_title.text = ControllCenter.getInstance().getQuestTitle(questNum);
		label_explain.text = ControllCenter.getInstance().getQuestExplain(questNum);
		label_reward.text = ControllCenter.getInstance().getQuestReward(questNum).ToString("N0");
		Async();
	}
	
	public void Async()
	{
		if(ControllCenter.getInstance().getQuestState(questNum) == ControllCenter.StateofQuest.no)
		{
			btn_Reward.isEnabled = false;
			sprite_complate.SetActive(false);
		}
		else if( ControllCenter.getInstance().getQuestState(questNum) == ControllCenter.StateofQuest.complate)
		{
			btn_Reward.isEnabled = true;
			sprite_complate.SetActive(false);
		}
		else
		{
			// Any state other than no or complate hides the reward button for good; the no and
			// complate branches never reactivate it.
			this.btn_Reward.gameObject.SetActive(false);
			sprite_complate.SetActive(true);
		}
	}
	
	public void reward()
	{
		ControllCenter.getInstance().reward(questNum);
		// Quest 40 is the last reward and loads the ending after it is granted.
		if(questNum ==40)
			{
			FileManager.getInstance().loadending();
		}
	}
	
	
}
