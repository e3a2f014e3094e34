/// <summary>
/// The three match formats a level can be played in.
/// </summary>
public enum MatchCategory { TEST, ODI, T20 }
