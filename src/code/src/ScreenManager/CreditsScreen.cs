/*
 * A TextScreen showing the title Credits above four lines, the third one blank.
 */
namespace TestLevelAndMovement.ScreenManager
{
    public class CreditsScreen : TextScreen
    {
        public CreditsScreen() : base("Credits",
            "Pitfall",
            "A 3D race for 1 to 4 players on one keyboard",
            "",
            "Made with C# and MonoGame")
        {
        }
    }
}
