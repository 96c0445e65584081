/*
 * Tests the project's XAML resources by reading source files as text instead of running the
 * application. Src is located once. Keys checks that a dictionary's image paths exist and returns
 * its x:Key values. One test matches Window1's FindResource names against each merge of
 * dictionaries, and the other checks the Lang files named in App.xaml.cs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace WebAccountCC.Tests
{
    public class ResourceTests
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly string Src = FindSrc();

        static string FindSrc()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Climbs parent directories until one contains src/Window1.xaml.cs; if none does, dir
            // becomes null and the next check throws.
            while (!File.Exists(Path.Combine(dir.FullName, "src", "Window1.xaml.cs")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "src");
        }

        // The keys a dictionary defines, once every image it names is found in the project.
        static IEnumerable<string> Keys(string xaml)
        {
            string text = File.ReadAllText(Path.Combine(Src, xaml));
            foreach (Match image in Regex.Matches(text, @"[\w/-]+\.png"))
                Assert.True(File.Exists(Path.Combine(Src, image.Value.TrimStart('/'))), xaml + " names a missing " + image.Value);
            // Top-level elements without an x:Key yield null entries.
            return XDocument.Parse(text).Root.Elements().Select(e => (string)e.Attribute(X + "Key"));
        }

        [Fact]
        public void EveryResourceWindow1LooksUpIsDefinedInTheDefaultsAndEachLanguage()
        {
            // Distinct keeps a name looked up several times from being reported more than once.
            var lookups = Regex.Matches(File.ReadAllText(Path.Combine(Src, "Window1.xaml.cs")), @"FindResource\(""(\w+)""\)")
                .Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.NotEmpty(lookups);

            // App.xaml's defaults, then each language file with BgSetting.xaml as LoadLanguage merges them
            var merges = new List<string[]> { XDocument.Load(Path.Combine(Src, "App.xaml")).Descendants().Attributes("Source").Select(a => a.Value).ToArray() };
            // Each Lang file is paired with BgSetting.xaml, so a key defined only in
            // BgSetting.xaml still counts for every language.
            merges.AddRange(Directory.GetFiles(Path.Combine(Src, "Lang")).Select(f => new[] { "Lang/" + Path.GetFileName(f), "BgSetting.xaml" }));

            foreach (var merge in merges)
            {
                // A lookup counts as defined when any dictionary in this merge has it as a key.
                var missing = lookups.Except(merge.SelectMany(Keys)).ToList();
                Assert.True(missing.Count == 0, string.Join(" + ", merge) + " lacks " + string.Join(", ", missing));
            }
        }

        [Fact]
        public void EveryLanguageFileLoadLanguageNamesExists()
        {
            // The pattern expects doubled backslashes as written in an ordinary C# string literal,
            // so "Lang\\en-US.xaml" yields en-US.xaml.
            var names = Regex.Matches(File.ReadAllText(Path.Combine(Src, "App.xaml.cs")), @"""Lang\\\\([\w-]+\.xaml)""")
                .Select(m => m.Groups[1].Value).ToList();
            Assert.NotEmpty(names);
            Assert.All(names, name => Assert.True(File.Exists(Path.Combine(Src, "Lang", name)), name));
        }
    }
}
