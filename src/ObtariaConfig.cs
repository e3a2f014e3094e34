public static class ObtariaConfig
{
	public const int STARTING_COIN_BALANCE = 500;
	/// <summary>Seconds of game time that the opening camera runs before the simulation starts.</summary>
	public const float GAME_START_CAM_TIME = 3f;
}
