/*
 * A team's full name and short name with its players; the player list starts empty and the
 * constructor does not fill it.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class TeamDef
{
	public string name;
	public string shortName;
	/// <summary>In batting order.</summary>
	public List<TeamPlayer> teamPlayers = new List<TeamPlayer>();

	public TeamDef(string name, string shortName) {
		this.name = name;
		this.shortName = shortName;
	}
}
