/// <summary>
/// PlayerPrefs key names, the same keys the rest of the game reads as literals.
/// </summary>
public static class GameEnum {
    public const string NoAdsDone = "NoAdsDone";
    public const string AvlblCoins = "AvlblCoins";
    public const string UnlockLevel = "UnlockLevel";
    public const string UnlockAllEquip = "UnlockAllEquip";
}
