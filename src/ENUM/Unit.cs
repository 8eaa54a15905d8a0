using UnityEngine;

namespace ENUM
{
public class Unit
{
	/// <summary>
	/// World units per depth step; Drill and DetectorOfChest write 3 directly instead of using this
	/// constant.
	/// </summary>
	public const	int		DEPTHUNIT	=	3;


}
}
