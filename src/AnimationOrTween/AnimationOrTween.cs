/*
 * Enums that say when an animated object is enabled or disabled, which way it plays, and which
 * input event starts it.
 */
using UnityEngine;

namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing = 0,
		
		EnableThenPlay = 1,
	}
	
	public enum DisableCondition
	{
		DoNotDisable = 0,
		
		/// <summary>
		/// Signed like Direction, where 1 is Forward and -1 is Reverse.
		/// </summary>
		DisableAfterForward = 1,
		
		DisableAfterReverse = -1,
	}
	
	public enum Direction
	{
		Reverse = -1,
		
		Toggle = 0,
		
		Forward = 1,
	}
	
	public enum Trigger
	{
		OnClick = 0,
		
		OnHover = 1,
		
		OnPress = 2,
		
		OnHoverTrue = 3,
		
		OnHoverFalse = 4,
		
		OnPressTrue = 5,
		
		OnPressFalse = 6,
		
		OnActivate = 7,
		
		OnActivateTrue = 8,
		
		OnActivateFalse = 9,
		
		OnDoubleClick = 10,
		
		OnSelect = 11,
		
		OnSelectTrue = 12,
		
		OnSelectFalse = 13,
	}
}
