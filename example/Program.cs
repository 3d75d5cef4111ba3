using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using Spectre.Properties;

namespace Spectre.Example {
    // Prints each image of the resource class with its size; an optional argument names the culture to look up.
    internal static class Program {
        private static void Main(string[] args) {
            if (args.Length > 0) {
                Resources.Culture = new CultureInfo(args[0]);
            }
            foreach (PropertyInfo property in typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)) {
                if (property.PropertyType == typeof(Bitmap)) {
                    Bitmap image = (Bitmap)property.GetValue(null);
                    Console.WriteLine("{0}: {1}x{2}", property.Name, image.Width, image.Height);
                }
            }
        }
    }
}
