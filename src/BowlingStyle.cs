/// <summary>
/// Three kinds of bowling, one of which TeamPlayer's constructor takes.
/// </summary>
public enum BowlingStyle { FAST, OFF_SPIN, LEG_SPIN }
