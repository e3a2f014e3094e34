/*
 * Holds a level's fixed definition in public fields, which the constructor sets one to one from
 * its arguments, together with a completion flag for each objective. ResetLevelProgress clears
 * only those flags. UpdateLevelDefinition copies every other public field from a newer definition
 * by reflection, so saved progress survives a change of definition.
 */
using System;
using System.Reflection;

/// <summary>
/// A level's definition, and its progress: which of its three objectives the player has met.
/// </summary>
[Serializable]
public class LevelDef
{
	public int levelNumber;
	public MatchCategory matchCategory;
	public ObjectiveType objective1Type;
	public int objective1Value;
	public ObjectiveType objective2Type;
	public int objective2Value;
	public ObjectiveType objective3Type;
	public int objective3Value;
	public string matchName;
	public string playerTeamShortName;
	public string opponentTeamShortName;
	public int totalOvers;
	public int oversDone;
	public int ballsDone;
	public int runsScored;
	public int totalWickets;
	public int wicketsFallen;
	public int matchYear;
	public string date;
	public bool isHomeSeries;
	public string description;
	public bool isBonusLevel;

	/// <summary>
	/// One flag per objective, with index 0 for objective 1; all three start false.
	/// </summary>
	public bool[] objectivesCompleted = new bool[3];

	public LevelDef(int levelNumber, MatchCategory matchCategory, ObjectiveType objective1Type, int objective1Value, ObjectiveType objective2Type, int objective2Value,
		ObjectiveType objective3Type, int objective3Value, string matchName, string playerTeamShortName, string opponentTeamShortName, int totalOvers, int oversDone,
		int ballsDone, int runsScored, int totalWickets, int wicketsFallen, int matchYear, string date, bool isHomeSeries, string description = "", bool isBonusLevel = false) {
		this.levelNumber = levelNumber;
		this.matchCategory = matchCategory;
		this.objective1Type = objective1Type;
		this.objective1Value = objective1Value;
		this.objective2Type = objective2Type;
		this.objective2Value = objective2Value;
		this.objective3Type = objective3Type;
		this.objective3Value = objective3Value;
		this.matchName = matchName;
		this.playerTeamShortName = playerTeamShortName;
		this.opponentTeamShortName = opponentTeamShortName;
		this.totalOvers = totalOvers;
		this.oversDone = oversDone;
		this.ballsDone = ballsDone;
		this.runsScored = runsScored;
		this.totalWickets = totalWickets;
		this.wicketsFallen = wicketsFallen;
		this.matchYear = matchYear;
		this.date = date;
		this.isHomeSeries = isHomeSeries;
		this.description = description;
		this.isBonusLevel = isBonusLevel;
	}

	public void ResetLevelProgress() {
		// This makes a new array rather than clearing the old one, so any other holder of the old
		// array keeps its values.
		objectivesCompleted = new bool[3];
	}

	/// <summary>
	/// Takes every definition field from the new definition; the progress stays.
	/// </summary>
	public void UpdateLevelDefinition(LevelDef definition) {
		// GetFields with no arguments returns only public fields, so any public field added later
		// is copied too unless its name is excluded here.
		foreach (FieldInfo field in typeof(LevelDef).GetFields()) {
			if (field.Name != nameof(objectivesCompleted)) {
				// Arrays and strings are copied by reference, so after the update this object
				// shares them with the definition passed in.
				field.SetValue(this, field.GetValue(definition));
			}
		}
	}
}
