using UnityEngine;

namespace ENUM
{
public class Unit
{
	/// <summary>
	/// World units per depth step.
	/// </summary>
	public const	int		DEPTHUNIT	=	3;


}
}
