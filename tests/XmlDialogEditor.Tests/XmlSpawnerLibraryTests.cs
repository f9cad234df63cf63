/*
 * Checks that three names sit at the fixed positions the test expects in the list
 * XmlSpawnerLibrary.Skills returns.
 */
using System.Collections.Generic;
using Xunit;

namespace Renlarix.XmlDialogEditor.Tests
{
    public class XmlSpawnerLibraryTests
    {
        [Fact]
        public void SkillIndexIsTheSkillNumber()
        {
            List<string> skills = XmlSpawnerLibrary.Skills();
            Assert.Equal(27, skills.IndexOf("Tactics"));
            Assert.Equal(28, skills.IndexOf("Snooping"));
            Assert.Equal(54, skills.IndexOf("Spellweaving"));
        }
    }
}
