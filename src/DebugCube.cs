/*
 * Each click runs the next of three debug actions (vibranium, drill power, earth), wrapping to the
 * first after the third.
 */
using UnityEngine;

public class DebugCube : MonoBehaviour 
{
	int count 	=	0;


	void OnMouseUpAsButton()
	{

		switch (count) {
		case 0:

		{
			Cargo.getInstance().vibranumincrease_debug();
		break;
			}
		case 1:

		{
			Drill.getInstance().powersetDebug(999999999999);
		break;
			}
		case 2:

		{
			Earth.getInstance().DebugEarth();
		break;
			}
		
		}
		count ++;
		count%=3;



	}



}
