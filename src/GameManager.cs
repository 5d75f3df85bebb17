/// <summary>
/// Level-wide counters and the fire flag, shared by the level scripts, the helicopters and the soldiers.
/// </summary>
public class GameManager
{
    public static int ENEMIES_TO_BE_KILLED;
    // Set once the player has fired; until then the soldiers only patrol.
    public static bool Fire_Hold;
    public static int totale_Heli;
    public static int destory_heli;
}
