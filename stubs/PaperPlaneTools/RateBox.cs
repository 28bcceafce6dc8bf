// Stand-in for the PaperPlaneTools RateBox asset (a store-rating prompt from the Unity asset store,
// served by no registry): Show() records and prints that the prompt was shown, nothing more.
using System;

namespace PaperPlaneTools
{
    public class RateBox
    {
        public static RateBox Instance { get; } = new RateBox();

        public int timesShown;

        public void Show()
        {
            timesShown++;
            Console.WriteLine("[rate prompt: \"Enjoying the game? Rate it in the store.\"]");
        }
    }
}
