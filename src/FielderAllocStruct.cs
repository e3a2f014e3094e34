using UnityEngine;

public struct FielderAllocStruct
{
	public int[] fielderData;
	public FielderAllocStruct(int[] fielderData) {
		this.fielderData = fielderData;
	}
	public override string ToString ()
	{
		// Lists the array's elements, the fielder numbers.
		return string.Format ("[FielderAllocStruct: fielderData={0}]", string.Join (", ", fielderData));
	}
}
