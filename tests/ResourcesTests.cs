/*
 * Checks the resource class against the PNG files in a Resources folder under the test base
 * directory. One helper reads each file's pixel size for comparison. Another reports whether the
 * resource manager already holds a set for a culture. The culture test saves and restores both the
 * class culture and the thread UI culture, so this shared static state is the same after the test.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Spectre.Properties;
using Xunit;

namespace Spectre.Tests {
    public class ResourcesTests {
        private static readonly string Art = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");

        private static Size FileSize(string name) {
            using (Bitmap file = new Bitmap(Path.Combine(Art, name + ".png"))) {
                return file.Size;
            }
        }

        private static bool Cached(string culture) {
            // With both flags false, GetResourceSet returns only a set already loaded for exactly
            // this culture and never loads one.
            return Resources.ResourceManager.GetResourceSet(new CultureInfo(culture), false, false) != null;
        }

        [Fact]
        public void EachPropertyReturnsItsOwnImage() {
            string[] files = Directory.GetFiles(Art, "*.png");
            Assert.Equal(13, files.Length);
            foreach (string file in files) {
                string name = Path.GetFileNameWithoutExtension(file);
                // Hyphens become underscores and a leading digit gets an underscore prefix, so
                // "icon-1" maps to property "icon_1".
                PropertyInfo property = typeof(Resources).GetProperty((char.IsDigit(name[0]) ? "_" : "") + name.Replace('-', '_'), BindingFlags.Static | BindingFlags.NonPublic);
                Assert.Equal(FileSize(name), ((Bitmap)property.GetValue(null)).Size);
            }
        }

        [Fact]
        public void OneCachedManagerLooksUpByName() {
            Assert.Same(Resources.ResourceManager, Resources.ResourceManager);
            Assert.Equal("Spectre.Properties.Resources", Resources.ResourceManager.BaseName);
            // GetObject takes the resource name as stored, with its hyphen, not the property name.
            Assert.Equal(FileSize("Spectre-Logo"), ((Bitmap)Resources.ResourceManager.GetObject("Spectre-Logo")).Size);
            Assert.Null(Resources.ResourceManager.GetObject("no-such-image"));
        }

        [Fact]
        public void LookupsUseTheCultureAndNullGoesBackToTheThreadUICulture() {
            CultureInfo culture = Resources.Culture, thread = Thread.CurrentThread.CurrentUICulture;
            try {
                Resources.Culture = new CultureInfo("de-DE");
                Assert.Equal(FileSize("icon-1"), Resources.icon_1.Size);
                Assert.True(Cached("de-DE"));
                // With no class culture, the next lookup uses the thread UI culture, so "it-IT" is
                // loaded only by reading pat.
                Resources.Culture = null;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
                Assert.False(Cached("it-IT"));
                Assert.Equal(FileSize("pat"), Resources.pat.Size);
                Assert.True(Cached("it-IT"));
            } finally {
                Resources.Culture = culture;
                Thread.CurrentThread.CurrentUICulture = thread;
            }
        }
    }
}
