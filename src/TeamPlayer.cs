/*
 * Holds a player's name, batting hand and look fields, which the constructor copies from its
 * arguments. The last name is private and can be read only through GetFullName.
 */
using System;

[Serializable]
public class TeamPlayer
{
	public string FirstName;
	string lastName;
	public bool isBattingRightHanded;
	public int hairColor;
	public int skinColor;
	public int hairStyleNumber;
	public bool hasMoustache;
	public bool hasBeard;

	public TeamPlayer(string firstName, string lastName, string country, string countryShortName, int battingRating, float bowlingRating, float form,
		bool isBattingRightHanded, int hairColor, int skinColor, int hairStyleNumber, int bodyType, bool hasMoustache, bool hasBeard,
		bool isBowler, bool isRightArmBowler, BowlingStyle bowlingStyle) {
		FirstName = firstName;
		this.lastName = lastName;
		this.isBattingRightHanded = isBattingRightHanded;
		this.hairColor = hairColor;
		this.skinColor = skinColor;
		this.hairStyleNumber = hairStyleNumber;
		this.hasMoustache = hasMoustache;
		this.hasBeard = hasBeard;
	}

	public string GetFullName() {
		// Joins the two names with one space, so "Ann" and "Reid" give "Ann Reid".
		return FirstName + " " + lastName;
	}
}
