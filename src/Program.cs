/*
 * Starts the game, runs it, then disposes it when the run ends.
 */
namespace WindowsGame3
{
    public static class Program
    {
        static void Main()
        {
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
}
