using UnityEngine;

public struct FielderAllocStruct
{
	public int[] fielderData;
	public FielderAllocStruct(int[] fielderData) {
		this.fielderData = fielderData;
	}
	public override string ToString ()
	{
		// Formats the array reference itself, not its elements, so the output shows only the array
		// type.
		return string.Format ("[FielderAllocStruct: fielderData={0}]", fielderData);
	}
}
