/// <summary>Random numbers for the game's draws.</summary>
public class MyRange
{
    private static readonly System.Random random = new System.Random();

    /// <summary>A random int from min to max, both included.</summary>
    public static int GetRandomInt(int min, int max)
    {
        return random.Next(min, max + 1);
    }
}
