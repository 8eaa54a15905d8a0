/*
 * Once a second, asks ChestManager for a gold chest depth and shows the effect and find animation
 * when one exists, meaning a value other than -1; a click then scrolls to that depth.
 */
using UnityEngine;
using System.Collections;

public class DetectorOfChest : UFOSTUFF 
{
	int depth = -1;
	ChestManager chestmanager;
	public GameObject effect;
	public Animator ani ;
	public override void  asycWithUFOShop()
	{
		
	
	}




	void Start()
	{
		 chestmanager = ChestManager.getInstance();
		StartCoroutine ("detecting");
	}
	IEnumerator detecting()
	{
		while(true)
		{
				int dep = chestmanager.getExistGoldchestDepth();
				if(dep == -1)
				{
						depth = -1;
						ani.SetBool("find",false);
						effect.SetActive(false);
						
						
				}
				else
				{
						depth = dep;
						effect.SetActive(true);
						ani.SetBool("find",true);
					
				}

			yield return new WaitForSeconds(1.0f);
		}

	}
	void OnMouseUpAsButton()
	{
		// Example: depth 5 scrolls to -15, since DEPTHUNIT is 3.
		if(depth!=-1)
				Scrolling.getInstance().setPoisition(-ENUM.Unit.DEPTHUNIT*depth);

	
	

	}

}
