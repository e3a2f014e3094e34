/// <summary>
/// Holds a level's number, three reward amounts and an extra amount, each taken from the
/// constructor's matching argument.
/// </summary>
public struct LevelCompletionResouceStruct
{
	public int levelNumber;
	public int reward1;
	public int reward2;
	public int reward3;
	public int extraAmount;

	public LevelCompletionResouceStruct(int levelNumber, int reward1, int reward2, int reward3, int extraAmount) {
		this.levelNumber = levelNumber;
		this.reward1 = reward1;
		this.reward2 = reward2;
		this.reward3 = reward3;
		this.extraAmount = extraAmount;
	}
}
