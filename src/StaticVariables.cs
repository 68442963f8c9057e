/// <summary>
/// Global flags shared by the scripts; Program prints both after each command.
/// </summary>
public static class StaticVariables {

    public static bool gamePaused;

    public static bool _toppled;
}
