/*
 * Two placement values, TOP and BOTTOM, for an inspector button.
 */
namespace VoxelBusters.Utility
{

	public enum eInspectorButtonPosition
	{
		TOP,
		BOTTOM
	}

}
