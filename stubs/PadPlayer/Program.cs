// Scripted player for trying the game with the controller stand-in (VirtualPad). Each script line is
// "FRAMES [BUTTON ...]" (hold those buttons, or none, for that many frames) or "shot FILE.png".
using System;
using System.IO;
using Microsoft.Xna.Framework.Graphics;

namespace littlerocketgirl
{
    static class PadPlayer
    {
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                VirtualPad.Attach();
                foreach (string line in File.ReadAllLines(args[0]))
                {
                    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0 || words[0].StartsWith("#"))
                        continue;
                    if (words[0] == "shot")
                    {
                        Shot(game.GraphicsDevice, words[1]);
                        continue;
                    }
                    VirtualPad.Hold(words[1..]);
                    for (int frame = 0; frame < int.Parse(words[0]); frame++)
                        VirtualPad.Frame(game);
                }
            }
        }

        static void Shot(GraphicsDevice device, string file)
        {
            int width = device.PresentationParameters.BackBufferWidth, height = device.PresentationParameters.BackBufferHeight;
            int[] pixels = new int[width * height];
            device.GetBackBufferData(pixels);
            using (Texture2D texture = new Texture2D(device, width, height))
            using (FileStream stream = File.Create(file))
            {
                texture.SetData(pixels);
                texture.SaveAsPng(stream, width, height);
            }
            Console.WriteLine("shot " + file);
        }
    }
}
