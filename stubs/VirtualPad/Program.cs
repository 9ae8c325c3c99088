// Stand-in for a game controller, for machines that have none: starts the real raadx.Game1 with an
// SDL virtual game controller attached, which MonoGame then reports as player one's connected pad.
// The game pauses its battles and the Avoid minigame on every frame without one.
using System.Runtime.InteropServices;

namespace VirtualPad
{
    static class Program
    {
        // Type 1 is SDL_JOYSTICK_TYPE_GAMECONTROLLER.
        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        static void Main()
        {
            // SDL starts in the Game1 constructor; the game's event loop picks up the new device.
            using (var game = new raadx.Game1())
            {
                SDL_JoystickAttachVirtual(1, 6, 15, 0);
                game.Run();
            }
        }
    }
}
