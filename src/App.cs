using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// The open forms whose captions are to be translated.
        /// </summary>
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string title)
        {
            Console.WriteLine($"{title}: {message}");
        }
    }
}
