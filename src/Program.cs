/*
 * Starts the game by running a Game1 instance, disposing it on exit.
 */
namespace raadx
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
}
