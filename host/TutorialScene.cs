/// <summary>The "Tutorial" scene.</summary>
public static class TutorialScene
{
    public static void Build()
    {
    }
}
